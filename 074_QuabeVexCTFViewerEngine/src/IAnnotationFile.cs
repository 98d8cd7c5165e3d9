/*
 * Gathers, as string constants, the element names, attribute names and the empty value used by
 * annotation-document code, so every user of a name refers to one spelling. The class holds no
 * instance state, and its constructor does nothing. The ELEMENT_, ATTR_ and VALUE_ prefixes
 * separate the three groups.
 */
using System;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using QuabeVex.COBOL.Info;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SettingsAttribute(0, 4, 0)]
    [SourceVersion("@(#) $Id$")]
    [CharsetAttribute("ASCII")]
    public class IAnnotationFile
    {
        /// <summary>
        /// Each ELEMENT_ value is the same text as the constant's suffix, so renaming an element
        /// means changing both.
        /// </summary>
        public const string ELEMENT_Argument = "Argument";

        public const string ELEMENT_ArgumentCase = "ArgumentCase";

        public const string ELEMENT_ArgumentMatch = "ArgumentMatch";

        public const string ELEMENT_ArgumentMatches = "ArgumentMatches";

        public const string ELEMENT_Arguments = "Arguments";

        public const string ELEMENT_CTFComponentAnnotation = "CTFComponentAnnotation";

        public const string ELEMENT_Component = "Component";

        public const string ELEMENT_Event = "Event";

        public const string ELEMENT_Events = "Events";

        /// <summary>
        /// The ATTR_ group follows the same pattern: each value repeats its constant's suffix.
        /// </summary>
        public const string ATTR_CaseDescriptionFormat = "CaseDescriptionFormat";

        public const string ATTR_DataFormat = "DataFormat";

        public const string ATTR_Description = "Description";

        public const string ATTR_Id = "Id";

        public const string ATTR_Index = "Index";

        public const string ATTR_Name = "Name";

        public const string ATTR_Value = "Value";

        public const string VALUE_Empty = "";

        public IAnnotationFile()
        {
        }

        static IAnnotationFile()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(IAnnotationFile).TypeHandle);
        }
    }
}
