// Stand-in for the Visual Studio debugger API (Concord): modules, instruction addresses, symbols
// and source positions of the debuggee. Modules are assembly files of this machine; their
// metadata is read from the file.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection.PortableExecutable;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Symbols;

namespace Microsoft.VisualStudio.Debugger.Symbols
{
    [Flags] public enum DkmSourcePositionFlags { None = 0, StartOfLine = 1 }

    public struct DkmTextSpan
    {
        public DkmTextSpan(int startLine, int endLine, int startColumn, int endColumn)
        {
            StartLine = startLine; EndLine = endLine; StartColumn = startColumn; EndColumn = endColumn;
        }
        public int StartLine { get; }
        public int EndLine { get; }
        public int StartColumn { get; }
        public int EndColumn { get; }
    }

    public class DkmSourceFileId
    {
        public string DocumentName { get; private set; }
        public static DkmSourceFileId Create(string documentName, object sha1HashPart, object mdHashPart, object documentTypeId)
        {
            return new DkmSourceFileId { DocumentName = documentName };
        }
    }

    public class DkmSourcePosition
    {
        public DkmSourceFileId SourceFileId { get; private set; }
        public DkmTextSpan TextSpan { get; private set; }
        public string DocumentName { get { return SourceFileId?.DocumentName; } }
        public static DkmSourcePosition Create(DkmSourceFileId sourceFileId, DkmTextSpan textSpan)
        {
            return new DkmSourcePosition { SourceFileId = sourceFileId, TextSpan = textSpan };
        }
    }

    /// <summary>A module's symbols; positions are those the host gave each instruction symbol.</summary>
    public class DkmModule
    {
        private readonly List<DkmModuleInstance> _instances = new List<DkmModuleInstance>();
        public DkmModule(string name) { Name = name; }
        public string Name { get; }
        internal void Add(DkmModuleInstance instance) { _instances.Add(instance); }
        public DkmModuleInstance[] GetModuleInstances() { return _instances.ToArray(); }
        /// <summary>
        /// Always null in this stub, while the real module hands out its symbol provider's
        /// interface.
        /// </summary>
        public object GetSymbolInterface(Guid interfaceId) { return null; }
        /// <summary>
        /// Always empty here, while the real module looks the document up in its loaded symbols.
        /// </summary>
        public DkmResolvedDocument[] FindDocuments(DkmSourceFileId sourceFileId) { return new DkmResolvedDocument[0]; }
    }

    public class DkmEngineSymbolSettings
    {
        public DkmEngineSymbolSettings(params string[] symbolPaths) { SymbolPaths = new ReadOnlyCollection<string>(symbolPaths); }
        public ReadOnlyCollection<string> SymbolPaths { get; }
    }

    public class DkmResolvedDocument
    {
        public DkmInstructionSymbol[] FindSymbols(DkmTextSpan textSpan, string text, out DkmSourcePosition[] symbolLocation)
        {
            // Finds nothing in this stub, unlike the real document, which maps the span to
            // instructions.
            symbolLocation = new DkmSourcePosition[0];
            return new DkmInstructionSymbol[0];
        }
    }

    public class DkmInstructionSymbol
    {
        public DkmInstructionSymbol(DkmModule module, DkmSourcePosition sourcePosition) { Module = module; SourcePosition = sourcePosition; }
        public DkmModule Module { get; }
        internal DkmSourcePosition SourcePosition { get; }

        public DkmSourcePosition GetSourcePosition(DkmSourcePositionFlags flags, DkmInspectionSession inspectionSession, out bool startOfLine)
        {
            // Flags and session are ignored: the stub returns the position the host gave, and it
            // counts a start column of 1 or less as start of line, where the real call asks the
            // symbol provider.
            startOfLine = SourcePosition != null && SourcePosition.TextSpan.StartColumn <= 1;
            return SourcePosition;
        }
    }
}

namespace Microsoft.VisualStudio.Debugger
{
    public static class DkmVendorId { public static readonly Guid Microsoft = new Guid("994B45C4-E6E9-11D2-903F-00C04FA302A1"); }
    public static class DkmLanguageId { public static readonly Guid CSharp = new Guid("3F5162F8-07C6-11D3-9053-00C04FA302A1"); }
    public static class DkmEngineId { public static readonly Guid CoreSystemClr = new Guid("449EC4CC-30D2-4032-9256-EE18EB41B62B"); }

    public class DkmEventDescriptor { }

    /// <summary>The languages the debugger knows; a host adds them.</summary>
    public class DkmEngineSettings
    {
        private readonly List<DkmLanguage> _languages = new List<DkmLanguage>();
        /// <summary>The runtime engine of the process: .NET Framework here.</summary>
        public Guid EngineId { get; set; }
        /// <summary>Where symbol files (and IDY files) are searched.</summary>
        public Microsoft.VisualStudio.Debugger.Symbols.DkmEngineSymbolSettings SymbolPaths { get; set; }
        public void Add(DkmLanguage language) { _languages.Add(language); }
        public DkmLanguage GetLanguage(DkmCompilerId compilerId)
        {
            return _languages.FirstOrDefault(l => l.Id.VendorId == compilerId.VendorId && l.Id.LanguageId == compilerId.LanguageId);
        }
    }

    public class DkmModuleInstance : DkmDataContainer
    {
        public DkmModuleInstance(DkmModule module, DkmRuntimeInstance runtimeInstance)
        {
            Module = module; RuntimeInstance = runtimeInstance;
            module?.Add(this);
        }
        public DkmModule Module { get; }
        public DkmRuntimeInstance RuntimeInstance { get; }
        public DkmProcess Process { get { return RuntimeInstance?.Process; } }
    }
}

namespace Microsoft.VisualStudio.Debugger.Clr
{
    public struct DkmClrMethodId
    {
        public DkmClrMethodId(int token, uint version) { Token = token; Version = version; }
        public int Token { get; }
        public uint Version { get; }
    }

    public class DkmClrAppDomain
    {
        private readonly List<DkmClrModuleInstance> _modules = new List<DkmClrModuleInstance>();
        internal void Add(DkmClrModuleInstance module) { _modules.Add(module); }
        public DkmClrModuleInstance[] GetClrModuleInstances() { return _modules.ToArray(); }
    }

    /// <summary>A loaded assembly of the debuggee, read from its file.</summary>
    public class DkmClrModuleInstance : DkmModuleInstance
    {
        private readonly byte[] _image;
        private GCHandle _pinned;

        public DkmClrModuleInstance(DkmModule module, DkmRuntimeInstance runtimeInstance, DkmClrAppDomain appDomain, string fullName)
            : base(module, runtimeInstance)
        {
            AppDomain = appDomain;
            FullName = fullName;
            // Unlike the real type, this constructor reads the whole assembly file, so a missing
            // path throws here.
            _image = File.ReadAllBytes(fullName);
            appDomain?.Add(this);
        }

        public DkmClrAppDomain AppDomain { get; }
        public string FullName { get; }
        public string Name { get { return Path.GetFileName(FullName); } }

        /// <summary>The module's metadata block, pinned for the life of the module.</summary>
        public IntPtr GetMetaDataBytesPtr(out uint size)
        {
            // The real pointer is into the debuggee's loaded module; this stub points into the
            // file image, which it pins once so that later pointers stay valid.
            using (var pe = new PEReader(new MemoryStream(_image)))
            {
                var md = pe.PEHeaders.MetadataStartOffset;
                size = (uint)pe.PEHeaders.MetadataSize;
                if (!_pinned.IsAllocated) _pinned = GCHandle.Alloc(_image, GCHandleType.Pinned);
                return _pinned.AddrOfPinnedObject() + md;
            }
        }

        /// <summary>The metadata import interface; this host reads metadata through GetMetaDataBytesPtr only.</summary>
        public object GetMetaDataImport() { return null; }

        /// <summary>No symbol reader is loaded in this host: the module has no symbols.</summary>
        public object GetSymUnmanagedReader() { return null; }

        public int GetLocalSignatureToken(int methodToken)
        {
            // The real call gives the method's local signature token; this stub always throws.
            throw new InvalidOperationException("No local signature in this host");
        }
    }

    public class DkmClrInstructionSymbol : DkmInstructionSymbol
    {
        public DkmClrInstructionSymbol(DkmModule module, DkmClrMethodId methodId, DkmSourcePosition sourcePosition) : base(module, sourcePosition) { MethodId = methodId; }
        public DkmClrMethodId MethodId { get; }
    }

    /// <summary>Where a frame stands: method and IL offset in a module.</summary>
    public class DkmClrInstructionAddress : DkmInstructionAddress
    {
        private readonly DkmSourcePosition _sourcePosition;

        public DkmClrInstructionAddress(DkmClrModuleInstance moduleInstance, DkmClrMethodId methodId, uint ilOffset, DkmSourcePosition sourcePosition)
        {
            ModuleInstance = moduleInstance; MethodId = methodId; ILOffset = ilOffset; _sourcePosition = sourcePosition;
        }

        public DkmClrModuleInstance ModuleInstance { get; }
        public DkmClrMethodId MethodId { get; }
        public uint ILOffset { get; }
        public DkmProcess Process { get { return ModuleInstance.Process; } }
        public DkmRuntimeInstance RuntimeInstance { get { return ModuleInstance.RuntimeInstance; } }

        public DkmInstructionSymbol GetSymbol()
        {
            return new DkmClrInstructionSymbol(ModuleInstance.Module, MethodId, _sourcePosition);
        }
    }
}

namespace Microsoft.VisualStudio.Debugger
{
    public abstract class DkmInstructionAddress { }
}
