/*
 * Keeps one TypeInfoHelper cookie in static fields, tied to the last process that asked for it. A
 * new cookie is requested through DebugClient when a different process calls or none exists. The
 * cookie is used when reloading assemblies and is destroyed and reset by
 * DisposeTypeInfoHelperAsync.
 */
using Microsoft.VisualStudio.Debugger;
using QuabeVex.COBOL.ExpressionEvaluator;
using System;
using System.Collections.Generic;
using System.Reflection.Metadata;
using System.Threading.Tasks;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    public class TypeInfoEE
    {
        public const int TIHCOOKIE_NIL = -1;

        static int g_instanceCookie = TIHCOOKIE_NIL;

        static DkmProcess g_process = null;

        /// <summary>
        /// Gets a TypeInfoHelper cookie
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        internal static async Task<int> GetTypeInfoEE(DkmProcess process)
        {
            // A different process, or a call after disposal, requests a new cookie; repeated calls
            // for the same process return the cached one.
            if (g_process != process || g_instanceCookie == TIHCOOKIE_NIL)
            {
                g_instanceCookie = await DebugClient.CreateTypeInfoHelperAsync().ConfigureAwait(false);
                g_process = process;
            }
            return g_instanceCookie;
        }

        internal static async Task ReloadAssembliesFromModulesAsync(DkmProcess process, string[] assemblies, Dictionary<string, MetadataReader> modules)
        {
            int thPointerKey = await GetTypeInfoEE(process);
            // Only the module dictionary's keys are passed on; the MetadataReader values are not
            // sent.
            string[] metadataKeys = new string[modules.Count];
            modules.Keys.CopyTo(metadataKeys, 0);
            await DebugClient.ReloadAssembliesFromModulesAsync(thPointerKey, assemblies, metadataKeys);
        }

        /// <summary>
        /// The DisposeTypeInfoHelperAsync method instructs the expression evaluator to release the TypeInfoHelper object created by InstantiateTypeInfoHelper and named by TIHCOOKIE.
        /// </summary>
        public static async Task DisposeTypeInfoHelperAsync()
        {
            // Does nothing when no cookie exists; resetting both fields makes the next
            // GetTypeInfoEE call create a fresh helper.
            if (g_instanceCookie != TIHCOOKIE_NIL)
            {
                await DebugClient.DestroyTypeInfoHelperAsync(g_instanceCookie);
                g_process = null;
                g_instanceCookie = TIHCOOKIE_NIL;
            }
        }
    }
}
