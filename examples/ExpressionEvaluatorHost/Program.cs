// Does Visual Studio's part for the COBOL expression evaluator (037 with 100): it loads the
// formatter, result provider and compiler as the debugger's components and prints what they return
// for the watch window.
// 1. Values of a debuggee (COBOL storage held by the runtime, from their bytes) with the dictionary
//    information the compiler component attaches.
// 2. With "watch" (COBDIR pointing at the dncobol stand-in): compiles the watch expression
//    WS-RECORD of the WSDEMO program below through the debug server, runs the query on the
//    program's storage and expands the group and its OCCURS table into their children.
using System;
using System.Collections.ObjectModel;
using System.Text;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.Symbols;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using QuabeVex.COBOL.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.Program;

namespace ExpressionEvaluatorHost
{
    /// <summary>
    /// The debuggee: a COBOL program's class as the compiler emits it. Its storage is
    /// 01 WS-RECORD: WS-AMOUNT S9(3)V99 COMP-3, WS-COUNT 9(4) COMP-X, WS-QTY 9(5), and
    /// WS-ENTRY OCCURS 3 (WS-CODE X(3), WS-PRICE 9(2)V99); wsdemo.idy describes it.
    /// </summary>
    // The path the compiler recorded on the build machine; the debugger then finds the file beside the program.
    [DebugIDYFile(@"C:\build\wsdemo\wsdemo.idy")]
    public class WSDEMO
    {
        public static readonly byte[] Storage = Concat(new byte[] { 0x12, 0x34, 0x5D, 0x01, 0x00 }, Encoding.ASCII.GetBytes("00042AAA0150BBB0275CCC1000"));

        static byte[] Concat(byte[] a, byte[] b)
        {
            var all = new byte[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }

        public static void PROCEDURE(byte[] storage)
        {
        }
    }

    static class Program
    {
        static DkmInspectionContext s_context;
        static DkmStackWalkFrame s_frame;

        static int Main(string[] args)
        {
            var resultProvider = new COBOLResultProvider();
            DkmComponentManager.Register(new COBOLFormatter());
            DkmComponentManager.Register(resultProvider);

            var process = new DkmProcess(typeof(Program).Assembly.Location);
            var runtime = new DkmRuntimeInstance(process);
            var thread = new DkmThread(process);
            var session = new DkmInspectionSession(process);
            var cobol = new DkmLanguage("COBOL", CompilerConstants.CompilerId);
            uint radix = Array.IndexOf(args, "hex") >= 0 ? 16u : 10u;
            s_context = DkmInspectionContext.Create(session, runtime, thread, 1000, DkmEvaluationFlags.None, DkmFuncEvalFlags.None, radix, cobol, null);
            s_frame = new DkmStackWalkFrame(thread, runtime);

            // 05 WS-AMOUNT PIC S9(3)V99 COMP-3, bytes 12 34 5D.
            Show(resultProvider, "WS-AMOUNT", BigDecimal.LoadComp3S(new byte[] { 0x12, 0x34, 0x5D }, 0, 5, -2),
                Item(1, DictSubType.comp_3, 3, "S9(3)V99 COMP-3"));
            // 05 WS-COUNT PIC 9(4) COMP-X, bytes 01 00.
            Show(resultProvider, "WS-COUNT", CompX.Load64bitU(new byte[] { 0x01, 0x00 }, 0, 2),
                Item(2, DictSubType.comp_x, 2, "9(4) COMP-X"));
            // 05 WS-QTY PIC 9(5) DISPLAY, bytes "00042".
            Show(resultProvider, "WS-QTY", BigDecimal.LoadDisplayU(Encoding.ASCII.GetBytes("00042"), 0, 5, 0),
                Item(3, DictSubType.numeric_display, 5, "9(5)"));
            // 05 WS-NAME PIC X(10), the bytes of working storage as a Reference.
            Show(resultProvider, "WS-NAME", new Reference(Encoding.ASCII.GetBytes("SMITH     "), 0, 10),
                Item(4, DictSubType.alphanumeric, 10, "X(10)"));

            if (Array.IndexOf(args, "watch") >= 0)
            {
                Console.WriteLine();
                Watch(resultProvider, process, runtime, thread, cobol, "WS-RECORD");
            }
            return 0;
        }

        /// <summary>
        /// Compiles the expression at WSDEMO.PROCEDURE (the debugger's instruction address), runs
        /// the query on the program's storage and prints the result and its children.
        /// </summary>
        static void Watch(COBOLResultProvider provider, DkmProcess process, DkmRuntimeInstance runtime, DkmThread thread, DkmLanguage cobol, string expression)
        {
            // The compiler component takes the provider's messages (its .vsdconfigxml filter).
            DkmComponentManager.Register(new CompilerComponent(), new Guid("AEB77B8E-ECC5-4750-8D60-8B8B674A563C"));
            var appDomain = new DkmClrAppDomain();
            var module = new DkmClrModuleInstance(new DkmModule("ExpressionEvaluatorHost"), runtime, appDomain, typeof(Program).Assembly.Location);
            var method = typeof(WSDEMO).GetMethod("PROCEDURE");
            var position = DkmSourcePosition.Create(DkmSourceFileId.Create("wsdemo.cbl", null, null, null), new DkmTextSpan(11, 11, 8, 30));
            var address = new DkmClrInstructionAddress(module, new DkmClrMethodId(method.MetadataToken, 1), 0, position);
            var frame = new DkmStackWalkFrame(thread, runtime, address, new object[] { WSDEMO.Storage });

            new COBOLCompiler().CompileExpression(DkmLanguageExpression.Create(cobol, DkmEvaluationFlags.None, expression, null), address, s_context, out string error, out DkmCompiledClrInspectionQuery query);
            if (query == null)
            {
                Console.WriteLine("{0,-12} ! {1}", expression, error);
                return;
            }
            DkmEvaluationResult result = null;
            var workList = DkmWorkList.Create(null);
            query.Execute(workList, s_context, DkmILContext.Create(frame), expression, r => result = r.Result);
            workList.Execute();
            PrintTree(provider, result, 0);
        }

        static void PrintTree(COBOLResultProvider provider, DkmEvaluationResult result, int depth)
        {
            Console.Write(new string(' ', depth * 2));
            Print(result);
            if (result == null || (result.Flags & DkmEvaluationResultFlags.Expandable) == 0 || depth > 3)
            {
                return;
            }
            DkmGetChildrenAsyncResult children = default(DkmGetChildrenAsyncResult);
            var workList = DkmWorkList.Create(null);
            provider.GetChildren(result, workList, 100, s_context, r => children = r);
            workList.Execute();
            foreach (var child in children.InitialChildren)
            {
                PrintTree(provider, child, depth + 1);
            }
        }

        /// <summary>The dictionary information of a data item, as the compiler component sends it.</summary>
        static DkmDictInfo Item(uint id, DictSubType subType, uint size, string picture)
        {
            var info = new DkmDictInfo(id, CompilerSettings.Default, 0, size, 0, 0, DictSectionType.working_storage, subType, DictClassType.data, false, 0, false);
            info.Picture = picture;
            info.ParseResult = new ParseOperandResult((int)id, null, false, false, false, false, true);
            return info;
        }

        static DkmEvaluationResult Show(COBOLResultProvider provider, string name, object value, DkmDictInfo info)
        {
            var clrValue = DkmClrValue.Create(value, null, s_frame, inspectionContext: s_context);
            var typeInfo = DkmClrCustomTypeInfo.Create(Guid.NewGuid(), new ReadOnlyCollection<byte>(info.ToByteArray()));
            DkmEvaluationResult result = null;
            var workList = DkmWorkList.Create(null);
            provider.GetResult(clrValue, workList, clrValue.Type, typeInfo, s_context, new ReadOnlyCollection<string>(new string[0]), name, name, r => result = r.Result);
            workList.Execute();
            Print(result);
            return result;
        }

        static void Print(DkmEvaluationResult result)
        {
            if (result is DkmSuccessEvaluationResult ok)
                Console.WriteLine("{0,-12} = {1,-24} {2}", ok.Name, ok.Value, ok.Type);
            else if (result is DkmFailedEvaluationResult failed)
                Console.WriteLine("{0,-12} ! {1}", failed.Name, failed.ErrorMessage);
        }
    }
}
