using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Utilities;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Manages details about the modules open in the debuggee process. The concept of a module is a generic one and can refer to a DLL (RTS, ANM, 
    /// extension DLL) or an unmanaged executable.
    /// </summary>
    public class ModuleManager
    {
        private readonly static ILogger g_Logger = LogFactory.GetLogger(typeof(ModuleManager));

        private readonly DebugAdapter _debugAdapter;
        private List<Module> _modules = new List<Module>();
        /// <summary>
        /// Load order is counted per manager, from 0, in the order AddModule is called.
        /// </summary>
        volatile int _moduleLoadOrder;

        public ModuleManager(DebugAdapter debugAdapter)
        {
            _debugAdapter = debugAdapter;
        }

        /// <summary>
        /// A module has been loaded into the debuggee process. This import, detailing the size, file search result, time stamp and load order 
        /// are stored so reference can be made later. This allows the UI to show the detail about modules for any number of different 
        /// modules by issuing a modules request. Once the module information is collated it is transmitted as a module event.
        /// </summary>
        /// <param name="info"></param>
        public void AddModule(ModuleInfo3 info)
        {
            // The post-increment gives each module the count before its own, so the first module
            // gets 0.
            var moduleLoadOrder = _moduleLoadOrder++;
            var name = _debugAdapter.DebugEngine.GetString(info.name.ToPtr(), out int dummy);
            var nameMinusPath = Path.GetFileName(name);

            var module = new Module()
            {
                Id = info.moduleId.ToString(),
                VsLoadOrder = moduleLoadOrder,
                Name = nameMinusPath,
                Path = name,
                VsModuleSize = (int)info.size.ToInt(),
                IsUserCode = Convert.ToBoolean(info.isUserCode),
            };

            // Determine date/time stamp
            int year = info.date.byte3 * 256 + info.date.byte4;
            // A zero year means no timestamp, so the Unix epoch is reported in its place.
            if (year == 0)
            {
                var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                module.DateTimeStamp = origin.ToLongTimeString();
                module.VsTimestampUTC = TimestampUtilities.ToUnixTimestamp(origin).ToString();
            }
            else
            {
                try
                {
                    // byte2 is the month and byte1 the day; an out-of-range field throws and the
                    // timestamp is then left empty.
                    var dateTime = new DateTime(year, info.date.byte2, info.date.byte1,
                        info.time.byte1, info.time.byte2, info.time.byte3);
                    module.DateTimeStamp = dateTime.ToLongDateString();
                    module.VsTimestampUTC = TimestampUtilities.ToUnixTimestamp(dateTime).ToString();
                }
                catch (ArgumentOutOfRangeException)
                {
                    g_Logger.LogError(
                        $"Invalid date/time information: year={year} month={info.date.byte2}, day={info.date.byte1}, hour={info.time.byte1}, minute={info.time.byte2}, second={info.time.byte3}");
                    module.DateTimeStamp = string.Empty;
                    module.VsTimestampUTC = string.Empty;
                }
            }

            var searchDetail = info.searchInfo.ToPtr();
            // No search data means symbols were never looked for, so the module is reported as
            // skipped and not loaded.
            if (searchDetail == IntPtr.Zero)
            {
                module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchNotLoaded;
                module.SymbolFilePath = Debugger.Shared.Properties.DebugStrings.symbolSearchSkipped;
            }
            else
            {
                StringBuilder symSearchDetail = new StringBuilder();
                string symPath;
                string verboseSearchCode = string.Empty;
                var codeLength = 0;
                var code = GetSearchCode(searchDetail, out codeLength);
                // The search data is a run of records, each a decimal code ending in 44 followed
                // by a path ending in 59; an EN_SYM code ends the run.
                while (code != SymbolSearchCodes.EN_SYM)
                {
                    // Increment from the symbol index and get the symbol
                    searchDetail += codeLength + 1;
                    symPath = GetSymbolPath(searchDetail, out codeLength);

                    symSearchDetail.Append(symPath);
                    symSearchDetail.Append(": ");

                    switch (code)
                    {
                        case SymbolSearchCodes.EN_SYM_SEARCHRET_LOADED:
                            verboseSearchCode = Debugger.Shared.Properties.DebugStrings.symbolSearchLoaded;
                            // Only a loaded result records the symbol path; the last record in the
                            // list sets the final status.
                            module.SymbolFilePath = symPath;
                            module.SymbolStatus = verboseSearchCode;
                            break;
                        case SymbolSearchCodes.EN_SYM_SEARCHRET_NOT_LOADED:
                            module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchNotLoaded;
                            break;
                        case SymbolSearchCodes.EN_SYM_SEARCHRET_SKIPPED:
                            module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchSkipped;
                            break;
                        case SymbolSearchCodes.EN_SYM_SEARCHRET_NOT_FOUND:
                            module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchNotFound;
                            break;
                        case SymbolSearchCodes.EN_SYM_SEARCHRET_VERSION:
                            module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchIncompatible;
                            break;
                        case SymbolSearchCodes.EN_SYM_SEARCHRET_BITISM:
                            module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchWrongBitism;
                            break;
                        case SymbolSearchCodes.EN_SYM_ERROR_MODULE_HMMM:
                            module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchDoesNotMatch;
                            break;
                        default:
                            module.SymbolStatus = Debugger.Shared.Properties.DebugStrings.symbolSearchNotLoaded;
                            break;
                    }

                    // verboseSearchCode is only set by a loaded result, so other records keep the
                    // text of an earlier loaded one or empty.
                    symSearchDetail.Append(verboseSearchCode);
                    if (code != SymbolSearchCodes.EN_SYM)
                    {
                        symSearchDetail.Append("\r\n");
                    }

                    // Skip over symbol to the separating 0
                    searchDetail += codeLength + 1;
                    code = GetSearchCode(searchDetail, out codeLength);
                }
            }

            // Raise event for clients
            g_Logger.LogDebug($"AddModule:{info.moduleId} - '{module.Name}' {module.SymbolStatus}. Searched {module.SymbolFilePath}");
            // The module is stored before the event is sent so a modules request prompted by the
            // event already finds it.
            _modules.Add(module);
            _debugAdapter.Protocol.SendEvent(new ModuleEvent(ModuleEvent.ReasonValue.New, module));
            _debugAdapter.OutputMessage(module.Name + ". " + module.SymbolStatus);
        }

        private static string GetSymbolPath(IntPtr address, out int byteLength)
        {
            // Trailing NUL bytes before the separator are dropped from the path.
            return GetString(address, 59, out byteLength).TrimEnd('\0');
        }

        private static SymbolSearchCodes GetSearchCode(IntPtr address, out int byteLength)
        {
            // A code that does not parse as a number is read as a system error; it is still not
            // EN_SYM, so the loop goes on.
            if (Int32.TryParse(GetString(address, 44, out byteLength), out var returnCode))
                return (SymbolSearchCodes)returnCode;

            return SymbolSearchCodes.EN_SYM_ERROR_SYSTEM;
        }

        /// <summary>
        /// Reads UTF-8 bytes up to the separator, which is left out; there is no length limit, so
        /// the separator must be present.
        /// </summary>
        private static string GetString(IntPtr address, byte separator, out int byteLength)
        {
            byteLength = 0;
            while (System.Runtime.InteropServices.Marshal.ReadByte(address, byteLength) != separator)
            {
                byteLength++;
            }
            var buffer = new byte[byteLength];
            System.Runtime.InteropServices.Marshal.Copy(address, buffer, 0, byteLength);
            return System.Text.Encoding.UTF8.GetString(buffer);
        }


        /// <summary>
        /// The IDE has made the modules request to receive some or all the details of open modules.  The IDE defines which modules
        /// it wants to see.
        /// </summary>
        /// <param name="arguments"></param>
        /// <returns></returns>
        internal ModulesResponse HandleModulesRequest(ModulesArguments arguments)
        {
            if (ReturnAllModules(arguments))
            {
                return new ModulesResponse()
                {
                    Modules = _modules,
                    TotalModules = _modules.Count
                };
            }
            else
            {
                // If we have been asked for the second half of the modules then adding the ranges can give us larger than expected ranges
                // if there are filters applied.
                var moduleRangesStart = arguments.StartModule.GetValueOrDefault();
                var modulesListed = _modules.Count - moduleRangesStart;
                // A count of zero or none means everything from the start onward; a count larger
                // than what is left is clipped.
                var modulesReturned = arguments.ModuleCount.GetValueOrDefault() == 0 ? modulesListed : Math.Min(arguments.ModuleCount.Value, modulesListed);

                return new ModulesResponse()
                {
                    Modules = _modules.GetRange(moduleRangesStart, modulesReturned),
                    TotalModules = _modules.Count
                };
            }
        }

        /// <summary>
        /// Only a missing or zero start together with a missing or zero count returns the full
        /// list.
        /// </summary>
        private static bool ReturnAllModules(ModulesArguments args)
        {
            return
                (args.StartModule == null || args.StartModule.Value == 0) && (args.ModuleCount == null || args.ModuleCount.Value == 0);
        }

        /// <summary>
        /// Remove the unloaded module from the modules list and tell the client that the module has been unloaded.
        /// </summary>
        /// <param name="module"></param>
        internal void RemoveModule(ModuleInfo3 module)
        {
            g_Logger.LogDebug($"{nameof(RemoveModule)}:{module.moduleId}");
            // Ids are compared as strings because Module.Id stores the engine id as text; an
            // unknown id is ignored and no event is sent.
            Module unloadedModule = _modules.FirstOrDefault(m => (string)m.Id == module.moduleId.ToString());
            if (unloadedModule != null)
            {
                _modules.Remove(unloadedModule);
                _debugAdapter.Protocol.SendEvent(new ModuleEvent(ModuleEvent.ReasonValue.Removed, unloadedModule));
            }
        }
    }
}
