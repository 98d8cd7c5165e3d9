/*
 * Keeps Windows performance counters for run units, 16-bit and 32-bit runtime handles and pinned
 * objects, all in one multi-instance category. The static constructor reads a style bitmask from
 * the runtime tuneables. For each selected style it builds one RuntimeCounters set: a "_Global_"
 * instance, or an instance named from the process name, process id and app domain. AdjustCounterBy
 * sends each change to every set, and each set also keeps its own running total per counter. When
 * the domain unloads or the process exits, every set subtracts its totals and releases its
 * counters. Public static helpers create, delete and reset the category for setup tools.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Microsoft.Win32;
using QuabeVex.COBOL.Runtime.Common;
using static QuabeVex.COBOL.Runtime.RuntimePerformanceCounters.RuntimeCounters;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Values index the four-slot array in each RuntimeCounters set; MAX equals that length and has
    /// no slot of its own.
    /// </summary>
    internal enum Counter { Session, Handle16, Handle32, PinnedMemory, MAX };

    public class RuntimePerformanceCounters
    {
        /// <summary>
        /// Bits combine, so a tuneable value of 3 selects both the global and the per-domain set.
        /// </summary>
        [Flags]
        internal enum PCounterStyle { Globals = 0x01, PerAppDomain = 0x02 };

        private const String runtimeCategoryName = "QuabeVex .NET Runtime";

        /*
         *  Naming of instances, global name is defined for global runtime and for sharing runtime per process.
         *  RuntimesPerAppDomain are different names
         */
        private const String globalInstance = "_Global_";

        /*
         *  Names of the counters
         */
        private const String sessionCounterName = "# of RunUnits";
        private const String handle16CounterName = "# of Runtime Handles (16bit)";
        private const String handle32CounterName = "# of Runtime Handles (32bit)";
        private const String registeredMemoryName = "# Bytes in Memory Map";
        private const String pinnedObjectsName = "# Pinned Objects";

        /// <summary>
        /// Kept only for the constructor; after start-up, the counters list decides which sets
        /// receive updates.
        /// </summary>
        private static readonly PCounterStyle counterStyles;
        private static readonly List<RuntimeCounters> counters;

        static RuntimePerformanceCounters()
        {
            counters = new List<RuntimeCounters>();

            try
            {
                // The tuneable is cast straight to the flags, so 0 builds no sets and 3 builds the
                // global set first, then the per-domain set. If the catch below is reached partway
                // through, any sets already added stay in the list.
                counterStyles = (PCounterStyle)RuntimePlatformTuneables.Performance_Counter_Style;
                Process.GetCurrentProcess().EnableRaisingEvents = true;

                if ((counterStyles & PCounterStyle.Globals) != 0)
                {
                    counters.Add(new RuntimeCounters(PCounterStyle.Globals));
                }

                if ((counterStyles & PCounterStyle.PerAppDomain) != 0)
                {
                    counters.Add(new RuntimeCounters(PCounterStyle.PerAppDomain));
                }
            }
            catch (NullReferenceException) // Thown when no config file, not intitialised
            { }

            // Both events are hooked to the same handler, so it can run twice. The second pass
            // finds an empty list, and Dispose's flag would also stop a repeat.
            if (counters.Count > 0)
            {
                Process.GetCurrentProcess().EnableRaisingEvents = true;
                AppDomain.CurrentDomain.ProcessExit += appDomainUnload;
                AppDomain.CurrentDomain.DomainUnload += appDomainUnload;
            }
        }

        /// <summary>
        /// Locks the list first, then each set in turn. Clearing the list means later
        /// AdjustCounterBy calls no longer reach the disposed sets.
        /// </summary>
        internal static void appDomainUnload(object obj, EventArgs arg)
        {
            lock (counters)
            {
                foreach (RuntimeCounters counter in counters)
                {
                    lock (counter)
                    {
                        counter.Dispose();
                    }
                }
                counters.Clear();
            }
        }

        internal static void processUnload(object obj, EventArgs arg)
        {
            lock (counters)
            {
                foreach (RuntimeCounters counter in counters)
                {
                    lock (counter)
                    {
                        counter.Dispose();
                    }
                }
                counters.Clear();
            }
        }

        /// <summary>
        /// Returns true whenever the category existed at the start, whether or not either removal
        /// works. The direct registry removal runs first. If the category still exists,
        /// PerformanceCounterCategory.Delete is tried next. Exceptions other than ArgumentException
        /// still propagate once the finally blocks have run.
        /// </summary>
        public static bool DeleteRuntimePerformanceCategory()
        {
            if (PerformanceCounterCategory.Exists(runtimeCategoryName))
            {
                try
                {
                    // This does not run correctly with a standard user rights, needs special permission
                    RegistryKey cKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services", true);
                    cKey.DeleteSubKeyTree(runtimeCategoryName);
                    cKey.Close();
                }
                catch (ArgumentException)
                {
                    // Ran as standard user or doesn't exist, nothing more to do
                }
                finally
                {
                    try
                    {
                        if (PerformanceCounterCategory.Exists(runtimeCategoryName))
                        {
                            PerformanceCounterCategory.Delete(runtimeCategoryName);
                        }
                    }
                    catch (ArgumentException) { }// If exists fails again, continue
                    finally
                    {
                        PerformanceCounter.CloseSharedResources();
                    }
                }
                return true;
            }
            return false;
        }

        public static bool CreateRuntimePerformanceInstance(String counterName, String instanceName)
        {
            // Writing RawValue through a writable counter sets this instance's value to zero.
            // Always returns true; any failure surfaces as an exception from the constructor.
            PerformanceCounter pCounter = new PerformanceCounter(runtimeCategoryName, counterName, instanceName, false)
            {
                RawValue = 0
            };

            pCounter.Dispose();
            PerformanceCounter.CloseSharedResources();
            return true;
        }

        public static bool CreateRuntimePerformanceCategory()
        {
            try
            {
                // Any existing category is deleted first and every error is ignored, so a fresh
                // category replaces the old one. Shared resources are closed on both sides of the
                // delete.
                PerformanceCounter.CloseSharedResources();
                PerformanceCounterCategory.Delete(runtimeCategoryName);
                PerformanceCounter.CloseSharedResources();
            }
            catch { }

            try
            {
                CounterCreationDataCollection CCDC = new CounterCreationDataCollection();

                CounterCreationData sessionCounter = new CounterCreationData();
                sessionCounter.CounterName = sessionCounterName;
                sessionCounter.CounterHelp = "Number of active runtime sessions";
                // NumberOfItems64 holds a plain 64-bit count, which IncrementBy raises or lowers.
                sessionCounter.CounterType = System.Diagnostics.PerformanceCounterType.NumberOfItems64;

                CounterCreationData handle16Counter = new CounterCreationData();
                handle16Counter.CounterName = handle16CounterName;
                handle16Counter.CounterHelp = "Number of 16bit handles allocated";
                handle16Counter.CounterType = System.Diagnostics.PerformanceCounterType.NumberOfItems64;

                CounterCreationData handle32Counter = new CounterCreationData();
                handle32Counter.CounterName = handle32CounterName;
                handle32Counter.CounterHelp = "Number of 32bit handles allocated";
                handle32Counter.CounterType = System.Diagnostics.PerformanceCounterType.NumberOfItems64;

                CounterCreationData pinnedObjectCount = new CounterCreationData();
                pinnedObjectCount.CounterName = pinnedObjectsName;
                pinnedObjectCount.CounterHelp = "Number of active pinned objects";
                pinnedObjectCount.CounterType = System.Diagnostics.PerformanceCounterType.NumberOfItems64;

                CCDC.Add(handle16Counter);
                CCDC.Add(handle32Counter);
                CCDC.Add(sessionCounter);
                CCDC.Add(pinnedObjectCount);

                // MultiInstance lets each RuntimeCounters set publish under its own instance name.
                // On failure, the message and stack trace go to the console and the method returns
                // false.
                PerformanceCounterCategory.Create(runtimeCategoryName, runtimeCategoryName, PerformanceCounterCategoryType.MultiInstance, CCDC);
            }
            catch (Exception e)
            {
                // If no access to write to HKLM these can fail
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                return false;
            }
            return true;
        }

        public static String GetRuntimePerformanceCounterCategory()
        {
            return runtimeCategoryName;
        }

        public static String[] GetRuntimePerformanceCounterNames()
        {
            // Returns five names in a fixed order, including the memory map name that is not part
            // of the created category.
            return new String[] { sessionCounterName,
                                  handle16CounterName,
                                  handle32CounterName,
                                  registeredMemoryName,
                                  pinnedObjectsName };
        }

        public static void ResetGlobalPerformanceCounters()
        {
            // A Globals set is marked shared, so its constructor does not zero anything; the
            // explicit ResetCounters call zeroes the "_Global_" values. Dispose then subtracts
            // this temporary set's own totals, which are all 0. The reset values stay, and the
            // shared instance is not removed.
            RuntimeCounters counters = new RuntimeCounters(PCounterStyle.Globals);

            counters.ResetCounters();
            counters.Dispose();
        }

        public RuntimePerformanceCounters() { }

        /// <summary>
        /// Does not lock the list itself, only each set. Example: AdjustCounterBy(Counter.Handle32,
        /// 1) with both styles active raises the Handle32 counter by 1 in the global instance and
        /// by 1 in the per-domain instance.
        /// </summary>
        internal static void AdjustCounterBy(Counter counter, Int64 counterValue)
        {
            foreach (RuntimeCounters runtimeCounters in counters)
            {
                lock (runtimeCounters)
                {
                    runtimeCounters.AdjustBy(counter, counterValue);
                }
            }
        }

        /// <summary>
        /// One set of counters bound to a single instance name. It tracks how much this process has
        /// added, so it can withdraw exactly that amount on dispose.
        /// </summary>
        internal class RuntimeCounters
        {
            private InternalCounter[] internalCounters;
            private String counterName;
            internal PCounterStyle style;
            internal bool shared;
            private bool Disposed = false;

            /// <summary>
            /// Globals is tested first, so a style with both bits gives "_Global_". A per-domain
            /// style gives a name of the form ProcessName_Id_FriendlyName. With neither bit the
            /// name is empty and shared stays false.
            /// </summary>
            private static String GetCounterName(PCounterStyle style, ref bool shared)
            {
                StringBuilder strName = new StringBuilder();

                if ((style & PCounterStyle.Globals) != 0)
                {
                    shared = true;
                    return globalInstance;
                }
                else if ((style & PCounterStyle.PerAppDomain) != 0)
                {
                    strName.Append(Process.GetCurrentProcess().ProcessName);
                    strName.Append("_");
                    strName.Append(Process.GetCurrentProcess().Id);
                    strName.Append("_");
                    strName.Append(AppDomain.CurrentDomain.FriendlyName);
                    shared = true;
                    return strName.ToString();
                }
                return strName.ToString();
            }

            internal RuntimeCounters(PCounterStyle style)
            {
                this.style = style;
                // shared starts false and is set by reference only when a named style is matched.
                counterName = GetCounterName(style, ref shared);
                // Fixed at four entries, one for each Counter value below MAX.
                internalCounters = new InternalCounter[4];
                internalCounters[(int)Counter.Session] = new InternalCounter(sessionCounterName);
                internalCounters[(int)Counter.Handle16] = new InternalCounter(handle16CounterName);
                internalCounters[(int)Counter.Handle32] = new InternalCounter(handle32CounterName);
                internalCounters[(int)Counter.PinnedMemory] = new InternalCounter(pinnedObjectsName);

                foreach (InternalCounter counter in internalCounters)
                {
                    counter.counter = GetCounter(runtimeCategoryName, counter.name, counterName);
                }

                // Both named styles set shared, so only a set built with neither style bit zeroes
                // its counters here. Sets on shared instances keep the values other users have
                // added.
                if (!shared)
                {
                    ResetCounters();
                }
            }

            /// <summary>
            /// The running total is updated even when no counter could be opened. The null check
            /// skips the system counter in that case.
            /// </summary>
            internal void AdjustBy(Counter counter, long amount)
            {
                internalCounters[(int)counter].count += amount;
                internalCounters[(int)counter].counter?.IncrementBy(amount);
            }

            internal void ResetCounters()
            {
                foreach (InternalCounter counter in internalCounters)
                {
                    if (counter.counter != null)
                    {
                        counter.counter.RawValue = 0;
                    }
                }
            }

            /// <summary>
            /// Example: a set that added 5 run units and later removed 2 holds a total of 3, so
            /// disposing lowers the shared counter by 3. What other processes contributed stays in
            /// place.
            /// </summary>
            internal void Dispose()
            {
                // The unload handler can run for both domain unload and process exit, so a second
                // call must do nothing.
                if (Disposed)
                {
                    // Already called - caused by Process Exit occuring after Global and AD unload
                    return;
                }
                Disposed = true;
                foreach (InternalCounter counter in internalCounters)
                {
                    counter.counter?.IncrementBy(-1 * counter.count);
                    counter.count = 0;
                }

                // Only an unshared instance is removed; shared instances stay for other users.
                if (!shared)
                {
                    foreach (InternalCounter counter in internalCounters)
                    {
                        counter.counter?.RemoveInstance();
                    }
                }

                foreach (InternalCounter counter in internalCounters)
                {
                    counter.counter?.Dispose();
                }
            }

            /// <summary>
            /// Tries to create the category if it is missing. Returns null if it still does not
            /// exist or the counter cannot be opened. A null counter makes AdjustBy, ResetCounters
            /// and Dispose skip that slot.
            /// </summary>
            private static PerformanceCounter GetCounter(String objectName, String counterName, String instanceName)
            {
                if (!PerformanceCounterCategory.Exists(runtimeCategoryName))
                {
                    CreateRuntimePerformanceCategory();
                    if (!PerformanceCounterCategory.Exists(runtimeCategoryName))
                    {
                        return null;
                    }
                }

                try
                {
                    // Opened writable (readOnly false), so IncrementBy and RawValue can change the
                    // value.
                    return new PerformanceCounter(objectName, counterName, instanceName, false);
                }
                catch (NullReferenceException) // When no config file Perf counters cannot work
                {
                    return null;
                }
            }

            /// <summary>
            /// Pairs a counter name with its opened counter, which may be null, and with the net
            /// amount this set has added to it.
            /// </summary>
            internal class InternalCounter
            {
                internal String name;
                internal PerformanceCounter counter;
                internal Int64 count;

                internal InternalCounter(String name)
                {
                    count = 0;
                    counter = null;
                    this.name = name;
                }
            }
        }
    }
}
