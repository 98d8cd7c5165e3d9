// Stand-in for combit List & Label 19 (combit.ListLabel19.dll), which no registry serves: the
// members NGenDocCS calls. No report engine is rebuilt: variables and fields are kept, and every
// design, print or export call is refused for want of a licence, as the real engine does without
// valid licensing info.
using System;
using System.Collections.Generic;

namespace combit.ListLabel19
{
    public enum LlLanguage { Default = -1, English = 1, German = 2, Spanish = 9 }
    public enum LlDebug { None = 0, Enabled = 1 }
    public enum LlProject { Label = 1, List = 2, Card = 3 }
    public enum LlPrintMode { Normal = 0, Preview = 512, Export = 2048 }
    public enum LlBoxType { None = 0, NormalMeter = 1 }
    public enum LlPrintOptionString { Export = 0 }
    public enum LlExtensionType { Export = 0 }
    public enum LlFieldType { Date_OLE = 67108871, Numeric = 134217728, Text = 268435456, Numeric_Integer = 536870912 }

    public class ListLabelException : Exception
    {
        public ListLabelException(string message) : base(message)
        {
        }
    }

    public class ListLabel : IDisposable
    {
        public ListLabel()
        {
            Core = new LlCore(this);
        }

        public string LicensingInfo { get; set; } = "";
        public LlLanguage Language { get; set; } = LlLanguage.Default;
        public LlDebug Debug { get; set; } = LlDebug.None;
        public LlCore Core { get; }

        /// <summary>
        /// Releases nothing here, unlike the real ListLabel, which frees its engine job when
        /// disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class LlCore
    {
        private readonly ListLabel owner;
        internal readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
        internal readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

        internal LlCore(ListLabel owner)
        {
            this.owner = owner;
        }

        public void LlDefineVariableStart() { Variables.Clear(); }
        public void LlDefineFieldStart() { Fields.Clear(); }
        public void LlDefineVariableExt(string name, string contents, LlFieldType fieldType) { Variables[name] = contents; }
        public void LlDefineFieldExt(string name, string contents, LlFieldType fieldType) { Fields[name] = contents; }
        public void LlViewerProhibitAction(int menuId) { }
        public void LlPrintSetOptionString(LlPrintOptionString index, string value) { }
        public void LlXSetParameter(LlExtensionType extensionType, string extensionName, string key, string value) { }

        public void LlSelectFileDlgTitleEx(IntPtr handle, string title, LlProject project, ref string fileName) { Refuse(); }
        public void LlDefineLayout(IntPtr handle, string title, LlProject project, string fileName) { Refuse(); }
        public void LlPrintWithBoxStart(LlProject project, string fileName, LlPrintMode printMode, LlBoxType boxType, IntPtr handle, string title) { Refuse(); }
        public int LlPrint() { Refuse(); return 0; }
        public int LlPrintFields() { Refuse(); return 0; }
        public int LlPrintFieldsEnd() { Refuse(); return 0; }
        public void LlPrintResetProjectState() { Refuse(); }
        public void LlPrintEnd(int pages) { }

        /// <summary>
        /// Throws on every call whatever LicensingInfo holds, so the design, print and export
        /// members fail here even with a valid licence, whereas the real engine runs them once it
        /// is licensed.
        /// </summary>
        private void Refuse()
        {
            throw new ListLabelException("List & Label: la información de licencia no es válida (" + owner.LicensingInfo + ").");
        }
    }
}
