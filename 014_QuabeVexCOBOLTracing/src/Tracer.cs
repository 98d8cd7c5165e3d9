using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Diagnostics;
using System.Threading;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Hierarchical component class.  Implements methods to traverse the
    /// hierarchy, modify and read properties, trace levels, and output
    /// emitters.
    /// </summary>
    public class Tracer : ITracer
    {
        private string tracerName;
        private Dictionary<string, Tracer> descendants;
        private StringDictionary properties;
        private Tracer parent;
        private Tracer root;
        private TraceLevel level;
        private TraceTime time;
        private List<IEmitter> destinations;
        private List<IEmitter> emitters;
        private List<IChangeNotification> callbacks;
        private TraceControl flags;
        private CultureInfo culture;
        private int tracerID;
        private int appDomainId;
        private string cmdline;
        private string machineName;
        private string osName;
        static private string processName;
        static private int processId;
        // Internal
        private ConsolidatedTracing consolidatedTracing;

        /// <summary>
        /// Runs last in both constructors, so root must already be assigned; a child copies the
        /// root's Time here, and later changes to the root's Time do not reach existing children.
        /// </summary>
        private void Initialize(TraceControl controlFlags)
        {
            culture = CultureInfo.InvariantCulture;
            // Child names are matched case-insensitively under the invariant culture, so "Io" and
            // "IO" resolve to the same descendant.
            descendants = new Dictionary<string, Tracer>(StringComparer.Create(culture, true));
            properties = new StringDictionary();
            destinations = new List<IEmitter>();
            callbacks = new List<IChangeNotification>();
            level = TraceLevel.NONE;
            if (root == this)
            {
                time = TraceTime.Default;
            }
            else
            {
                time = root.Time;
            }
            flags = controlFlags;
            
            // The id is this tracer's position in the shared Components list, which holds only if
            // tracers are never removed from that list.
            consolidatedTracing.Components.Add(this);
            tracerID = consolidatedTracing.Components.Count - 1;
            char[] separators = { ' ', '\t', '"' };
            try
            {
                // Strips spaces, tabs and quotes from both ends, so a command line that starts
                // with a quoted path loses its opening quote here.
                cmdline = Environment.CommandLine.Trim(separators);
            }
            catch (SecurityException)
            {
                // Running within a sandbox - no permissions
                cmdline = "";
            }
            try
            {
                machineName = Environment.MachineName;
            }
            catch (SecurityException)
            {
                // Running within a sandbox - no permissions
                machineName = "";
            }
            try
            {
                osName = Environment.OSVersion.VersionString;
            }
            catch (SecurityException)
            {
                // Running within a sandbox - no permissions
                osName = "";
            }
            try
            {
                // Process name and id are static and looked up once per process; after a
                // SecurityException the name is "" rather than null, so later tracers do not retry
                // the lookup.
                if (processName == null)
                {
                    Process currentProcess = Process.GetCurrentProcess();
                    processId = currentProcess.Id;
                    processName = currentProcess.ProcessName;
                }
            }
            catch (SecurityException)
            {
                // Running within a sandbox - no permissions
                processId = 0;
                processName = "";
            }
            try
            {
                appDomainId = AppDomain.CurrentDomain.Id;
            }
            catch (SecurityException)
            {
                appDomainId = 0;
            }
        }

        /// <summary>
        /// Initialize a component, no name or parent necessary.
        /// </summary>
        public Tracer(ConsolidatedTracing consolidatedTracing)
        {
            this.consolidatedTracing = consolidatedTracing;
            this.tracerName = "";
            root = this;
            Initialize(0);
        }

        /// <summary>
        /// Internal constructor added here to support hierarchies. Called only by GetTracer.
        /// </summary>
        /// <param name="name">Component name</param>
        /// <param name="parentTracer">Parent component</param>
        public Tracer(ConsolidatedTracing consolidatedTracing, string name, Tracer parentTracer)
        {
            this.consolidatedTracing = consolidatedTracing;
            tracerName = name;
            parent = parentTracer;
            root = parentTracer.root;
            // A new child has no level of its own and reads it from its parent, and it also merges
            // its parent's emitters, until a level or destinations are set on it directly.
            Initialize(TraceControl.ComponentLevelSet | TraceControl.DontSearchUp);
        }

        /// <summary>
        /// Gets or sets the tracer time field, which identifies the need for local or coordinated universal times.
        /// </summary>
        public TraceTime Time
        {
            get
            {
                // Every accessor locks the root rather than this tracer, so one lock covers the
                // whole tree and parent chains can be walked without lock ordering issues.
                using (new SafeThreadLock(root))
                {
                    return time;
                }
            }

            set
            {
                using (new SafeThreadLock(root))
                {
                    time = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the tracer level, which identifies the need for trace information.
        /// Reads the level from this component.
        /// If the component is flagged to defer reading its trace level from its parent,
        /// then the component will obtain the trace level from its parent's trace level field.
        /// </summary>
        /// <see cref="TraceLevel"/>
        public TraceLevel Level
        {
            get
            {
                // The value of the level field has no meaning when those properties hold:
                // Per-component level set on, and deferring to parent.
                using (new SafeThreadLock(root))
                {
                    // When this flag is set the local level field is ignored and the parent is
                    // asked instead; the root is built without the flag, so the walk upward ends
                    // at the root.
                    if ((flags & TraceControl.ComponentLevelSet) != 0)
                    {
                        // traceLevel not defined for this component, go upward to first component which has level specified
                        return parent.Level;
                    }
                    else
                    {
                        // traceLevel defined for this component
                        return level;
                    }
                }
            }

            set
            {
                using (new SafeThreadLock(root))
                {
                    // Assigning any level, NONE included, clears the defer flag, so this tracer
                    // keeps its own level from then on and stops following its parent.
                    flags = flags & ~TraceControl.ComponentLevelSet;
                    level = value;
                    // Callbacks run while the root lock is held, so they must not block on another
                    // thread that needs any tracer in this tree.
                    foreach (IChangeNotification n in callbacks)
                    {
                        n.LevelChange(level);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the name of the tracer
        /// </summary>
        public string Name
        {
            // Built from the parent chain on each call, with the unnamed root skipped, so a tracer
            // "B" under "A" under the root yields "A.B".
            get
            {
                if (parent == null)
                {
                    return tracerName;
                }
                string parentName = parent.Name;
                if (parentName.Length == 0)
                {
                    return tracerName;
                }
                return parentName + "." + tracerName;
            }
        }

        /// <summary>
        /// Gets or sets the tracer's flags
        /// </summary>
        public TraceControl Flags
        {
            get
            {
                using (new SafeThreadLock(root))
                {
                    return flags;
                }
            }

            set
            {
                using (new SafeThreadLock(root))
                {
                    flags = value;
                }
            }
        }

        /// <summary>
        /// Gets the internal identifier of the tracer
        /// </summary>
        public int Id
        {
            get
            {
                return tracerID;
            }
        }

        internal Dictionary<string, Tracer> Descendants
        {
            get
            {
                return descendants;
            }
        }

        internal Tracer Parent
        {
            get
            {
                return parent;
            }
        }

        internal StringDictionary Properties
        {
            get
            {
                return properties;
            }
        }

        /// <summary>
        /// Sets the specified string value to the named property for this tracer.
        /// Notifies the registered callbacks if the property has changed.
        /// </summary>
        public void SetProperty(string name, string value)
        {
            using (new SafeThreadLock(root))
            {
                // Setting a name that already exists overwrites its value; callbacks are notified
                // on every set, even when the value is unchanged.
                properties[name] = value;
                foreach (IChangeNotification n in callbacks)
                {
                    n.PropertyChange(name, value);
                }
            }
        }

        /// <summary>
        /// Sets the specified integer value to the named property for this tracer.
        /// Notifies the registered callbacks if the property has changed.
        /// </summary>
        public void SetProperty(string name, int value)
        {
            using (new SafeThreadLock(root))
            {
                // Stored as invariant-culture text, so GetIntegerProperty can parse it back with
                // the same culture.
                properties[name] = value.ToString(culture);
                foreach (IChangeNotification n in callbacks)
                {
                    n.PropertyChange(name, value);
                }
            }
        }

        /// <summary>
        /// Retrieves the string property for the named property, outputting the return through the parameter.
        /// </summary>
        /// <param name="name">Property name</param>
        /// <param name="ret">Text returned from the string</param>
        /// <returns>False only if the property doesn't exist.</returns>
        public bool GetStringProperty(string name, out string ret)
        {
            bool bRetVal = true;
            using (new SafeThreadLock(root))
            {
                ret = properties[name];
                if (ret == null)
                {
                    bRetVal = false;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Returns whether the named property is an integer, and if so what the value of the integer is.
        /// </summary>
        /// <param name="name">Property name</param>
        /// <param name="retval">Integer value of the property.</param>
        /// <returns>True only if the property is an integer.</returns>
        public bool GetIntegerProperty(string name, out int retval)
        {
            using (new SafeThreadLock(root))
            {
                string strval = properties[name];
                if (strval == null)
                {
                    // -1 is returned when the property is missing; callers must rely on the return
                    // value, since -1 can also be a real stored value.
                    retval = -1;
                    return false;
                }
                return ConsolidatedTracing.IsIntegerValue(strval, out retval, culture);
            }
        }


        /// <summary>
        /// Adds a destination to this individual tracer.
        /// Note this method does not recursively set the destination for tracers below this one in
        /// the hierarchy.  Clients call this method on the root() tracer to define
        /// a destination that applies to all tracers unless overridden.
        /// </summary>
        public void AddDestination(IEmitter dest)
        {
            using (new SafeThreadLock(root))
            {
                destinations.Add(dest);
            }
        }

        /// <summary>
        /// Removes the specified destination from the list of destinations for this tracer.
        /// </summary>
        public void RemoveDestination(IEmitter dest)
        {
            using (new SafeThreadLock(root))
            {
                destinations.Remove(dest);
                if (destinations.Count == 0)
                {
                    // Once the last own destination is removed, the tracer falls back to the
                    // emitters inherited from its ancestors.
                    flags |= TraceControl.DontSearchUp;
                }
            }
        }

        internal List<IEmitter> Destinations
        {
            get
            {
                return destinations;
            }
        }

        // Note that the caller must hold the SafeThreadLock for the root
        // object prior to calling this routine.  Otherwise, the potential
        // for messing up the trace flags could occur.
        internal List<IEmitter> GetEmitters()
        {
            // The copy is taken before the lock; the lock is reentrant for the calling thread,
            // which already holds the root lock when it comes through Output.
            List<IEmitter> union = new List<IEmitter>(destinations);
            using (new SafeThreadLock(root))
            {
                // DontSearchUp, despite its name, turns on the walk upward: the parent's emitters
                // are merged after this tracer's own, skipping any already present.
                if ((flags & TraceControl.DontSearchUp) != 0 && parent != null)
                {
                    List<IEmitter> parentEmitters = parent.GetEmitters();
                    foreach (IEmitter e in parentEmitters)
                    {
                        if (!union.Contains(e))
                        {
                            union.Add(e);
                        }
                    }
                }
            }
            return union;
        }

        // Build a portion of the trace hierarchy given a new tracer
        // If no portions of the hierarchy no tracer, just make one
        // As components names parts of the hierarchy, add tracer to
        // existing dictionary or construct portions of the hierarchy
        // as necessary and finally add the leaf node in the correct
        // position.
        internal Tracer GetTracer(string tracername)
        {
            using (new SafeThreadLock(root))
            {
                int index = tracername.IndexOf('.');
                Tracer nwtracer;
                if (index == -1)
                {
                    if (descendants.TryGetValue(tracername, out nwtracer))
                    {
                        return nwtracer;
                    }
                    nwtracer = new Tracer(consolidatedTracing, tracername, this);
                    descendants[tracername] = nwtracer;
                    return nwtracer;
                }
                string newname = tracername.Substring(0, index);
                Tracer subtree;
                if (!descendants.TryGetValue(newname, out subtree))
                {
                    subtree = new Tracer(consolidatedTracing, newname, this);
                    descendants[newname] = subtree;
                }
                // The recursive call reenters the same root lock held on this thread.
                return subtree.GetTracer(tracername.Substring(index + 1));
            }
        }

        // Callbacks
        
        /// <summary>
        /// Adds a notification to receive callbacks on changes to this tracer.
        /// This registration is caller-specific and non-inheritable by child tracers.
        /// </summary>
        public void AddNotification(IChangeNotification pp)
        {
            using (new SafeThreadLock(root))
            {
                callbacks.Add(pp);
            }
        }

        /// <summary>
        /// Removes a notification that is receiving callbacks on changes to this tracer.
        /// Clients must pass in a reference equal to their original registration.
        /// </summary>
        public IChangeNotification RemoveNotification(IChangeNotification pp)
        {
            using (new SafeThreadLock(root))
            {
                for (int i = 0; i < callbacks.Count; i++)
                {
                    IChangeNotification cur = callbacks[i];
                    // pp.Equals decides the match, so only the first entry equal to pp is removed;
                    // a null pp throws here.
                    if (pp.Equals(cur))
                    {
                        callbacks.RemoveAt(i);
                        return cur;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Emits the specified tracer event to any destinations provided for this tracer.
        /// It also emits to any destinations provided by our antecedents in the tracer
        /// hierarchy if not prevented from doing so by our tracer flags.
        /// </summary>
        /// <see cref="TracerEvent"/>
        public void Output(TracerEvent tracerEvent)
        {
            using (new SafeThreadLock(root))
            {
                // Level may walk up several parents; the whole output runs under the root lock,
                // which serializes tracing across the tree.
                TraceLevel messagesLevelLimit = Level;
                // Examine the output mechanisms
                // Only send the event if we're filtering, and we're tracing events of this class.
                if ((tracerEvent.Flags & TracerEvent.ForceOutput) == 0)
                {
                    // The event passes when its level is at or above the effective level; a NONE
                    // level blocks everything unless ForceOutput is set.
                    if ((messagesLevelLimit == TraceLevel.NONE) || (messagesLevelLimit > tracerEvent.Level))
                    {
                        return;
                    }
                }

                tracerEvent.MachineName = machineName;
                // Any Time value other than Coordinated stamps local time.
                switch (time)
                {
                    default:
                        tracerEvent.Date = DateTime.Now;
                        break;
                    case TraceTime.Coordinated:
                        tracerEvent.Date = DateTime.UtcNow;
                        break;
                }
                tracerEvent.ProcessId = processId;
                tracerEvent.AppDomainId = appDomainId;
                tracerEvent.ThreadId = Thread.CurrentThread.ManagedThreadId;
                tracerEvent.CommandLine = cmdline;
                tracerEvent.AppName = processName;
                // Taken only when processName is null, which cannot happen once Initialize has
                // completed; the name is then read from the command line.
                if (tracerEvent.AppName == null)
                {
                    string strCmdLine;
                    if (cmdline.Length > 0)
                    {
                        int spaceIndex;
                        if (cmdline[0] == '"')
                        {
                            // Application name is not expected to contain a quote, terminate at either the next quote
                            spaceIndex = cmdline.IndexOf('"', 1);
                            if (spaceIndex != -1)
                            {
                                strCmdLine = cmdline.Substring(1, spaceIndex - 1);
                            }
                            else
                            {
                                // bad command line, no closing quote
                                strCmdLine = cmdline.Substring(1);
                            }
                        }
                        else
                        {
                            // a juridically correct command line, space or NUL terminated
                            spaceIndex = cmdline.IndexOf(" ");
                            if (spaceIndex != -1)
                            {
                                // The substring keeps the trailing space: for "app.exe -x" it
                                // yields "app.exe ".
                                strCmdLine = cmdline.Substring(0, spaceIndex + 1);
                            }
                            else
                            {
                                strCmdLine = cmdline;
                            }
                        }
                    }
                    else
                    {
                        strCmdLine = "";
                    }
                    tracerEvent.CommandLine = strCmdLine;
                }
                tracerEvent.OSName = osName;

                // The hierarchical name of the tracer object seems to just converted as is
                tracerEvent.ComponentName = Name;

                // The emitter list is read again on each output, so destinations added or removed
                // here or on an ancestor are seen by the next event.
                emitters = GetEmitters();

                foreach (IEmitter emitter in emitters)
                {
                    // Each emitter is initialized lazily with the first event that reaches it,
                    // under the root lock.
                    if ((emitter.Status & EmitterStatus.Initialized) == 0)
                    {
                        // Not yet initialized on first use
                        emitter.Init(EmitterInitFlags.None, tracerEvent);
                    }

                    // Emit the tracer event
                    emitter.Output(EmitterOutputFlags.None, tracerEvent);
                }
            }
        }
    }
}
