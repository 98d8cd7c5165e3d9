/*
 * Describes, as read-only properties, the settings a COBOL build works from. These cover compiler
 * directives, dialect and source format, assembly attributes, signing, output and platform, target
 * framework, and the reference, import and resource items. Every member has only a getter, so the
 * interface offers no way to change a setting. Several settings appear twice, once as a string and
 * once as an enum such as Dialect, OutputType, PlatformTarget or SourceFormat. It also carries the
 * task's logger.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

namespace QuabeVex.COBOL.BuildTasks
{
    public interface ICOBOLBuildProperties
    {
        string AdditionalDirectives
        {
            get;
        }
        string ApplicationManifest
        {
            get;
        }
        string AssemblyName
        {
            get;
        }

        /// <summary>
        /// The public modifier here and on other members adds nothing, because interface members
        /// are public by default.
        /// </summary>
        public bool BuildingInsideVisualStudio { get; }

        /// <summary>
        /// Typed as a string rather than the Charset enum, so an implementer can return values
        /// other than ASCII and EBCDIC.
        /// </summary>
        string Charset
        {
            get;
        }

        string CICSECM
        {
            get;
        }

        bool COBOLDir { get; }

        public string Company
        {
            get;
        }

        public string Copyright
        {
            get;
        }

        public string ConfigurationCopybookPaths { get; }

        string Culture
        {
            get;
        }

        bool DelaySign
        {
            get;
        }

        public string Description
        {
            get;
        }

        /// <summary>
        /// The dialect is offered twice: here as free text, and in DialectAsEnum as one of the
        /// twelve Dialect enum members.
        /// </summary>
        string Dialect
        {
            get;
        }

        Dialect DialectAsEnum
        {
            get;
        }

        public bool DebugSymbols
        {
            get;
        }

        string DefineConstants
        {
            get;
        }

        public string DocumentationFile
        {
            get;
        }

        bool ECMWarningsAsErrors
        {
            get;
        }

        bool NoWin32Manifest
        {
            get;
        }


        public string EntryPoint
        {
            get;
        }

        public string FileVersion
        {
            get;
        }

        bool IMSECM
        {
            get;
        }

        string IMSAdditionalDirectives
        {
            get;
        }

        string IMSDIBGroup
        {
            get;
        }

        string IMSDIBVersion
        {
            get;
        }

        string IntermediateOutputPath
        {
            get;
        }

        string InformationalVersion
        {
            get;
        }

        string KeyContainer
        {
            get;
        }

        public string KeyFile
        {
            get;
        }

        bool Listing
        {
            get;
        }

        bool ManagedCode
        {
            get;
        }

        string MaxError
        {
            get;
        }

        bool NETCoreOrNETStandard
        {
            get;
        }
        
        bool NoStdLib
        {
            get;
        }

        string OutputPath
		{
            get;
		}

        /// <summary>
        /// String form of the output kind; OutputTypeAsEnum gives the OutputType enum, which also
        /// has Any, Module and ManagedLibrary.
        /// </summary>
        string OutputType
        {
            get;
        }

        OutputType OutputTypeAsEnum
        {
            get;
        }

        /// <summary>
        /// String form of the target platform; PlatformTargetAsEnum gives the enum, limited to
        /// AnyCPU, x86, x64 and Itanium.
        /// </summary>
        string PlatformTarget
        {
            get;
        }

        PlatformTarget PlatformTargetAsEnum
        {
            get;
        }

        bool Pointer64
        {
            get;
        }

        bool PreserveCase
        {
            get;
        }

        public string Product
        {
            get;
        }

        bool SmartLinkage
        {
            get;
        }

        int SourceTabStop
        {
            get;
        }

        /// <summary>
        /// Typed as a string, matching the SourceFormat enum's note that any non-empty string is
        /// allowed; SourceFormatAsEnum gives the enum form, which has an Undefined member.
        /// </summary>
        string SourceFormat
        {
            get;
        }

        SourceFormat SourceFormatAsEnum
        {
            get;
        }

        string SqlDirectives
        {
            get;
        }

        public string TargetFrameworkVersion
        {
            get;
        }

        public string TargetFrameworkMoniker
        {
            get;
        }

        public string TargetFrameworkMonikerDisplayName
        {
            get;
        }

        public string Title
        {
            get;
        }

        public string Trademark
        {
            get;
        }

        bool TreatWarningsAsErrors
        {
            get;
        }

        bool Verbose
        {
            get;
        }

        bool Verify
        {
            get;
        }

        public string Version
        {
            get;
        }

        int WarningLevel
        {
            get;
        }

        string Win32Icon
        {
            get;
        }

        bool TestCover
        {
            get;
        }

        string IdyCollectionName
        {
            get;
        }

        bool Profile
        {
            get;
        }

        string DebugType
        {
            get;
        }

        string Preprocessors
        {
            get;
        }

        bool SmartNest
        {
            get;
        }

        bool SmartTrim
        {
            get;
        }

        bool SmartAnnotate
        {
            get;
        }

        bool SmartSerial
        {
            get;
        }

        bool SmartRestrict
        {
            get;
        }

        string CutPrefix
        {
            get;
        }

        bool DirectivesInComments
        {
            get;
        }

        /// <summary>
        /// Native references are MSBuild items kept apart from References below, so each entry can
        /// carry its own metadata.
        /// </summary>
        ITaskItem[] NativeReferences
        {
            get;
        }

        /// <summary>
        /// The references we need to pass into the build chain
        /// </summary>
        ITaskItem[] References
        {
            get;
        }

        /// <summary>
        /// The imports to pass into the build chain.
        /// </summary>
        ITaskItem[] Imports
        {
            get;
        }

        ITaskItem[] Resources
        {
            get;
        }

        /// <summary>
        /// A TaskLoggingHelper from Microsoft.Build.Utilities, so code that holds only this
        /// interface can still log errors, warnings and messages through the owning task.
        /// </summary>
        public TaskLoggingHelper Log
        {
            get;
        }
    }
}
