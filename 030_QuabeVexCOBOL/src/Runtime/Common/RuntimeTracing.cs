/*
 * Connects the runtime to a consolidated tracing library loaded by reflection, so nothing is
 * traced when the library or a component's configuration is missing. DynamicCTF's static
 * constructor looks for a tracing assembly of the same version as the runtime and keeps
 * ConsolidatedTracing's parameterless constructor. ComponentTracer either creates a
 * ConsolidatedTracing from it or shares the run unit's. It then fetches the named component's
 * ITracer, applies each configured integer property, and registers a ComponentTraceNotification so
 * later level and property changes flow back. WriteEvent turns arguments into typed trace
 * descriptors; RuntimeTracing adds RTS flags, program, error and API events, and DeInit detaches
 * it.
 */
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common
{
    using System.Text;
    using System;
    using QuabeVex.COBOL.Tracing;
    using QuabeVex.COBOL.Program;

    /// <summary>
    /// Describes length bytes of a Reference starting offset bytes past the reference's own index;
    /// WriteEvent traces it as a Binary descriptor.
    /// </summary>
    internal class TraceBinaryData
    {
        internal Reference reference = null;
        internal int length = 0;
        internal int offset = 0;
        internal TraceBinaryData(Reference reference,int length,int offset)
        {
            this.reference = reference;
            this.length=length;
            this.offset = offset;
        }
        internal TraceBinaryData(Reference reference,int length)
            :this(reference, length, 0)
        {
        }

    }
    /// <summary>
    /// Forwards level and property changes from the tracing library to the ComponentTracer it
    /// wraps.
    /// </summary>
    class ComponentTraceNotification : IChangeNotification
    {
        private ComponentTracer tracer;
        internal ComponentTraceNotification(ComponentTracer t)
        {
            this.tracer = t;
        }
        public void LevelChange(TraceLevel level)
        {
            // Level is stored as uint while the library reports a TraceLevel, so the value is cast
            // across.
            tracer.Level = (uint)level;
        }
        public void PropertyChange(string changeName, object changeValue)
        {
            tracer.PropertyChange(changeName, changeValue);
        }
        /// <summary>
        /// Reports a match for every callback passed in.
        /// </summary>
        public bool Equals(IChangeNotification callback)
        {
            return (true);
        }
    }



    /// <summary>
    /// Base for one traced component. Subclasses give the ordered property names and how each value
    /// applies; the index of a name in Properties is the bit passed to ApplyProperty.
    /// </summary>
    abstract class ComponentTracer
    {
        /// <summary>
        /// Kept so DeInit can remove the same notification object it registered.
        /// </summary>
        protected IChangeNotification callback;
        /// <summary>
        /// Null while the component is not configured, before attachment or after DeInit, which
        /// makes every write method return without output.
        /// </summary>
        protected ITracer compTracer;
        protected RunUnit runUnit;
        protected IConsolidatedTracing CTFtracer;
        /// <summary>
        /// Subevent value meaning no subevent descriptor is added ahead of the arguments.
        /// </summary>
        internal const int NoSubevent = int.MaxValue;
        protected abstract string[] Properties { get;}
        protected abstract void ApplyProperty(int bit,int val);
        // Default to None, so that CTF can remain disabled.
        internal uint Level = (uint)CTFTraceLevel.None;

        internal ComponentTracer(RunUnit runUnit, string component)
            : this(runUnit, component, false)
        {
        }

        /// <summary>
        /// With rts true it creates its own ConsolidatedTracing, provided DynamicCTF found the
        /// constructor; otherwise it shares the tracer held by runUnit.RtsTrace, which must already
        /// exist.
        /// </summary>
        internal ComponentTracer(RunUnit runUnit, string component, bool rts)
        {
            this.runUnit = runUnit;
            if (rts)
            {
                if (DynamicCTF.constructorInfo != null)
                {
                    CTFtracer = (IConsolidatedTracing)DynamicCTF.constructorInfo.Invoke(new object[] { });
                }
            }
            else
            {
                CTFtracer = runUnit.RtsTrace.CTFtracer;
            }

            if (CTFtracer != null)
            {
                // A TraceNameException raised in this block is caught below, leaving Level at None
                // if it came before the level copy.
                try
                {
                    // Default to None, so that CTF can remain disabled.
                    Level = (uint)CTFTraceLevel.None;

                    // When the component is not configured, construction stops here with no
                    // callback and Level None.
                    compTracer = GetITracer(component);
                    if (compTracer == null)
                    {
                        // No tracer in the configuration for this component
                        return;
                    }
                    int val;

                    // Each property is read on its own, so a TraceException on one skips only that
                    // property. Properties are applied in list order, which lets a subclass put a
                    // catch-all entry first and refine it with later ones.
                    for (int i = 0; i < Properties.Length; i++)
                    {
                        try
                        {
                            if (compTracer.GetIntegerProperty(Properties[i], out val))
                            {
                                ApplyProperty(i, val);
                            }
                        }
                        catch (TraceException)
                        {
                        }
                    }

                    // The level is copied only after the properties are applied, and the callback
                    // is registered last, so changes arrive only for a fully set up tracer.
                    Level = (uint)compTracer.Level;
                    callback = new ComponentTraceNotification(this);
                    compTracer.AddNotification(callback);
                }
                catch (TraceNameException)
                {
                }
            }
        }


        /// <summary>
        /// Renders a method as name, namespace, unmanaged marker and parameter count: a P/Invoke
        /// method Foo in namespace A.B with one parameter gives "Foo (in namespace
        /// A.B)[unmanaged][1 parameter]".
        /// </summary>
        private string MethodInfoToTraceString(MethodInfo mi)
        {
            StringBuilder buf = new StringBuilder();
            Type t = mi.DeclaringType;
            Attribute.GetCustomAttribute(t, typeof(COBOL.Info.SettingsAttribute), true);
            buf.Append(mi.Name);
            // Types in the global namespace get no namespace part.
            if (t.Namespace != null && t.Namespace.Length > 0)
            {
                buf.Append(" (in namespace ");
                buf.Append(t.Namespace);
                buf.Append(")");
            }
            if ((mi.Attributes & MethodAttributes.PinvokeImpl) != 0)
            {
                buf.Append("[unmanaged]");
            }
            int numParams = mi.GetParameters().GetLength(0);
            buf.Append("[" + numParams + " parameter");
            // Only a count of exactly 1 stays singular; 0 gives "[0 parameters]".
            if (numParams != 1)
            {
                buf.Append("s");
            }
            buf.Append("]");
            return (buf.ToString());
        }

        /// <summary>
        /// Builds one descriptor per argument, preceded by a subevent descriptor unless subevent is
        /// NoSubevent, and sends the event at the given level without forcing it. For subevent 7
        /// and arguments 5 and "ab" it sends three descriptors: Comp5 7, a 4-byte SignedC5 5, and
        /// text whose length is the byte count of "ab" in the run unit's code page. With no
        /// arguments and no subevent the descriptor array stays null and the count is 0.
        /// </summary>
        internal void WriteEvent(int mainEvent, int subevent, CTFTraceLevel level, params object[] args)
        {
            if (compTracer == null)
            {
                return;
            }
            TracerEvent te;
            TracerEventControl control = TracerEventControl.None;
            BaseTraceDescriptor[] descriptors = null;
            // A null args array counts as no arguments.
            int numDescriptors = (args == null ? 0 : args.Length);
            if (subevent != NoSubevent)
            {
                numDescriptors++;
            }





            if (numDescriptors != 0)
            {
                descriptors = new BaseTraceDescriptor[numDescriptors];
                int descno = 0;
                if (subevent != NoSubevent)
                {
                    // The subevent always takes slot 0, so argument descriptors start at slot 1
                    // when it is present.
                    descriptors[0] = new TraceDescriptor(sizeof(int), TracerEventType.Comp5, new TraceReference(subevent));
                    descno++;
                }
                if (args != null)
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        if (args[i] is Boolean)
                        {
                            // Booleans are traced as the text true or false in the run unit's code
                            // page.
                            bool booleanarg = ((bool)args[i]);
                            Encoding currentCodePage = runUnit.CurrentCodePage;
                            string booleanval = booleanarg ? "true" : "false";
                            descriptors[descno] = new TraceDescriptor(currentCodePage.GetByteCount(booleanval), TracerEventType.Text,new TraceReference(booleanval,currentCodePage));
                        }
                        else if (args[i] is SByte)
                        {
                            // Signed and unsigned bytes both get an int-sized Comp5 descriptor.
                            descriptors[descno] = new TraceDescriptor(sizeof(int), TracerEventType.Comp5, new TraceReference((sbyte)args[i]));
                        }
                        else if (args[i] is Byte)
                        {
                            byte arg = (byte)args[i];
                            descriptors[descno] = new TraceDescriptor(sizeof(int), TracerEventType.Comp5, new TraceReference(arg));
                        }
                        else if (args[i] is Int16)
                        {
                            // Signed integers use SignedC5 at their own width; the unsigned ones
                            // below use Comp5.
                            descriptors[descno] = new TraceDescriptor(sizeof(Int16), TracerEventType.SignedC5, new TraceReference((short)args[i]));
                        }
                        else if (args[i] is UInt16)
                        {
                            ushort ushortarg = (ushort)args[i];
                            descriptors[descno] = new TraceDescriptor(sizeof(UInt16), TracerEventType.Comp5, new TraceReference(ushortarg));
                        }
                        else if (args[i] is Int32)
                        {
                            descriptors[descno] = new TraceDescriptor(sizeof(Int32), TracerEventType.SignedC5, new TraceReference((Int32)args[i]));
                        }
                        else if (args[i] is UInt32)
                        {
                            uint uintarg = (uint)args[i];
                            // An unsigned 32-bit value is passed on as int and an unsigned 64-bit
                            // value as long, keeping the same bits.
                            descriptors[descno] = new TraceDescriptor(sizeof(UInt32), TracerEventType.Comp5, new TraceReference((int)uintarg));
                        }
                        else if (args[i] is Int64)
                        {
                            descriptors[descno] = new TraceDescriptor(sizeof(Int64), TracerEventType.SignedC5, new TraceReference((Int64)args[i]));
                        }
                        else if (args[i] is UInt64)
                        {
                            ulong ulongarg = (ulong)args[i];
                            descriptors[descno] = new TraceDescriptor(sizeof(UInt64), TracerEventType.Comp5, new TraceReference((long)ulongarg));
                        }
                        else if (args[i] is String)
                        {
                            Encoding currentCodePage = runUnit.CurrentCodePage;
                            string stringarg = (String)args[i];
                            descriptors[descno] = new TraceDescriptor(currentCodePage.GetByteCount(stringarg), TracerEventType.Text, new TraceReference(stringarg,currentCodePage));
                        }
                        else if (args[i] is Reference)
                        {
                            Reference refarg = (Reference)args[i];
                            // Pointer width follows the program, 8 bytes for a 64-bit program and
                            // otherwise 4; the address is the reference's 64-bit value.
                            int pointerSize = runUnit.Is64bitProgram ? 8 : 4;
                            long addr = refarg.Value64(runUnit);
                            descriptors[descno] = new TracePointerDescriptor(pointerSize, TracerEventType.Pointer, new TracePointer(new System.IntPtr(addr), pointerSize));
                        }
                        else if (args[i] is MethodInfo)
                        {
                            Encoding currentCodePage = runUnit.CurrentCodePage;
                            string returnVal = MethodInfoToTraceString((MethodInfo)args[i]);
                            descriptors[descno] = new TraceDescriptor(currentCodePage.GetByteCount(returnVal),  TracerEventType.Text, new TraceReference(returnVal, currentCodePage));
                        }
                        else if (args[i] is TraceBinaryData)
                        {
                            TraceBinaryData data = (TraceBinaryData)args[i];
                            // The binary span starts in the reference's byte array at its own
                            // index plus the extra offset.
                            descriptors[descno] = new TraceDescriptor(data.length, TracerEventType.Binary, new TraceReference(data.reference.Bytes, data.reference.Index + data.offset));
                         
                        }
                        else if (args[i] == null)
                        {
                            // A null argument is traced as a zero pointer of the program's width;
                            // this test comes after the type tests, which are all false for null.
                            int pointerSize = runUnit.Is64bitProgram ? 8 : 4;
                            descriptors[descno] = new TracePointerDescriptor(pointerSize, TracerEventType.Pointer, new TracePointer(new IntPtr(0), pointerSize));
                        }
                        else
                        {
                            // Any other type is traced as fixed text, so each argument still fills
                            // its slot and the descriptor count stays correct.
                            descriptors[descno] = new TraceDescriptor("Unknown arg type".Length, TracerEventType.Text, new TraceReference("Unknown arg type",runUnit.CurrentCodePage));
                        }
                        descno++;
                    }
                }
            }
            // The CTFTraceLevel is cast to the library's TraceLevel, and the event carries the
            // component's id and the run unit's info.
            te = new TracerEvent(control, (TraceLevel)level, numDescriptors, mainEvent, compTracer.Id, descriptors, runUnit.RuInfo);
            compTracer.Output(te);
        }

        /// <summary>
        /// These lookups and configuration calls pass straight to the consolidated tracer,
        /// returning null or doing nothing when none was loaded.
        /// </summary>
        internal ITracer GetITracer(string tracer)
        {
            if (CTFtracer != null)
            {
                return (CTFtracer.GetITracer(tracer));
            }
            return (null);
        }

        internal ITracer GetITracer(int tracer)
        {
            if (CTFtracer != null)
            {
                return (CTFtracer.GetITracer(tracer));
            }
            return (null);
        }

        internal IEmitter GetIEmitter(string emitter)
        {
            if (CTFtracer != null)
            {
                return (CTFtracer.GetEmitter(emitter));
            }
            return (null);
        }


        internal void ApplyConfiguration(string[] configuration)
        {
            if (CTFtracer != null)
            {
                CTFtracer.ApplyConfiguration(configuration);
            }
        }

        internal string[] GetConfiguration()
        {
            if (CTFtracer != null)
            {
                return (CTFtracer.GetConfiguration());
            }
            return (null);
        }


        /// <summary>
        /// Matches the changed name against Properties, ignoring case, then re-reads the value as
        /// an integer from compTracer rather than using changeValue; names not in the list are
        /// ignored.
        /// </summary>
        public void PropertyChange(string changeName, object changeValue)
        {
            for (int i = 0; i < Properties.Length; i++)
            {
                if (string.Compare(Properties[i], changeName, true) == 0)
                {
                    int val;
                    if (compTracer.GetIntegerProperty(changeName, out val))
                    {
                        ApplyProperty(i, val);
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The runtime's own component tracer, named MF.RTS, which creates its own consolidated tracer
    /// and keeps a flag set chosen by the properties below.
    /// </summary>
    class RuntimeTracing : ComponentTracer
    {
        /// <summary>
        /// Index 0 is the catch-all ALL; each later name at index n drives bit n - 1 of Flags, so
        /// PGM is bit 0 and THREAD is bit 14.
        /// </summary>
        private static readonly string[] PropertyList = new string[]{
            "ALL",
            "PGM",
            "SYSPGM",
            "CONTAINER",
            "MEMORY",
            "PGMLOAD",
            "EXTERNAL",
            "MFPM",
            "JSEM",
            "SIGNAL",
            "FSYS",
            "MFENTMAP",
            "API",
            "PGMSEARCH",
            "ENV",
            "THREAD"
        };

        /// <summary>
        /// Tested by WriteProgram to decide whether program entry and exit events are sent.
        /// </summary>
        internal RTSTraceFlags Flags;
        internal RuntimeTracing(RunUnit runUnit)
            : base(runUnit,"MF.RTS", true)
        {
        }
        protected override string[] Properties
        {
            get { return (PropertyList); }
        }
        protected override void ApplyProperty(int bit,int val)
        {
            // ALL turns every bit on, using int.MaxValue as the mask, then clears 0x300, bits 8
            // and 9, which belong to SIGNAL and FSYS; ALL set to 0 clears all flags. Because ALL
            // is index 0, it is applied first and later entries adjust single bits.
            if (bit == 0)
            {
                Flags = val != 0 ? (RTSTraceFlags)RuntimeTracing.NoSubevent : 0;
                Flags &= (RTSTraceFlags)(~0x300);
                return;
            }
            // For example, EXTERNAL at index 6 maps to 1 << 5.
            RTSTraceFlags flag = (RTSTraceFlags)(1 << (bit - 1));
            if (val != 0)
            {
                Flags |= flag;
            }
            else
            {
                Flags &= ~flag;
            }
        }

        /// <summary>
        /// Casts the RTS event to its number and hands everything to the base WriteEvent.
        /// </summary>
        internal void WriteEvent(RTSTraceEvents rtsevent, int subevent, CTFTraceLevel level, params object[] args)
        {
            base.WriteEvent((int)rtsevent, subevent, level, args);
        }

        /// <summary>
        /// Sends forced Info events about a program, using the runUnitInfo given rather than the
        /// run unit's own. programInfo is a Type for entry and exit and a SaveArea for load and
        /// cancel events. Only entry and exit are filtered by Flags, through SystemPrograms or
        /// Programs depending on the program's attributes.
        /// </summary>
        internal void WriteProgram(RTSTraceEvents rtsevent, object programInfo,RunUnitInfo runUnitInfo)
        {

            if (compTracer == null)
            {
                return;
            }
            TracerEvent te;
            TracerEventControl control = TracerEventControl.Forced;
            TraceLevel level = TraceLevel.Info;
            int numDescriptors = 0;

            // Three descriptors are prepared up front, two int-sized Comp5 zeros and an empty one;
            // each case fills or replaces what it needs, and numDescriptors decides how many are
            // sent.
            TraceDescriptor[] descriptors = new TraceDescriptor[3];

            Encoding currentCodePage = runUnit.CurrentCodePage;
            descriptors[0] = new TraceDescriptor(sizeof(int), TracerEventType.Comp5, new TraceReference(0));
            descriptors[1] = new TraceDescriptor(sizeof(int), TracerEventType.Comp5, new TraceReference(0));
            descriptors[2] = new TraceDescriptor();

            switch (rtsevent)
            {
                case RTSTraceEvents.ProgramEntry:
                    {
                        SaveArea sa = runUnit.GetSaveArea((Type)programInfo);
                        if (sa.classInfo.attrs.IsSystemProgram)
                        {
                            if ((Flags & RTSTraceFlags.SystemPrograms) == 0)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if ((Flags & RTSTraceFlags.Programs) == 0)
                            {
                                return;
                            }
                        }

                        // Entry sends Attrib2, Attrib1 and the class name, in that order.
                        numDescriptors = 3;
                        descriptors[0].Data = new TraceReference(sa.classInfo.attrs.Attrib2);
                        descriptors[1].Data = new TraceReference(sa.classInfo.attrs.Attrib1);
                        descriptors[2].Type = TracerEventType.Text;
                        // Use the Name instead of the FullName as we can load different Assemblies
                        // for two progID's with different cultures but we do not want CTF to
                        // generate two different programid's for each
                        String progid = sa.classInfo.programClass.Name;
                        descriptors[2].Data = new TraceReference(progid,currentCodePage);
                        descriptors[2].Length = currentCodePage.GetByteCount(progid);
                        break;
                    }
                case RTSTraceEvents.ProgramExit:
                    {
                        SaveArea sa = runUnit.GetSaveArea((Type)programInfo);
                        if (sa.classInfo.attrs.IsSystemProgram)
                        {
                            if ((Flags & RTSTraceFlags.SystemPrograms) == 0)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if ((Flags & RTSTraceFlags.Programs) == 0)
                            {
                                return;
                            }
                        }

                        // Exit sends only the name, reusing the first prepared descriptor by
                        // changing its type, data and length.
                        numDescriptors = 1;
                        descriptors[0].Type = TracerEventType.Text;
                        // Use the Name instead of the FullName as we can load different Assemblies
						// for two progID's with different cultures but we do not want CTF to
						// generate two different programid's for each
                        String progid = sa.classInfo.programClass.Name;
                        descriptors[0].Data = new TraceReference(progid,currentCodePage);
                        descriptors[0].Length = currentCodePage.GetByteCount(progid);
                        break;
                    }
                case RTSTraceEvents.ProgramLoad:
                    {
                        SaveArea sa = (SaveArea)programInfo;
                        // Load keeps the two zero descriptors and puts the full name in the third.
                        numDescriptors = 3;
                        // Use the FullName instead of the Name as we need the assemblyName to be displayed
						string progid = sa.classInfo.programClass.FullName ;
                        descriptors[2] = new TraceDescriptor(currentCodePage.GetByteCount(progid), TracerEventType.Text, new TraceReference(progid,currentCodePage));
                        break;
                    }
                case RTSTraceEvents.LogicalCancel:
                case RTSTraceEvents.PhysicalCancel:
                case RTSTraceEvents.Uncancel:
                    {
                        SaveArea sa = (SaveArea)programInfo;
                        // The three cancel events send the short class name after the same two
                        // zeros and are not filtered by Flags.
                        numDescriptors = 3;
                        String progid = sa.classInfo.programClass.Name;
                        descriptors[2] = new TraceDescriptor(currentCodePage.GetByteCount(progid), TracerEventType.Text, new TraceReference(progid,currentCodePage));
                        break;
                    }
                case RTSTraceEvents.ProgramLink:
                    {
                        // A link event, like any event without a case, is sent with no
                        // descriptors.
                        break;
                    }
            }

            te = new TracerEvent(control, level, numDescriptors, (int)rtsevent, compTracer.Id, descriptors, runUnitInfo);
            compTracer.Output(te);
        }

        /// <summary>
        /// Sends a forced Error event with the error number as a signed 4-byte value, plus the
        /// message as text when one is given, so the descriptor count is 1 or 2.
        /// </summary>
        internal void WriteError(int error, String message)
        {
            if (compTracer == null)
            {
                return;
            }
            TracerEventControl control = TracerEventControl.Forced;
            TraceLevel level = TraceLevel.Error;
            int id = (int)RTSTraceEvents.RTSError;
            TracerEvent te;
            TraceDescriptor[] descriptors;
            int numDescriptors = message == null ? 1 : 2;
            descriptors = new TraceDescriptor[numDescriptors];
            descriptors[0] = new TraceDescriptor(sizeof(int), TracerEventType.SignedC5, new TraceReference(error));
            if (message != null)
            {
                Encoding currentCodePage = runUnit.CurrentCodePage;
                descriptors[1] = new TraceDescriptor(currentCodePage.GetByteCount(message), TracerEventType.Text, new TraceReference(message,currentCodePage));
            }
            te = new TracerEvent(control, level, numDescriptors, id, compTracer.Id, descriptors, runUnit.RuInfo);
            compTracer.Output(te);
        }

        /// <summary>
        /// API entry and exit are Info events whose subevent is the API number, sent through
        /// WriteEvent with its descriptor rules.
        /// </summary>
        internal void APIEntry(APIEvents APIevent, params object[] args)
        {
            WriteEvent(RTSTraceEvents.APIEntry, (int)APIevent, CTFTraceLevel.Info, args);
        }

        internal void APIExit(APIEvents APIevent, params object[] args)
        {
            WriteEvent(RTSTraceEvents.APIExit, (int)APIevent, CTFTraceLevel.Info, args);
        }

        /// <summary>
        /// Removes the registered callback and clears the tracer, callback and run unit, so later
        /// writes return early and a second call does nothing. The consolidated tracer is told of
        /// stop run only when atStopRun is true.
        /// </summary>
        internal void DeInit(bool atStopRun)
        {
            if (compTracer == null)
            {
                return;
            }
            compTracer.RemoveNotification(callback);
            if (atStopRun)
            {
                CTFtracer.onStopRun();
            }
            this.callback = null;
            this.compTracer = null;
            this.runUnit = null;
        }

    }

    /// <summary>
    /// Finds, once, the constructor that ComponentTracer uses to create a consolidated tracer;
    /// constructorInfo stays null if any step fails.
    /// </summary>
    class DynamicCTF
    {
        private static readonly Assembly tracingAssembly;
        private static readonly ConstructorInfo ciTracer = null;

        static DynamicCTF()
        {
            // The version is the text after '=' in the second comma-separated part of this runtime
            // assembly's full name, its Version field, so the tracing assembly is loaded at the
            // same version. Without a Version field it stays empty.
            string fullName = typeof(RuntimePlatform).Assembly.FullName;
            string version = string.Empty;
            // When hosted in SQL Server, this returns before any assembly is loaded and tracing
            // stays off.
            if (HostedGlobal.IsSQLServer)
            {
                return;
            }
            if (fullName.Contains("Version="))
            {
                string[] fullNames = fullName.Split(',');
                version = fullNames[1].Substring(1 + fullNames[1].IndexOf('='));
            }
            try
            {
                // If loading fails for any reason, the constructor stays null.
                tracingAssembly = Assembly.Load("QuabeVex.COBOL.Tracing,Version=" + version + ",Culture=neutral,PublicKeyToken=null");
            }
            catch (Exception)
            {
                return;
            }
            
            try
            {
                // A missing type makes GetType return null, and the exception GetConstructor then
                // raises is caught, again leaving the constructor null.
                ciTracer = tracingAssembly.GetType("QuabeVex.COBOL.Tracing.ConsolidatedTracing").GetConstructor(new Type[] {  });
            }
            catch (Exception)
            {
           
            }
        }
        internal static ConstructorInfo constructorInfo { get
        {
            return ciTracer;
        }
        }
       
    }
    
    
}
