/*
 * Static entry points for screen ACCEPT and DISPLAY calls, plus setters for cursor and control
 * state. Each entry point takes a lock on the class's type object, calls Control.ProgramEnter,
 * unpacks the caller's field and data references, and forwards them to a shared routine as new
 * references with fixed lengths. Control.ProgramExit then runs in a finally block. Screen-section
 * display entries pass 5 as the routine's first argument and accept entries pass 6. The setters
 * write line, column, control, partial and size values into static storage that every caller
 * shares under the same lock.
 */
namespace QuabeVex.COBOL.AcceptDisplay;

using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Settings(16387, 4356, 0)] [QuabeVex.COBOL.Info.Charset("ASCII")] public partial class AcceptDisplay : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// Cursor position, written by SetPosition (split from a combined number) or by SetLineCol
    /// (given directly); static, so one position is shared by all callers.
    /// </summary>
    private static int line;
    private static int column;
    /// <summary>
    /// Pair stored as given by SetControl.
    /// </summary>
    private static int controlFirst;
    private static int controlSecond;
    /// <summary>
    /// Pair stored as given by SetPartial.
    /// </summary>
    private static int partialFirst;
    private static int partialSecond;
    private static int workInt1;
    private static int workInt2;
    private static byte workByte1;
    private static byte workByte2;
    private static ushort workShort;

    /// <summary>
    /// Backing field for the _MF_CONTROL property; it is the only per-instance state, and no static
    /// entry point reads it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private QuabeVex.COBOL.Program.ObjectControl _MF_control;

    /// <summary>
    /// Lock object for every entry point. It holds typeof(AcceptDisplay), the same Type object that
    /// MethodImplOptions.Synchronized locks for static methods, so the setters take one monitor
    /// twice.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private static object _MF_PROG_TYPE = typeof(AcceptDisplay);

    /// <summary>
    /// Static 18-byte storage area; SetSize writes its 16-bit value at offsets 16 and 17, the last
    /// two bytes.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private static byte[] _MF_WSBLOCK = new byte[18];

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private static readonly byte[] _MF_LITBLOCK = null;

    /// <summary>
    /// Plain get/set over _MF_control with no checks; null is stored as given.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }

        set
        {
            this._MF_control = value;
        }
    }
    /// <summary>
    /// Forwards a display at a position: the field reference gets length 1, the data reference
    /// length 1000, and the caller's size is passed through unchanged.
    /// </summary>
    public static void DisplayAt(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        // Starts as default so the finally block has a value to pass even if the lock or
        // ProgramEnter throws before the assignment.
        RunUnitThread thr__01 = default;
        try
        {
            // Serializes all entry points of the class, so two threads never run the forwarded
            // routine or change the static position and control fields at the same time.
            lock (_MF_PROG_TYPE)
            {
                // Runs inside the lock, while ProgramExit runs in the finally after the lock is
                // released, so the exit call happens even when the forwarded call throws.
                thr__01 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    // Only the byte array and start index are taken from the caller's reference;
                    // the length it carried is replaced by the fixed length given to the new
                    // reference below.
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // With field.Index 10 and data.Index 0, the routine sees one byte of field
                // starting at 10 and 1000 bytes of data starting at 0, whatever lengths the
                // caller's references had.
                t(new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 1, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, size);
            }
        }
        finally
        {
            Control.ProgramExit(thr__01);
        }
    }
    /// <summary>
    /// Same pattern as DisplayAt, but the field reference is widened to 2000 bytes and the last
    /// argument is fixed at 2000.
    /// </summary>
    public static void Display(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length)
    {
        RunUnitThread thr__02 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__02 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // Field length 2000, data length 1000, and 2000 in the size position; mode and
                // length pass through unchanged.
                t(new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, 2000);
            }
        }
        finally
        {
            Control.ProgramExit(thr__02);
        }
    }
    /// <summary>
    /// Builds the same references as DisplayAt (field length 1, data length 1000) and passes the
    /// caller's size through.
    /// </summary>
    public static void AcceptAt(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__03 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__03 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // Field length 1, data length 1000, caller's size.
                t(new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 1, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, size);
            }
        }
        finally
        {
            Control.ProgramExit(thr__03);
        }
    }
    /// <summary>
    /// Builds the same references as Display: field length 2000, data length 1000, with 2000 in the
    /// last position.
    /// </summary>
    public static void Accept(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__04 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__04 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // The size parameter of this method is not used here; 2000 goes in the last
                // position.
                t(new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, 2000);
            }
        }
        finally
        {
            Control.ProgramExit(thr__04);
        }
    }
    /// <summary>
    /// Screen-section display with no size argument: both references get length 1, 5 goes first and
    /// 2000 goes last.
    /// </summary>
    public static void DisplaySS(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length)
    {
        RunUnitThread thr__05 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__05 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // With length 1 on both references, the routine sees only the first byte of each
                // region; the caller's length argument is passed separately.
                AcceptDisplaySS(5, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 1, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1, -1744830464), mode, length, 2000);
            }
        }
        finally
        {
            Control.ProgramExit(thr__05);
        }
    }
    /// <summary>
    /// Screen-section display through AcceptDisplaySSFn0 instead of AcceptDisplaySS, with 5 first,
    /// field length 2000, data length 1000 and the caller's size.
    /// </summary>
    public static void DisplaySSInc(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__06 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__06 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                AcceptDisplaySSFn0(5, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, size);
            }
        }
        finally
        {
            Control.ProgramExit(thr__06);
        }
    }
    /// <summary>
    /// Same arguments as DisplaySSInc, but routed to AcceptDisplaySS.
    /// </summary>
    public static void DisplaySSFn128(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__07 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__07 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // 5 first, field length 2000, data length 1000, caller's size.
                AcceptDisplaySS(5, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, size);
            }
        }
        finally
        {
            Control.ProgramExit(thr__07);
        }
    }
    /// <summary>
    /// Copies the caller's data into a temporary buffer behind a 32-byte leading area and passes
    /// that buffer to the routine.
    /// </summary>
    public static void DisplaySS(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__08 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__08 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // Example: length 80 gives a 112-byte buffer with bytes 0 to 31 left as zero and
                // the data at 32 to 111. A negative length below -32 makes the array allocation
                // throw.
                int bufferLength = length + 32;
                byte[] buffer; buffer = null; buffer = new byte[bufferLength];
                // Copies length bytes from dataBytes at dataIndex into buffer at offset 32; the
                // source must hold at least dataIndex + length bytes.
                Helper.MoveArray<byte>(dataBytes, dataIndex, length, buffer, 32, length);
                // The buffer reference uses the three-argument constructor, and the length passed
                // is bufferLength, which includes the 32 leading bytes. Nothing is copied back, so
                // the caller's data is only read.
                AcceptDisplaySS(5, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(buffer, 0, bufferLength), mode, bufferLength, size);
            }
        }
        finally
        {
            Control.ProgramExit(thr__08);
        }
    }
    /// <summary>
    /// Screen-section accept with 6 first, field length 2000, data length 1000, and 2000 in the
    /// size position.
    /// </summary>
    public static void AcceptSS(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length)
    {
        RunUnitThread thr__09 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__09 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                AcceptDisplaySS(6, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, 2000);
            }
        }
        finally
        {
            Control.ProgramExit(thr__09);
        }
    }
    /// <summary>
    /// Accept through a 32-byte-prefixed buffer: the same staging as the five-argument DisplaySS,
    /// plus a copy back afterwards.
    /// </summary>
    public static void AcceptSS(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__010 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__010 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                // Example: length 40 gives a 72-byte buffer with data at offsets 32 to 71.
                int bufferLength = length + 32;
                byte[] buffer; buffer = null; buffer = new byte[bufferLength];
                // Fills the data part before the call, so the routine starts from the caller's
                // current contents.
                Helper.MoveArray<byte>(dataBytes, dataIndex, length, buffer, 32, length);
                // The call reads and writes the local buffer. The data part at offset 32 is then
                // copied back into the caller's data, so any input entered reaches the caller.
                AcceptDisplaySS(6, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(buffer, 0, bufferLength), mode, bufferLength, size);
                // Only offsets 32 to 32 + length - 1 go back; for length 40, buffer bytes 32 to 71
                // land at dataIndex to dataIndex + 39, and the leading 32 bytes are discarded.
                Helper.MoveArray<byte>(buffer, 32, length, dataBytes, dataIndex, length);
            }
        }
        finally
        {
            Control.ProgramExit(thr__010);
        }
    }
    /// <summary>
    /// Accept counterpart of DisplaySSInc: 6 first, routed to AcceptDisplaySSFn0 with field length
    /// 2000, data length 1000 and the caller's size.
    /// </summary>
    public static void AcceptSSInc(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__011 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__011 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                AcceptDisplaySSFn0(6, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, size);
            }
        }
        finally
        {
            Control.ProgramExit(thr__011);
        }
    }
    /// <summary>
    /// Accept counterpart of DisplaySSFn128: 6 first, routed to AcceptDisplaySS with the same fixed
    /// lengths.
    /// </summary>
    public static void AcceptSSFn128(QuabeVex.COBOL.Program.Reference field, QuabeVex.COBOL.Program.Reference data, int mode, int length, int size)
    {
        RunUnitThread thr__012 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__012 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                byte[] fieldBytes; int fieldIndex;
                {
                    Reference @ref = field;
                    fieldBytes = @ref.Bytes;
                    fieldIndex = @ref.Index;
                }
                int dataIndex; byte[] dataBytes;
                {
                    Reference @ref0 = data;
                    dataBytes = @ref0.Bytes;
                    dataIndex = @ref0.Index;
                }
                AcceptDisplaySS(6, new QuabeVex.COBOL.Program.Reference(fieldBytes, fieldIndex, 2000, -1744830464), new QuabeVex.COBOL.Program.Reference(dataBytes, dataIndex, 1000, -1744830464), mode, length, size);
            }
        }
        finally
        {
            Control.ProgramExit(thr__012);
        }
    }
    /// <summary>
    /// Synchronized locks the Type object for this static method, and the inner lock on
    /// _MF_PROG_TYPE re-enters that same monitor; Monitor allows the owning thread to re-enter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] public static void SetPosition(int pos)
    {
        RunUnitThread thr__013 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__013 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                line = pos / 100; column = pos - line * 100;
            }
        }
        finally
        {
            Control.ProgramExit(thr__013);
        }
    }
    /// <summary>
    /// Sets both position fields directly, with no range check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] public static void SetLineCol(int lineNumber, int columnNumber)
    {
        RunUnitThread thr__014 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__014 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                // Overwrites any position set earlier by SetPosition.
                line = lineNumber;  column = columnNumber;
            }
        }
        finally
        {
            Control.ProgramExit(thr__014);
        }
    }
    /// <summary>
    /// Stores a size as a 16-bit value in the static storage area.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] public static void SetSize(int size)
    {
        RunUnitThread thr__015 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__015 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                // The cast keeps only the low 16 bits. Example: 70000 becomes 4464 (70000 -
                // 65536), and -1 becomes 65535 as an unsigned value.
                CompX.Store16bit((short)(ushort)size, _MF_WSBLOCK, 16);
            }
        }
        finally
        {
            Control.ProgramExit(thr__015);
        }
    }
    /// <summary>
    /// Goes through the same enter, lock and exit sequence as the other entry points, then returns
    /// a status.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] public static int GetStatus()
    {
        int status = default;
        RunUnitThread thr__016 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__016 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                // Always 0; no field is read. An exception from ProgramEnter propagates instead of
                // a status being returned.
                status = 0;
            }
        }
        finally
        {
            Control.ProgramExit(thr__016);
        }
        // Returned after the finally block has called ProgramExit.
        return status;
    }
    /// <summary>
    /// Stores two values in the shared static control fields, replacing any pair set earlier.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] public static void SetControl(int first, int second)
    {
        RunUnitThread thr__017 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__017 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                controlFirst = first; controlSecond = second;
            }
        }
        finally
        {
            Control.ProgramExit(thr__017);
        }
    }
    /// <summary>
    /// Stores two values in the shared static partial fields; later calls overwrite earlier ones.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] public static void SetPartial(int first, int second)
    {
        RunUnitThread thr__018 = default;
        try
        {
            lock (_MF_PROG_TYPE)
            {
                thr__018 = Control.ProgramEnter(typeof(AcceptDisplay).TypeHandle);
                partialFirst = first; partialSecond = second;
            }
        }
        finally
        {
            Control.ProgramExit(thr__018);
        }
    }
}
