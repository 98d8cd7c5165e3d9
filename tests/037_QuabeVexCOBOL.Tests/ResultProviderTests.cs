/*
 * Drives COBOLResultProvider.GetResult directly with a hand-built debugger value and a DkmDictInfo
 * entry, then checks the value text, type, editable text, flags and name it reports. Item builds
 * the dictionary entry. Evaluate wraps a value in its own process, thread and inspection context,
 * packs the entry into custom type info bytes and captures the result from the completion
 * callback. The static constructor calls Host.Load, so the shared components are registered before
 * any test runs. The final test checks that the entry survives ToByteArray and CreateDictInfo.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using QuabeVex.COBOL.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.Program;
using Xunit;

namespace ExpressionEvaluatorTests
{
    /// <summary>The result provider and formatter as the debugger calls them for a watch value.</summary>
    [Collection(Host.Collection)]
    public class ResultProviderTests
    {
        /// <summary>
        /// Touching Host runs its static constructor, which registers the formatter, result
        /// provider and compiler once per run; Host.Load itself does nothing.
        /// </summary>
        static ResultProviderTests()
        {
            Host.Load();
        }

        /// <summary>
        /// Builds a working-storage data entry from the given subtype, byte size and picture, with
        /// every other constructor argument fixed; showQualifiedNames goes in as the last argument
        /// and decides whether "of" qualifiers stay in the displayed name.
        /// </summary>
        static DkmDictInfo Item(DictSubType subType, uint size, string picture, string name = null, bool showQualifiedNames = true)
        {
            var info = new DkmDictInfo(7, CompilerSettings.Default, 0, size, 0, 0, DictSectionType.working_storage, subType, DictClassType.data, false, 0, showQualifiedNames);
            info.Picture = picture;
            // The optional name stored here is what the round-trip test reads back from the copy.
            info.ParseResult = new ParseOperandResult(7, name, false, false, false, false, true);
            return info;
        }

        /// <summary>
        /// The radix reaches the inspection context, so a test can ask for decimal (10) or
        /// hexadecimal (16) display of the same value.
        /// </summary>
        static DkmEvaluationResult Evaluate(object value, DkmDictInfo info, string name = "WS-ITEM", uint radix = 10)
        {
            var process = new DkmProcess("debuggee");
            var runtime = new DkmRuntimeInstance(process);
            var thread = new DkmThread(process);
            var context = DkmInspectionContext.Create(new DkmInspectionSession(process), runtime, thread, 1000, DkmEvaluationFlags.None, DkmFuncEvalFlags.None, radix,
                new DkmLanguage("COBOL", CompilerConstants.CompilerId), null);
            var clrValue = DkmClrValue.Create(value, null, new DkmStackWalkFrame(thread, runtime), inspectionContext: context);
            // The dictionary entry reaches the provider only as these bytes, so anything the
            // provider reads from it must survive ToByteArray.
            var typeInfo = DkmClrCustomTypeInfo.Create(Guid.NewGuid(), new ReadOnlyCollection<byte>(info.ToByteArray()));
            DkmEvaluationResult result = null;
            // The work list is never executed, so Evaluate returns whatever the callback stored
            // before GetResult returned, or null if it was not called.
            new COBOLResultProvider().GetResult(clrValue, DkmWorkList.Create(null), clrValue.Type, typeInfo, context,
                new ReadOnlyCollection<string>(new string[0]), name, name, r => result = r.Result);
            return result;
        }

        [Fact]
        public void Comp3Item_ShowsItsValueAndPicture()
        {
            // A signed packed item with two decimal places is expected to show its sign and
            // decimal point, to echo its picture as the type, and, being elementary, not to be
            // expandable.
            var result = (DkmSuccessEvaluationResult)Evaluate(BigDecimal.LoadComp3S(new byte[] { 0x12, 0x34, 0x5D }, 0, 5, -2), Item(DictSubType.comp_3, 3, "S9(3)V99 COMP-3"));
            Assert.Equal("-123.45", result.Value);
            Assert.Equal("S9(3)V99 COMP-3", result.Type);
            Assert.True((result.Flags & DkmEvaluationResultFlags.Expandable) == 0);
        }

        [Theory]
        [InlineData(10u, "256")]
        [InlineData(16u, "h\"0000000000000100\"")]
        public void CompXItem_FollowsTheRadix(uint radix, string expected)
        {
            // The two-byte COMP-X value shows as 256 in radix 10; in radix 16 it is written as a
            // 16-digit h"..." literal, wider than the item's two bytes.
            var result = (DkmSuccessEvaluationResult)Evaluate(CompX.Load64bitU(new byte[] { 0x01, 0x00 }, 0, 2), Item(DictSubType.comp_x, 2, "9(4) COMP-X"), radix: radix);
            Assert.Equal(expected, result.Value);
        }

        [Theory]
        [InlineData(10u, "\"AB C\"")]
        [InlineData(16u, "x\"41422043\"")]
        public void AlphanumericReference_ShowsItsBytes(uint radix, string expected)
        {
            // A Reference into working storage: the item is bytes 2..5.
            var reference = new Reference(Encoding.ASCII.GetBytes("xxAB Cyy"), 2, 4);
            // The Reference covers the 4 bytes from offset 2, "AB C". Radix 10 shows them quoted,
            // radix 16 as the x"..." of their ASCII codes, and the surrounding x and y bytes never
            // appear.
            var result = (DkmSuccessEvaluationResult)Evaluate(reference, Item(DictSubType.alphanumeric, 4, "X(4)"), radix: radix);
            Assert.Equal(expected, result.Value);
        }

        [Fact]
        public void AlphanumericText_IsEditableAsAQuotedString()
        {
            // Plain text shows unquoted as the value but quoted as the editable value, and is
            // flagged as a raw string.
            var result = (DkmSuccessEvaluationResult)Evaluate("HELLO", Item(DictSubType.alphanumeric, 5, "X(5)"));
            Assert.Equal("HELLO", result.Value);
            Assert.Equal("\"HELLO\"", result.EditableValue);
            Assert.True((result.Flags & DkmEvaluationResultFlags.RawString) != 0);
        }

        [Fact]
        public void ErrorItem_ShowsTheTrimmedTextReadOnly()
        {
            var info = Item(DictSubType.alphanumeric, 5, "X(5)");
            // IsError makes the provider treat the text as a message: leading and trailing spaces
            // are trimmed and the result is flagged read-only.
            info.IsError = true;
            var result = (DkmSuccessEvaluationResult)Evaluate("  not found  ", info);
            Assert.Equal("not found", result.Value);
            Assert.True((result.Flags & DkmEvaluationResultFlags.ReadOnly) != 0);
        }

        [Fact]
        public void QualifiedName_IsShortenedUnlessAskedFor()
        {
            // With qualified names off, "WS-X of WS-GRP" is shortened to the item's own name.
            var result = Evaluate("A", Item(DictSubType.alphanumeric, 1, "X", showQualifiedNames: false), name: "WS-X of WS-GRP");
            Assert.Equal("WS-X", result.Name);
        }

        [Fact]
        public void DictInfo_SurvivesThePayloadBytes()
        {
            // A group with one subscript whose first item is 3; the round trip through the bytes
            // must keep the picture, subtype, name and that subscript.
            var info = Item(DictSubType.group, 30, "X(30)", "WS-TABLE");
            info.ParseResult.SubscriptCount = 1;
            info.ParseResult.SubscriptItems = new int[16];
            info.ParseResult.SubscriptItems[0] = 3;
            var copy = DkmDictInfo.CreateDictInfo(info.ToByteArray());
            Assert.Equal("X(30)", copy.Picture);
            Assert.Equal(DictSubType.group, copy.SubType);
            Assert.Equal("WS-TABLE", copy.ParseResult.Name);
            Assert.Equal(3, copy.ParseResult.SubscriptItems[0]);
        }
    }
}
