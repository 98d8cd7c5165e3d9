using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [XmlInclude(typeof(FileSectionType))]
    [XmlInclude(typeof(WorkingStorageSectionType))]
    [XmlInclude(typeof(LocalStorageSectionType))]
    [XmlInclude(typeof(LinkageSectionType))]
    [XmlInclude(typeof(CommunicationSectionType))]
    [XmlInclude(typeof(ReportSectionType))]
    [XmlInclude(typeof(ScreenSectionType))]
    [XmlInclude(typeof(ObjectStorageSectionType))]
    [XmlInclude(typeof(SpecialRegistersType))]
    [XmlInclude(typeof(InputOutputSectionType))]
    [Description("Abstract Cobol Section")]
    [XmlInclude(typeof(ConfigurationSectionType))]
    [XmlInclude(typeof(ThreadLocalStorageSectionType))]
    public abstract class ReservedSectionType : CobolObjectType
    {
        
        public abstract bool HasDataItems { get; }

        /// <summary>
        /// Refers to top-level node
        /// </summary>
        public DataDivisionType ParentDivision
        {
            get
            {
                if (Parent == null) return null;
                if (Parent is DataDivisionType)
                    return (DataDivisionType) Parent;
                return null;
            }
        }

        public override CodePoint MinimumEndPoint(CobolComponent cblComp)
        {
            if (EndColumnSpecified && EndLineSpecified)
            {
                var srcFile = cblComp.SourceStructure.ContainingSourceFile(EndLine);
                string srcPath = srcFile.Path;
                if (srcFile.ReplacementPathSpecified) srcPath = srcFile.ReplacementPath;
                var properEndColumn = AdjustEndColumn(cblComp);
                return new CodePoint(srcPath, EndLine, srcFile.FileLineNum(EndLine), properEndColumn);
            }
            return base.MinimumEndPoint(cblComp);
        }

        public override CodePoint MaximumEndPoint(CobolComponent cblComp)
        {
            if (EndColumnSpecified && EndLineSpecified)
            {
                var srcFile = cblComp.SourceStructure.ContainingSourceFile(EndLine);
                string srcPath = srcFile.Path;
                if (srcFile.ReplacementPathSpecified) srcPath = srcFile.ReplacementPath;
                return new CodePoint(srcPath, EndLine, srcFile.FileLineNum(EndLine), EndColumn);
            }
            return base.MaximumEndPoint(cblComp);
        }
    }
}
