/*
 * Exposes the CBL_CTF_* callable entry points that COBOL programs use to drive the run unit's
 * consolidated tracing: reading and setting component and emitter properties, attaching emitters
 * to components, setting and querying trace levels, emitting trace events, and installing change
 * notifications. Most entry points fetch the current run unit and then resolve a tracer through
 * GetTracer, or an emitter by name, from runUnit.RtsTrace. They decode COBOL parameters whose
 * strings are null-terminated or space-padded depending on flag bits. Failures come back as
 * CTFReturnCode values cast to int rather than as exceptions. CBL_CTF_TRACER_GET hands out the
 * tracer Id that later calls can pass as a numeric component handle. CBL_CTF_TRACER_NOTIFY records
 * installed notifications in the calling program's save area so that RemoveCallbacks can later
 * detach them from their tracers.
 */
namespace QuabeVex.COBOL.Runtime
{
    using System;
    using System.Collections.Generic;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;
    using QuabeVex.COBOL.Tracing;

    #region Run-time system
    /// <summary>
    /// Marked not CLS-compliant because its public entry points take uint parameters. Every entry
    /// point is static and keeps no state of its own, so all tracer, emitter and notification state
    /// lives in the current run unit's RtsTrace and in program save areas.
    /// </summary>
    [CLSCompliant(false)]
    [QuabeVex.COBOL.Info.Callable]
    public class ConsolidatedTracingFacility
    {
        // internal CTF return codes corresponding to external IBM return codes.
        private const int EMITTER_DEINIT_SUCCESS = 0;
        /// <summary>
        /// CBL_CTF_EMITTER returns EMITTER_INIT_FAIL directly as its result, so callers see -1
        /// there, not a CTFReturnCode.
        /// </summary>
        private const int EMITTER_DEINIT_FAIL = -1;
        private const int EMITTER_INIT_SUCCESS = 0;
        private const int EMITTER_INIT_FAIL = -1;
        private const int EMITTER_OUTPUT_SUCCESS = 0;
        private const int EMITTER_OUTPUT_FAIL = -1;
        #region Flag bits
        /// <summary>
        /// Several flag bits share values, for example 0x00000001 means program-name
        /// null-terminated, destination remove or integer property value, depending on which entry
        /// point reads Flags. Each bit must therefore be read only in the context of the routine
        /// that receives it.
        /// </summary>
        private const int CTF_FLAG_PROG_NAME_NULL_TERM = 0x00000001;
        /// <summary>
        /// Zero, so "add" is simply the absence of CTF_FLAG_DEST_REMOVE; CBL_CTF_DEST never tests
        /// it directly.
        /// </summary>
        private const int CTF_FLAG_DEST_ADD = 0x00000000;
        private const int CTF_FLAG_DEST_REMOVE = 0x00000001;
        private const int CTF_FLAG_DEST_NOINHERIT = 0x00000002;
        private const int CTF_FLAG_PROP_INT_VALUE = 0x00000001;
        private const int CTF_FLAG_PROP_NULL_TERM = 0x00000002;
        /// <summary>
        /// The force and array bits sit in the 0x1000 and 0x2000 range, so they do not collide with
        /// the low property and destination bits above within CBL_CTF_TRACE.
        /// </summary>
        private const int CTF_FLAG_TRACE_OUTPUT_FORCE = 0x00001000;
        private const int CTF_FLAG_TRACE_ARRAY_DATA = 0x00002000;
        private const int CTF_FLAG_EMITTER_NAME_NULL_TERM = 0x10000000;
        private const int CTF_FLAG_PROP_NAME_NULL_TERM = 0x20000000;
        private const int CTF_FLAG_COMP_NAME_NULL_TERM = 0x40000000;
        /// <summary>
        /// Declared uint because 0x80000000 is outside the positive int range. GetTracer tests it
        /// to choose lookup by component name rather than by numeric handle.
        /// </summary>
        private const uint CTF_FLAG_COMPID_STRING = 0x80000000;
        #endregion
        /// <summary>
        /// Status values returned, cast to int, by the callable entry points. Zero means success,
        /// -1 is a generic failure, and positive values name the specific reason.
        /// </summary>
        public enum CTFReturnCode
        {
            Failure = -1,
            Success = 0,
            InvalidTraceHandle = 1,
            InvalidTraceLevel = 2,
            NotTraceEnabled = 3,
            NotTracingLevel = 4,
            NotEnoughMemory = 5,
            OutputError = 6,
            PropertyNotFound = 7,
            BufferTooSmall = 8,
            ValueNotInteger = 9,
            EmitterNotFound = 10,
            InvalidEventHandle = 11,
            ZeroLengthData = 12,
            InvalidPropertyName = 13,
            InvalidComponentName = 14,
            InvalidEmitterName = 15,
            InvalidProgramName = 16,
        };

        #region Trace events enum
        private const int TRACE_EVENT_VERSION = 0;
        private const int TRACE_EVENT_FLAGS_NONE = 0;

        /// <summary>
        /// Forced and ArrayData are distinct single bits, so both can be combined in one value.
        /// </summary>
        [Flags]
        private enum TraceEventFlags
        {
            None = 0,
            Forced = 1,
            ArrayData = 2
        };

        /// <summary>
        /// Numbered 0 to 5. CBL_CTF_TRACE reads the type word of each descriptor from the caller's
        /// types array as a 4-byte comp-5 value.
        /// </summary>
        private enum TraceEventType
        {
            Binary = 0,
            Text = 1,
            Address = 2,
            Comp5 = 3,
            CompX = 4,
            UTF8 = 5
        };
        #endregion Trace events enum

        #region Tracer events enum
        private const int TRACER_EVENT_VERSION = 0;
        /// <summary>
        /// The packed date word holds the day in bits 0-4, the month in bits 5-8 and the year in
        /// bits 9-24. For example, month 3 shifted left by 5 gives 0x60, which fits inside the
        /// 0x01E0 month mask.
        /// </summary>
        private const int TRACER_EVENT_DATE_YEAR_MASK = 0x01FFFE00;
        private const int TRACER_EVENT_DATE_MONTH_MASK = 0x01E0;
        private const int TRACER_EVENT_DATE_DAY_MASK = 0x001F;
        private const int TRACER_EVENT_DATE_YEAR_SHIFT = 9;
        private const int TRACER_EVENT_DATE_MONTH_SHIFT = 5;
        private const int TRACER_EVENT_DATE_DAY_SHIFT = 0;

        /// <summary>
        /// The packed time word holds milliseconds in bits 0-9 (0 to 1023), seconds in bits 10-15,
        /// minutes in bits 16-21 and hours in bits 22-26. Each mask equals the field's width mask
        /// shifted by its matching SHIFT constant.
        /// </summary>
        private const int TRACER_EVENT_TIME_MSECS_MASK = 0x03FF;
        private const int TRACER_EVENT_TIME_SECS_MASK = 0x3F << 10;
        private const int TRACER_EVENT_TIME_MINS_MASK = 0x3F << 16;
        private const int TRACER_EVENT_TIME_HOURS_MASK = 0x1F << 22;
        private const int TRACER_EVENT_TIME_MSECS_SHIFT = 0;
        private const int TRACER_EVENT_TIME_SECS_SHIFT = 10;
        private const int TRACER_EVENT_TIME_MINS_SHIFT = 16;
        private const int TRACER_EVENT_TIME_HOURS_SHIFT = 22;


        /// <summary>
        /// Uses the same 0 to 5 numbering as TraceEventType.
        /// </summary>
        [Flags]
        private enum TracerEventDataType
        {
            Binary = 0,
            String = 1,
            Pointer = 2,
            Comp5 = 3,
            CompX = 4,
            UTF8 = 5
        };
        #endregion Tracer events enum

        #region Tracer notif install structure
        private const int NOTIF_INSTALL_VERSION = 0;

        /// <summary>
        /// Notification kinds that distinguish a property change from a level change.
        /// </summary>
        private const int TRACER_NOTIF_TYPE_PROP_CHANGE = 0;
        private const int TRACER_NOTIF_TYPE_LEVEL_CHANGE = 1;
        #endregion

        #region Tracer property change structure
        private const int PROP_CHANGE_VERSION = 0;

        private const int PROP_CHANGE_FLAGS_NONE = 0;
        private const int PROP_CHANGE_FLAGS_VAL_INTEGER = 1;
        #endregion

        #region Tracer level change structure
        /// <summary>
        /// Values CBL_CTF_TRACER_NOTIFY accepts in InstallFunction. Any other value makes it return
        /// Failure.
        /// </summary>
        private const int TRACER_NOTIFY_FUNC_INSTALL = 0;
        private const int TRACER_NOTIFY_FUNC_UNINSTALL = 1;
        #endregion

        /// <summary>
        /// Resolves the tracer for a component. When CTF_FLAG_COMPID_STRING is set, ComponentId is
        /// read as a name, either null-terminated or space-padded according to
        /// CTF_FLAG_COMP_NAME_NULL_TERM. Otherwise it is read as a 4-byte comp-5 handle, and a null
        /// reference stands for handle 0. Lookup exceptions propagate to the caller, and a null
        /// result is left for the caller to report.
        /// </summary>
        private static ITracer GetTracer(uint Flags, Reference ComponentId, RunUnit runUnit)
        {
            ITracer tracer;
            if ((Flags & CTF_FLAG_COMPID_STRING) != 0)
            {
                String name;
                if ((Flags & CTF_FLAG_COMP_NAME_NULL_TERM) != 0)
                {
                    name = ComponentId.GetNullString(runUnit);
                }
                else
                {
                    name = ComponentId.GetSpaceyString(runUnit);
                }
                tracer = runUnit.RtsTrace.GetITracer(name);
            }
            else
            {
                // A null ComponentId is checked before Get4Comp5 is called, so it never has to be
                // read, and handle 0 is used in its place.
                if (ComponentId.IsNull)
                {
                    tracer = runUnit.RtsTrace.GetITracer(0);
                }
                else
                {
                    tracer = runUnit.RtsTrace.GetITracer((int)ComponentId.Get4Comp5());
                }
            }
            return tracer;
        }

        /// <summary>
        /// Maps the TraceException subclasses thrown by tracer lookup onto return codes. A bad
        /// handle gives InvalidTraceHandle, a bad name gives InvalidComponentName, and any other
        /// subclass gives the generic Failure.
        /// </summary>
        private static int ConvertTraceExceptionToStatus(TraceException e)
        {
            if (e is TraceHandleException)
            {
                return (int)CTFReturnCode.InvalidTraceHandle;
            }
            if (e is TraceNameException)
            {
                return (int)CTFReturnCode.InvalidComponentName;
            }
            return (int)CTFReturnCode.Failure;
        }

        /// <summary>
        /// Reads a component (tracer) property into the caller's buffer, either as a 4-byte comp-5
        /// integer or as text in the current code page. For text, PropertyLen is an in/out
        /// parameter: on BufferTooSmall it receives the required byte count, so the caller can
        /// retry with a larger buffer.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_COMP_PROPERTY_GET(uint Flags, Reference ComponentId, Reference PropertyName, Reference PropertyLen, Reference PropertyValue)
        {
            ITracer tracer;
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            try
            {
                tracer = GetTracer(Flags, ComponentId, runUnit);
                if (tracer == null)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
            }
            catch (TraceException e)
            {
                return ConvertTraceExceptionToStatus(e);
            }
            string name;
            if ((Flags & CTF_FLAG_PROP_NAME_NULL_TERM) != 0)
            {
                name = PropertyName.GetNullString(runUnit);
            }
            else
            {
                name = PropertyName.GetSpaceyString(runUnit);
            }
            // The string form is fetched even when an integer is requested. A missing property
            // therefore always reports PropertyNotFound before any ValueNotInteger check.
            string value;
            if (!tracer.GetStringProperty(name, out value))
            {
                return (int)CTFReturnCode.PropertyNotFound;
            }
            if ((Flags & CTF_FLAG_PROP_INT_VALUE) != 0)
            {
                int intValue;
                if (!tracer.GetIntegerProperty(name, out intValue))
                {
                    return (int)CTFReturnCode.ValueNotInteger;
                }
                PropertyValue.Put4Comp5((uint)intValue);
            }
            else
            {
                // The length is measured in encoded bytes of the run unit's code page, not in
                // characters. For example, "ABC" in a single-byte code page is 3. If PropertyLen
                // holds 2, it is overwritten with 3 and the call returns 8 (BufferTooSmall).
                int actualLen = runUnit.CurrentCodePage.GetByteCount(value);
                if (actualLen > PropertyLen.Get4Comp5())
                {
                    PropertyLen.Put4Comp5((uint)actualLen);
                    return (int)CTFReturnCode.BufferTooSmall;
                }
                PropertyValue.PutString(value, runUnit);
                if ((Flags & CTF_FLAG_PROP_NULL_TERM) != 0)
                {
                    // The terminator goes at offset actualLen, directly after the encoded text: a
                    // zero byte when the null-terminated flag is set, otherwise a space (0x20).
                    PropertyValue[actualLen] = 0x00;
                }
                else
                {
                    PropertyValue[actualLen] = 0x20;
                }
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// Sets a component property from the caller's data. With CTF_FLAG_PROP_INT_VALUE the value
        /// is a 4-byte comp-5 integer reinterpreted as signed int; otherwise it is text decoded as
        /// null-terminated or space-padded. No error from SetProperty is translated here.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_COMP_PROPERTY_SET(uint Flags, Reference ComponentId, Reference PropertyName, Reference PropertyValue)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            ITracer tracer;
            try
            {
                tracer = GetTracer(Flags, ComponentId, runUnit);
                if (tracer == null)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
            }
            catch (TraceException e)
            {
                return ConvertTraceExceptionToStatus(e);
            }
            string name;
            if ((Flags & CTF_FLAG_PROP_NAME_NULL_TERM) != 0)
            {
                name = PropertyName.GetNullString(runUnit);
            }
            else
            {
                name = PropertyName.GetSpaceyString(runUnit);
            }
            if ((Flags & CTF_FLAG_PROP_INT_VALUE) != 0)
            {
                uint value = PropertyValue.Get4Comp5();
                tracer.SetProperty(name, (int)value);
            }
            else
            {
                string value;
                if ((Flags & CTF_FLAG_PROP_NULL_TERM) != 0)
                {
                    value = PropertyValue.GetNullString(runUnit);
                }
                else
                {
                    value = PropertyValue.GetSpaceyString(runUnit);
                }
                tracer.SetProperty(name, value);
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// Adds or removes an emitter as an output destination of a component's tracer. A name that
        /// matches no emitter gives EmitterNotFound, and the tracer is left unchanged.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_DEST(uint Flags, Reference ComponentId, Reference EmitterName)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            ITracer tracer;
            try
            {
                tracer = GetTracer(Flags, ComponentId, runUnit);
                if (tracer == null)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
            }
            catch (TraceException e)
            {
                return ConvertTraceExceptionToStatus(e);
            }
            string name;
            if ((Flags & CTF_FLAG_EMITTER_NAME_NULL_TERM) != 0)
            {
                name = EmitterName.GetNullString(runUnit);
            }
            else
            {
                name = EmitterName.GetSpaceyString(runUnit);
            }
            IEmitter emitter = runUnit.RtsTrace.GetIEmitter(name);
            if (emitter == null)
            {
                return (int)CTFReturnCode.EmitterNotFound;
            }
            if ((Flags & CTF_FLAG_DEST_REMOVE) != 0)
            {
                tracer.RemoveDestination(emitter);
            }
            else
            {
                // On every add, the InheritDestinations bit is rewritten: cleared when
                // CTF_FLAG_DEST_NOINHERIT is set, set otherwise. An add without that flag
                // therefore re-enables inheritance turned off by an earlier call. Remove leaves
                // the bit untouched.
                if ((Flags & CTF_FLAG_DEST_NOINHERIT) != 0)
                {
                    tracer.Flags &= ~TraceControl.InheritDestinations;
                }
                else
                {
                    tracer.Flags |= TraceControl.InheritDestinations;
                }
                tracer.AddDestination(emitter);
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// This routine has no function in this Run-time System and 
        /// exists solely for compatibility with other run-times.
        /// Parameters:
        /// Flags - CTF_FLAG_PROG_NAME_NULL_TERM - the program name is a null terminated string.
        /// EmitterName - a string containting the name of the custom emitter being defined.
        /// ProgramName - a string containing the name of the program that defines the custom emitter.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_EMITTER(uint Flags, Reference EmitterName, Reference ProgramName)
        {
            // Returns the emitter-init failure constant (-1) without reading any parameter.
            return EMITTER_INIT_FAIL;
        }

        /// <summary>
        /// Reads an emitter property, mirroring CBL_CTF_COMP_PROPERTY_GET but with exception-based
        /// lookups. An unknown emitter gives InvalidEmitterName (not EmitterNotFound as in
        /// CBL_CTF_DEST), and a TraceNameException from the property read gives PropertyNotFound.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_EMITTER_PROPERTY_GET(uint Flags, Reference EmitterName, Reference PropertyName, Reference PropertyValueLength, Reference PropertyValue)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            string name;
            if ((Flags & CTF_FLAG_EMITTER_NAME_NULL_TERM) != 0)
            {
                name = EmitterName.GetNullString(runUnit);
            }
            else
            {
                name = EmitterName.GetSpaceyString(runUnit);
            }
            IEmitter emitter = runUnit.RtsTrace.GetIEmitter(name);
            if (emitter == null)
            {
                return (int)CTFReturnCode.InvalidEmitterName;
            }
            string propName;
            if ((Flags & CTF_FLAG_PROP_NAME_NULL_TERM) != 0)
            {
                propName = PropertyName.GetNullString(runUnit);
            }
            else
            {
                propName = PropertyName.GetSpaceyString(runUnit);
            }
            // The string fetch runs for both text and integer requests, so an absent property is
            // reported the same way in either mode.
            string value;
            try
            {
                value = emitter.GetStringProperty(propName);
            }
            catch (TraceNameException)
            {
                return (int)CTFReturnCode.PropertyNotFound;
            }
            if ((Flags & CTF_FLAG_PROP_INT_VALUE) == 0)
            {
                // PropertyValueLength is in/out here as well: it receives the encoded byte count
                // when the buffer is reported too small, and the terminator byte is then written
                // at offset actualLen.
                int actualLen = runUnit.CurrentCodePage.GetByteCount(value);
                if (actualLen > PropertyValueLength.Get4Comp5())
                {
                    PropertyValueLength.Put4Comp5((uint)actualLen);
                    return (int)CTFReturnCode.BufferTooSmall;
                }
                PropertyValue.PutString(value, runUnit);
                if ((Flags & CTF_FLAG_PROP_NULL_TERM) != 0)
                {
                    PropertyValue[actualLen] = 0x00;
                }
                else
                {
                    PropertyValue[actualLen] = 0x20;
                }
            }
            else
            {
                // A TraceFormatException from the integer conversion becomes ValueNotInteger. No
                // value is written in that case.
                try
                {
                    PropertyValue.Put4Comp5((uint)emitter.GetIntegerProperty(propName));
                }
                catch (TraceFormatException)
                {
                    return (int)CTFReturnCode.ValueNotInteger;
                }
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// Sets an emitter property as an integer or as text, following the same flag rules as
        /// CBL_CTF_COMP_PROPERTY_SET. A TracePropertyException thrown by the emitter becomes
        /// InvalidPropertyName in both modes.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_EMITTER_PROPERTY_SET(uint Flags, Reference EmitterName, Reference PropertyName, Reference PropertyValue)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            string name;
            if ((Flags & CTF_FLAG_EMITTER_NAME_NULL_TERM) != 0)
            {
                name = EmitterName.GetNullString(runUnit);
            }
            else
            {
                name = EmitterName.GetSpaceyString(runUnit);
            }
            IEmitter emitter = runUnit.RtsTrace.GetIEmitter(name);
            if (emitter == null)
            {
                return (int)CTFReturnCode.InvalidEmitterName;
            }
            string propName;
            if ((Flags & CTF_FLAG_PROP_NAME_NULL_TERM) != 0)
            {
                propName = PropertyName.GetNullString(runUnit);
            }
            else
            {
                propName = PropertyName.GetSpaceyString(runUnit);
            }
            if ((Flags & CTF_FLAG_PROP_INT_VALUE) != 0)
            {
                uint value = PropertyValue.Get4Comp5();
                try
                {
                    emitter.SetProperty(propName, (int)value);
                }
                catch (TracePropertyException)
                {
                    return (int)CTFReturnCode.InvalidPropertyName;
                }
            }
            else
            {
                string value;
                if ((Flags & CTF_FLAG_PROP_NULL_TERM) != 0)
                {
                    value = PropertyValue.GetNullString(runUnit);
                }
                else
                {
                    value = PropertyValue.GetSpaceyString(runUnit);
                }
                try
                {
                    emitter.SetProperty(propName, value);
                }
                catch (TracePropertyException)
                {
                    return (int)CTFReturnCode.InvalidPropertyName;
                }

            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// This entry is deprecated and exists to allow COBOL programs that test
        /// if a component is enabled to compile. The reason for deprecation is
        /// that in the face of an external trace controller, it is not possible
        /// to determine if tracing is really off for a component. For example, if
        /// a controller has disabled tracing for a component and later enables it,
        /// there is no way for this routine to recognize the change and the same
        /// value will always be returned.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        [Obsolete("Do not use", false)]
        public static int CBL_CTF_ENABLE(uint Flags, Reference ComponentId)
        {
            // Always returns Failure without reading Flags or ComponentId.
            return (int)CTFReturnCode.Failure;
        }

        /// <summary>
        /// Sets a tracer's level. Levels from 0 through TraceLevel.Verbose are accepted, and so is
        /// the all-ones value 0xffffffff, which is passed through the cast unchanged.
        /// CBL_CTF_TRACER_LEVEL_GET reports TraceLevel.None using that same all-ones value. Any
        /// other level gives InvalidTraceLevel, and the tracer is left unchanged.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_LEVEL(uint Flags, uint Level, Reference ComponentId)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            ITracer tracer;
            try
            {
                tracer = GetTracer(Flags, ComponentId, runUnit);
                if (tracer == null)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
            }
            catch (TraceException e)
            {
                return ConvertTraceExceptionToStatus(e);
            }
            if (Level <= (uint)TraceLevel.Verbose || Level == 0xffffffff)
            {
                tracer.Level = (TraceLevel)Level;
            }
            else
            {
                return (int)CTFReturnCode.InvalidTraceLevel;
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// Builds a TracerEvent from a caller-supplied trace event record and outputs it through
        /// the component's tracer. The record holds a version word at offset 0 that must be 0, the
        /// program id at 8, the level at 12, the descriptor count at 16, and then three pointers
        /// starting at 20: the lengths array, the types array and the addresses array. Each pointer
        /// is the program's pointer size wide.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_TRACE(uint Flags, Reference ComponentId, Reference TraceEventRecord)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            ITracer tracer;
            try
            {
                tracer = GetTracer(Flags, ComponentId, runUnit);
                if (tracer == null)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
            }
            catch (TraceException e)
            {
                return ConvertTraceExceptionToStatus(e);
            }
            // Version number
            if (TraceEventRecord.Get4Comp5() != 0)
            {
                // A nonzero version word rejects the record before any other field is read.
                return (int)CTFReturnCode.Failure;
            }
            // Only the low 3 bits of the level word are kept, giving 0 to 7. Values outside the
            // five named levels fall to the default case and return InvalidTraceLevel.
            CTFTraceLevel traceLevel =
                (CTFTraceLevel)(TraceEventRecord.Get4Comp5(12) & 0x07);

            switch (traceLevel)
            {
                case CTFTraceLevel.CriticalError:
                case CTFTraceLevel.Error:
                case CTFTraceLevel.Warning:
                case CTFTraceLevel.Information:
                case CTFTraceLevel.Verbose:
                    TracerEventControl controls = TracerEventControl.None;

                    if ((Flags & CTF_FLAG_TRACE_OUTPUT_FORCE) != 0)
                    {
                        controls |= TracerEventControl.Forced;
                    }
                    int programId = (int)TraceEventRecord.Get4Comp5(8);
                    int numDescriptors = (int)TraceEventRecord.Get4Comp5(16);
                    // The pointer size of the calling program decides where the pointer fields
                    // sit. With 4-byte pointers the three pointers sit at 20, 24 and 28; with
                    // 8-byte pointers they sit at 20, 28 and 36, and the event is also flagged
                    // Is64Bit.
                    int programPointerLength = runUnit.GetCurrentProgramPointerSize;
                    if (programPointerLength == 8)
                    {
                        controls |= TracerEventControl.Is64Bit;
                    }
                    int descriptorLengthsOffset = 20;
                    int descriptorTypesOffset = descriptorLengthsOffset + programPointerLength;
                    int descriptorAddressesOffset = descriptorTypesOffset + programPointerLength;
                    Reference descriptorLengthsRef = TraceEventRecord.GetPointer(descriptorLengthsOffset, runUnit);
                    Reference descriptorTypesRef = TraceEventRecord.GetPointer(descriptorTypesOffset, runUnit);
                    Reference descriptorAddressesRef = TraceEventRecord.GetPointer(descriptorAddressesOffset, runUnit);
                    BaseTraceDescriptor[] descriptors;
                    // In array mode exactly one descriptor is built from the first type and length
                    // entries. The addresses pointer itself is used as the start of the data,
                    // rather than being dereferenced as an array of addresses.
                    if ((Flags & CTF_FLAG_TRACE_ARRAY_DATA) != 0)
                    {
                        controls |= TracerEventControl.Array;
                        descriptors = new TraceDescriptor[1];
                        TracerEventType type = (TracerEventType)descriptorTypesRef.Get4Comp5();
                        TraceDescriptor entry = new TraceDescriptor();
                        entry.Type = type;
                        if (type == TracerEventType.Pointer)
                        {
                            // A pointer-typed entry takes its length from the program pointer
                            // size, ignoring the lengths array.
                            entry.Length = programPointerLength;
                            entry.Data = new TraceReference(descriptorAddressesRef.Bytes, descriptorAddressesRef.Index);
                        }
                        else
                        {
                            entry.Length = (int)descriptorLengthsRef.Get4Comp5();
                            if (type == TracerEventType.Text)
                            {
                                // Text data carries the run unit's code page, so it can later be
                                // decoded in the program's encoding; other types are passed as raw
                                // bytes.
                                entry.Data = new TraceReference(descriptorAddressesRef.Bytes, descriptorAddressesRef.Index, runUnit.CurrentCodePage);
                            }
                            else
                            {
                                entry.Data = new TraceReference(descriptorAddressesRef.Bytes, descriptorAddressesRef.Index);
                            }
                        }
                        descriptors[0] = entry;
                    }
                    else
                    {
                        // In list mode there is one descriptor per count entry. Each address slot
                        // is itself dereferenced to reach its data, and the two offset variables
                        // are reused here as cursors into the types/lengths arrays and the
                        // addresses array.
                        descriptors = new BaseTraceDescriptor[numDescriptors];
                        descriptorAddressesOffset = 0;
                        descriptorTypesOffset = 0;

                        for (int i = 0; i < numDescriptors; i++)
                        {
                            TracerEventType type = (TracerEventType)descriptorTypesRef.Get4Comp5(descriptorTypesOffset);
                            Reference descriptorAddressRef = descriptorAddressesRef.GetPointer(descriptorAddressesOffset, runUnit);
                            if (type == TracerEventType.Pointer)
                            {
                                // For pointer-typed entries the pointer value is read as a 64-bit
                                // number and wrapped, together with the program pointer size,
                                // instead of referencing the bytes it points to.
                                TracePointer ptr = new TracePointer((IntPtr)descriptorAddressRef.Value64(runUnit), programPointerLength);

                                descriptors[i] = new TracePointerDescriptor(programPointerLength, TracerEventType.Pointer, ptr);
                            }
                            else
                            {
                                TraceDescriptor entry = new TraceDescriptor();
                                entry.Type = type;
                                // Lengths are 4-byte entries like types, so they are read at the
                                // same offset as types. With 8-byte pointers, entry 2 reads its
                                // length and its type at 8.
                                entry.Length = (int)descriptorLengthsRef.Get4Comp5(descriptorTypesOffset);
                                if (type == TracerEventType.Text)
                                {
                                    entry.Data = new TraceReference(descriptorAddressRef.Bytes, descriptorAddressRef.Index, runUnit.CurrentCodePage);
                                }
                                else
                                {
                                    entry.Data = new TraceReference(descriptorAddressRef.Bytes, descriptorAddressRef.Index);
                                }
                                descriptors[i] = entry;
                            }
                            // Address slots advance by the pointer size, while type and length
                            // slots advance by 4. With 8-byte pointers, entry 2 therefore reads
                            // its address slot at 16 and its type slot at 8.
                            descriptorAddressesOffset += programPointerLength;
                            descriptorTypesOffset += 4;
                        }
                    }
                    // The count from the record is passed as numDescriptors in both modes, even
                    // though array mode builds a single-element descriptors array.
                    TracerEvent te = new TracerEvent(controls, (TraceLevel)traceLevel, numDescriptors, programId, tracer.Id, descriptors, runUnit.RuInfo);
                    tracer.Output(te);
                    break;
                default:
                    return (int)CTFReturnCode.InvalidTraceLevel;
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// Reports a tracer's current level as a 4-byte comp-5 value. TraceLevel.None is written as
        /// 0xffffffff, and any other level as its numeric value.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_TRACER_LEVEL_GET(uint Flags,
                                    Reference ComponentId,
                                    Reference TraceLevelRef)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            ITracer tracer;
            try
            {
                tracer = GetTracer(Flags, ComponentId, runUnit);
                if (tracer == null)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
            }
            catch (TraceException e)
            {
                return ConvertTraceExceptionToStatus(e);
            }
            if (tracer.Level == TraceLevel.None)
            {
                TraceLevelRef.Put4Comp5(0xffffffff);
            }
            else
            {
                TraceLevelRef.Put4Comp5((uint)tracer.Level);
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// Looks up a tracer by component name and writes its Id to TracerHandle as a 4-byte comp-5
        /// value. That value can later be passed as ComponentId without CTF_FLAG_COMPID_STRING,
        /// which GetTracer then resolves as a handle.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_TRACER_GET(uint Flags, Reference ComponentName, Reference TracerHandle)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            String name = null;
            try
            {
                if ((Flags & CTF_FLAG_COMP_NAME_NULL_TERM) != 0)
                {
                    name = ComponentName.GetNullString(runUnit);
                }
                else
                {
                    name = ComponentName.GetSpaceyString(runUnit);
                }
            }
            catch (Exception)
            {
                return (int)CTFReturnCode.InvalidComponentName;
            }
            if (name != null)
            {
                int handle;
                try
                {
                    ITracer tracer = runUnit.RtsTrace.GetITracer(name);
                    if (tracer == null)
                    {
                        return (int)CTFReturnCode.InvalidComponentName;
                    }
                    handle = tracer.Id;
                }
                catch (TraceNameException)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
                TracerHandle.Put4Comp5((uint)handle);
                return (int)CTFReturnCode.Success;
            }
            // Reached only when reading the name produced null without throwing.
            return (int)CTFReturnCode.Failure;
        }

        /// <summary>
        /// Installs or uninstalls a notification callback on a tracer. The record must carry
        /// version 0 at offset 0, the tracer handle at offset 4, and at offset 8 a handle that is
        /// resolved to a ProcedurePointer through the run unit's X4Handles table. Both lookups
        /// happen before InstallFunction is checked, so an invalid function code is reported only
        /// when the record itself is valid.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public static int CBL_CTF_TRACER_NOTIFY(uint InstallFunction,
                                    Reference NotificationInstall)
        {
            if (NotificationInstall.Get4Comp5() != 0)
            {
                return (int)CTFReturnCode.Failure;
            }
            uint tracerHandle = NotificationInstall.Get4Comp5(4);
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            ITracer tracer;
            try
            {
                tracer = runUnit.RtsTrace.GetITracer((int)tracerHandle);
                if (tracer == null)
                {
                    return (int)CTFReturnCode.InvalidComponentName;
                }
            }
            catch (TraceHandleException)
            {
                return (int)CTFReturnCode.InvalidTraceHandle;
            }

            ProcedurePointer proc;
            try
            {
                int handle = NotificationInstall.GetHandleAsPointer(8, runUnit);
                proc = (ProcedurePointer)runUnit.X4Handles.GetObject(handle, typeof(ProcedurePointer));
            }
            catch (COBOLHandleException)
            {
                return (int)CTFReturnCode.NotEnoughMemory;
            }
            // A fresh notification is built from the handle and procedure on every call. For
            // uninstall it serves only as a lookup key.
            CTFNotification notification = new CTFNotification(tracerHandle, proc);
            SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
            if (InstallFunction == TRACER_NOTIFY_FUNC_INSTALL)
            {
                // Installed notifications are also recorded in the current program's save area
                // when one exists, so RemoveCallbacks can later detach them from their tracers
                // using the stored handle.
                tracer.AddNotification(notification);
                if (saveArea != null)
                {
                    saveArea.AddCtfTracerCallback(notification);
                }
            }
            else if (InstallFunction == TRACER_NOTIFY_FUNC_UNINSTALL)
            {
                // RemoveNotification returns the registered instance, or null when nothing
                // matched. The save area is updated only with that returned instance, so it never
                // holds a key the tracer did not have.
                notification = (CTFNotification)tracer.RemoveNotification(notification);
                if ((notification != null) && (saveArea != null))
                {
                    saveArea.RemoveCtfTracerCallback(notification);
                }
            }
            else
            {
                return (int)CTFReturnCode.Failure;
            }
            return (int)CTFReturnCode.Success;
        }

        /// <summary>
        /// Detaches each notification in the list from the tracer identified by its stored handle.
        /// The list is locked for the whole walk. Lookup or removal errors are swallowed per entry,
        /// so one stale handle does not stop the rest from being detached. The list itself is left
        /// unchanged.
        /// </summary>
        internal static void RemoveCallbacks(RunUnit runUnit, List<CTFNotification> ctfTracerCallback)
        {
            ITracer tracer;
            using (SafeThreadLock refLock = new SafeThreadLock(ctfTracerCallback))
            {
                foreach (CTFNotification notification in ctfTracerCallback)
                {
                    try
                    {
                        tracer = runUnit.RtsTrace.GetITracer((int)notification.TracerHandle);
                        if (tracer != null)
                        {
                            tracer.RemoveNotification(notification);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    #endregion
}
