/*
 * Follows a watch through the whole path. COBOLCompiler.CompileExpression turns a COBOL expression
 * into a query, the query runs against a frame whose only argument is the Storage bytes, and
 * COBOLResultProvider.GetChildren expands the results level by level. Host sets COBDIR and
 * registers the components once, and every test class calls Host.Load to force that first. WSDEMO
 * provides the method the instruction address points at, and its DebugIDYFile attribute names the
 * dictionary file that describes the storage layout. Watch returns null and the compiler's error
 * when compiling fails, and Children expands one level.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.Symbols;
using QuabeVex.COBOL.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using QuabeVex.COBOL.Info;
using Xunit;

namespace ExpressionEvaluatorTests
{
    /// <summary>
    /// The debugger's side: the components loaded once, as Visual Studio loads them, and the
    /// dncobol stand-in found through COBDIR.
    /// </summary>
    static class Host
    {
        /// <summary>
        /// Both test classes name this collection, so xUnit does not run them in parallel with each
        /// other while they share the registered components and COBDIR.
        /// </summary>
        internal const string Collection = "debugger host";

        static Host()
        {
            // COBDIR is resolved from the test output folder, five levels up, and set before the
            // components are registered.
            Environment.SetEnvironmentVariable("COBDIR", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/dncobol")));
            DkmComponentManager.Register(new COBOLFormatter());
            DkmComponentManager.Register(new COBOLResultProvider());
            // Only the compiler component is registered under a fixed GUID.
            DkmComponentManager.Register(new CompilerComponent(), new Guid("AEB77B8E-ECC5-4750-8D60-8B8B674A563C"));
        }

        /// <summary>
        /// Has an empty body; calling it only makes sure the static constructor has run.
        /// </summary>
        internal static void Load() { }
    }

    /// <summary>A compiled COBOL program as the debuggee; wsdemo.idy is its dictionary.</summary>
    [DebugIDYFile(@"C:\build\wsdemo\wsdemo.idy")]
    public class WSDEMO
    {
        /// <summary>
        /// Has an empty body; only its metadata token and assembly are used, and the storage
        /// reaches the evaluator as the frame's argument.
        /// </summary>
        public static void PROCEDURE(byte[] storage)
        {
        }
    }

    [Collection(Host.Collection)]
    public class WatchExpressionTests
    {
        // WS-AMOUNT S9(3)V99 COMP-3, WS-COUNT 9(4) COMP-X, WS-QTY 9(5), WS-ENTRY OCCURS 3 (WS-CODE X(3), WS-PRICE 9(2)V99)
        static readonly byte[] Storage = new byte[] { 0x12, 0x34, 0x5D, 0x01, 0x00 }.Concat(Encoding.ASCII.GetBytes("00042AAA0150BBB0275CCC1000")).ToArray();

        /// <summary>
        /// These three are built anew for each test by the constructor and shared by Watch and
        /// Children.
        /// </summary>
        readonly DkmInspectionContext _context;
        readonly DkmClrInstructionAddress _address;
        readonly DkmStackWalkFrame _frame;
        readonly DkmLanguage _cobol = new DkmLanguage("COBOL", CompilerConstants.CompilerId);
        readonly COBOLResultProvider _provider = new COBOLResultProvider();

        public WatchExpressionTests()
        {
            Host.Load();
            // The debugged program's folder, where its dictionary file lies (the test runner may run a shadow copy).
            var process = new DkmProcess(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WSDEMO.exe"));
            var runtime = new DkmRuntimeInstance(process);
            var thread = new DkmThread(process);
            _context = DkmInspectionContext.Create(new DkmInspectionSession(process), runtime, thread, 1000, DkmEvaluationFlags.None, DkmFuncEvalFlags.None, 10, _cobol, null);
            var module = new DkmClrModuleInstance(new DkmModule("tests"), runtime, new DkmClrAppDomain(), typeof(WSDEMO).Assembly.Location);
            // The source file name and text span are attached to the instruction address built
            // next.
            var position = DkmSourcePosition.Create(DkmSourceFileId.Create("wsdemo.cbl", null, null, null), new DkmTextSpan(11, 11, 8, 30));
            // The address is tied to WSDEMO.PROCEDURE through its metadata token in the test
            // assembly.
            _address = new DkmClrInstructionAddress(module, new DkmClrMethodId(typeof(WSDEMO).GetMethod("PROCEDURE").MetadataToken, 1), 0, position);
            // Storage is the frame's only argument; every watched value is read from these bytes.
            _frame = new DkmStackWalkFrame(thread, runtime, _address, new object[] { Storage });
        }

        /// <summary>
        /// Compiles first; a null query means compiling failed, and error then holds the message.
        /// Otherwise the query runs on a work list.
        /// </summary>
        DkmEvaluationResult Watch(string expression, out string error)
        {
            new COBOLCompiler().CompileExpression(DkmLanguageExpression.Create(_cobol, DkmEvaluationFlags.None, expression, null), _address, _context, out error, out var query);
            if (query == null) return null;
            DkmEvaluationResult result = null;
            var workList = DkmWorkList.Create(null);
            query.Execute(workList, _context, DkmILContext.Create(_frame), expression, r => result = r.Result);
            // The callback fires only when the work list executes, so result is read after this
            // call.
            workList.Execute();
            return result;
        }

        /// <summary>
        /// Asks for up to 100 initial children and returns only those.
        /// </summary>
        DkmEvaluationResult[] Children(DkmEvaluationResult result)
        {
            DkmGetChildrenAsyncResult children = default(DkmGetChildrenAsyncResult);
            var workList = DkmWorkList.Create(null);
            _provider.GetChildren(result, workList, 100, _context, r => children = r);
            workList.Execute();
            return children.InitialChildren;
        }

        /// <summary>
        /// Success results give their value; any other result is cast to a failed result for its
        /// error message.
        /// </summary>
        static string Value(DkmEvaluationResult r) => (r as DkmSuccessEvaluationResult)?.Value ?? ((DkmFailedEvaluationResult)r).ErrorMessage;

        [Fact]
        public void WatchExpression_CompilesThroughTheDebugServerAndExpands()
        {
            var record = Watch("WS-RECORD", out string error);
            Assert.True(error == null, error);
            // Storage holds 5 bytes plus 26 characters, 31 in all, and the record's value starts
            // with that length.
            Assert.StartsWith("{Length = 31}", Value(record));
            Assert.True((record.Flags & DkmEvaluationResultFlags.Expandable) != 0);

            var fields = Children(record);
            // The four fields come back in declared order; only the three elementary ones have
            // their values checked.
            Assert.Equal(new[] { "WS-AMOUNT", "WS-COUNT", "WS-QTY", "WS-ENTRY" }, fields.Select(f => f.Name));
            Assert.Equal(new[] { "-123.45", "256", "42" }, fields.Take(3).Select(Value));

            // OCCURS 3 gives three elements subscripted 1 to 3. The second element's fields carry
            // (2), and its "0275" reads as 2.75 through the implied decimal point of 9(2)V99.
            var elements = Children(fields[3]);
            Assert.Equal(new[] { "WS-ENTRY(1)", "WS-ENTRY(2)", "WS-ENTRY(3)" }, elements.Select(e => e.Name));
            var second = Children(elements[1]);
            Assert.Equal(new[] { "WS-CODE(2)", "WS-PRICE(2)" }, second.Select(c => c.Name));
            Assert.Equal(new[] { "\"BBB\"", "2.75" }, second.Select(Value));
        }

        [Fact]
        public void Subscripted_Item_ReadsThatOccurrence()
        {
            // The third occurrence holds "1000", shown as "10", and the reported type is the
            // picture alone.
            var price = Watch("WS-PRICE(3)", out string error);
            Assert.True(error == null, error);
            Assert.Equal("10", Value(price));
            Assert.Equal("9(2)V99", ((DkmSuccessEvaluationResult)price).Type);
        }

        [Fact]
        public void UnknownName_GivesTheServersError()
        {
            // An unknown name fails at compiling, so Watch returns null and the error names the
            // item.
            Assert.Null(Watch("WS-NOPE", out string error));
            Assert.Contains("WS-NOPE", error);
        }
    }
}
