/*
 * Forwards calls from COBOL-style callers to Module routines. Each public method copies its scalar
 * arguments into byte buffers, pins the byte areas it receives, and calls one Module routine with
 * those areas and a session id, unpinning them in a finally block. Areas that must stay pinned
 * after the call are registered through PinMemory in numbered slots inside _MF_OSBLOCK. The slot
 * counter is at offset 4008, and the slots are released later by odbcstop, odbcintp or odbcpnda.
 * Descriptors get their non-blank pointer fields swapped for pinned addresses, and the originals
 * are saved for RestoreDescriptorPointers.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using System.Diagnostics;
using QuabeVex.COBOL.Info;

namespace OdbcWrapper
{
    [Settings(16387, 1028, 0)]
    [Charset("ASCII")]
	public class OdbcBridge : IObjectControl
    {
        #region Fields
        /// <summary>
        /// Instance passed to Pinner.Pin and Pinner.UnPin when descriptor pointer fields are pinned
        /// and later restored. Only odbcstrt sets it: to its pgInstance, or to this when that is
        /// null. It is null until then, and it must hold the same value when a descriptor is pinned
        /// and when it is released.
        /// </summary>
        private IObjectControl currentInstance;
        /// <summary>
        /// Program instances registered by convertInst, filled from position 0 upward and never set
        /// back to null by this class. Position p holds the instance whose id is p+1, and that id
        /// is also written at _MF_OSBLOCK offset p*4.
        /// </summary>
        private IObjectControl[] tblInstance;
        /// <summary>
        /// Shared state of 27856 bytes. Offsets 0-3999 hold the 4-byte ids of tblInstance and 4000
        /// the 16-bit instance count. 4008 is the 16-bit pin slot counter and 4016 the slot whose
        /// address is a descriptor with swapped pointers. 4024 is nonzero while odbcpnda holds a
        /// descriptor in slot 1. 4032-15943 hold two saved 4-byte originals per descriptor entry
        /// (1489 entries of 8 bytes), and 15944-27855 hold the 32-bit addresses of pin slots
        /// 1-2978.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK;
        #region Constant Values
        /// <summary>
        /// Copied into 4016 and 4024 to zero them and into convertInst's result for a null
        /// instance. Offsets 6 and 7 are each compared as one byte repeated across a 4-byte pointer
        /// field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        #endregion
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        #endregion Fields
#region Predefined Methods
        [System.Runtime.CompilerServices.SpecialName()]
        internal static void _MF_DUMMY()
        {
        }
#endregion Predefined Methods
#region Methods
        
        /// <summary>
        /// Prepares per-session pin state: it resets descriptor bookkeeping when nothing is held,
        /// fixes currentInstance, restarts the slot counter, and registers startArea and SQLCA in
        /// the first free slots. Those two stay pinned after ILOASTRT returns, until a PinMemory
        /// release. Example with nothing held: startArea takes slot 1 (address at 15944) and SQLCA
        /// slot 2 (address at 15948), leaving the counter at 2 for the next pinning call.
        /// </summary>
        public virtual void odbcstrt(Reference startArea, IObjectControl pgInstance, Reference SQLCA, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
                #region Variable Definitions
            // Eight bytes of local storage passed to ILOASTRT as its second area; nothing in this
            // method reads it afterwards.
            byte[] _MF_WORKBLOCK = Control.AllocateLocalStorage(_MF_ruThread, 8);
                #endregion Variable Definitions
#region Linkage Definitions
                Reference _MF_LINK_startArea_Temp = startArea;
                byte[] _MF_LINK_startArea_Bytes = _MF_LINK_startArea_Temp.Bytes;
                int _MF_LINK_startArea_index = _MF_LINK_startArea_Temp.Index;
// Scalars are stored into byte buffers and read back for the Module call, so the call receives
// each value through its byte form; every method below repeats this round trip.
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                // The startArea temp is reused to take SQLCA apart; startArea's bytes and index
                // were already copied out above.
                _MF_LINK_startArea_Temp = SQLCA;
                byte[] _MF_LINK_SQLCA_Bytes = _MF_LINK_startArea_Temp.Bytes;
                int _MF_LINK_SQLCA_index = _MF_LINK_startArea_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
                // With no descriptor held by odbcpnda, 4016 is zeroed and the 11912-byte
                // saved-pointer area cleared, so a later release finds no old descriptor to
                // restore. While a descriptor is held, both stay as odbcpnda left them.
                if ( Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0 )
                {
                    Alphanumeric.CopyBlock(_MF_OSBLOCK, 4016, _MF_LITBLOCK, 0, 2);
                    Alphanumeric.InitBlock(_MF_OSBLOCK, 4032, (byte)0, 11912);
                }
                // A null pgInstance falls back to this bridge object for later descriptor pointer
                // pins.
                if( pgInstance != null )
                {
                    currentInstance = pgInstance;
                }
                else
                {
                    currentInstance = this;
                }
                // Slot 1 belongs to the descriptor odbcpnda holds, so while one is held the
                // counter restarts at 2 instead of 1.
                if ( Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0 )
                {
                    Comp5.Store16bit(1, _MF_OSBLOCK, 4008);
                }
                else
                {
                    Comp5.Store16bit(2, _MF_OSBLOCK, 4008);
                }
// Each registration is made at the current counter, which is then advanced by one; the counter
// ends on the last slot used.
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_startArea_Bytes, _MF_LINK_startArea_index, 4292, -1744830464));
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_SQLCA_Bytes, _MF_LINK_SQLCA_index, 136, -1744830464));
                // Each Pin in the argument list has an UnPin in the finally, so the three areas
                // are released for this call even if ILOASTRT throws. The PinMemory registrations
                // above are separate and remain.
                try
                {
                Module.ILOASTRT(
Pinner.Pin(_MF_LINK_startArea_Bytes, _MF_LINK_startArea_index, this), 
Pinner.Pin(_MF_WORKBLOCK, 0, this), 
Pinner.Pin(_MF_LINK_SQLCA_Bytes, _MF_LINK_SQLCA_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_startArea_Bytes, _MF_LINK_startArea_index, this);
                    Pinner.UnPin(_MF_WORKBLOCK, 0, this);
                    Pinner.UnPin(_MF_LINK_SQLCA_Bytes, _MF_LINK_SQLCA_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                // Paired with ProgramEnter on every exit path, including an exception thrown
                // inside the try; each public method below follows the same pattern.
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Returns a stable integer id for pgInstance, registering it on first sight: 0 for null,
        /// otherwise its 1-based position in tblInstance. Work block offset 0 is the 16-bit scan
        /// index and offset 8 the result. Example: on an empty table A becomes 1. B then scans past
        /// A, finds position 2 empty and gets 2, and a later A matches position 1 and gets 1 again.
        /// </summary>
        public virtual int convertInst(IObjectControl pgInstance)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
                #region Variable Definitions
            byte[] _MF_WORKBLOCK = Control.AllocateLocalStorage(_MF_ruThread, 16);
                #endregion Variable Definitions
                #region Procedure Division
                if( pgInstance == null )
                {
                // A null instance yields 0 from the four zero bytes at literal pool offset 2.
                Alphanumeric.CopyBlock(_MF_WORKBLOCK, 8, _MF_LITBLOCK, 2, 4);
                }
                else
                {
                    // Default result: it stays 1 if the scan finds neither pgInstance nor an empty
                    // position, which happens when all 1000 positions hold other instances.
                    Comp5.Store32bit(1, _MF_WORKBLOCK, 8);
                    if ( Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2) > 0 )
                    {
                        Comp5.Store16bit(1, _MF_WORKBLOCK, 0);
                        // The scan can stop at the first empty position because entries are only
                        // ever added in order. Setting the index to 1001 ends the loop once the
                        // increment below runs.
                        while ( Comp5.Load32bitS(_MF_WORKBLOCK, 0, 2) <= 1000 )
                        {
                            if ( tblInstance[Comp5.Load32bitS(_MF_WORKBLOCK, 0, 2) - (1)] == null )
                            {
                                // The incremented count becomes the new id, so ids match positions
                                // as long as positions fill in order.
                                Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2) + 1), _MF_OSBLOCK, 4000);
                                tblInstance[Comp5.Load32bitS(_MF_WORKBLOCK, 0, 2) - (1)] = pgInstance;
                                Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2), _MF_WORKBLOCK, 8);
                            // The id is kept at offset (position-1)*4, for example position 2 at
                            // offset 4, so a later match reads it back instead of recomputing it.
                            Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2), _MF_OSBLOCK, 0 + (((Comp5.Load32bitS(_MF_WORKBLOCK, 0, 2) - (1))) * (4)));
                                Comp5.Store16bit(1001, _MF_WORKBLOCK, 0);
                            }
                            else
                            {
                                // == on the interface type compares references, so a different
                                // object with equal contents gets its own id.
                                if ( tblInstance[Comp5.Load32bitS(_MF_WORKBLOCK, 0, 2) - (1)] ==  pgInstance )
                                {
                                Buffer.BlockCopy(_MF_OSBLOCK, 0 + (((Comp5.Load32bitS(_MF_WORKBLOCK, 0, 2) - (1))) * (4)), _MF_WORKBLOCK, 8, 4);
                                    Comp5.Store16bit(1001, _MF_WORKBLOCK, 0);
                                }
                            }
                            Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_WORKBLOCK, 0, 2) + 1), _MF_WORKBLOCK, 0);
                        }
                    }
                    else
                    {
                        // The first registration, with a count of 0, goes straight to position 1
                        // without scanning.
                        Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2) + 1), _MF_OSBLOCK, 4000);
                        tblInstance[0] = pgInstance;
                        Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2), _MF_WORKBLOCK, 8);
                        Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2), _MF_OSBLOCK, 0);
                    }
                    
                }
                #endregion Procedure Division
                // The result is read as a signed 32-bit int from work block offset 8.
                return Comp5.Load32bitS(_MF_WORKBLOCK, 8, 4);
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Passes five 16-bit values, the session id and the pinned data area to ILOXCALL. Nothing
        /// is registered with PinMemory, so data is pinned only for that call. dataLength goes
        /// through a signed 16-bit store and an unsigned read: 40000 is stored as the bit pattern
        /// of -25536 and reaches the call as 40000 again.
        /// </summary>
        public virtual void odbcxcall(Int16 functionCode, Int16 statementNumber, Int16 cursorNumber, Int16 itemCount, UInt16 dataLength, Reference data, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_functionCode_Bytes = (new byte[2]);
int _MF_LINK_functionCode_index = 0;
Comp5.Store16bit(functionCode, _MF_LINK_functionCode_Bytes, 0);
byte[] _MF_LINK_statementNumber_Bytes = (new byte[2]);
int _MF_LINK_statementNumber_index = 0;
Comp5.Store16bit(statementNumber, _MF_LINK_statementNumber_Bytes, 0);
byte[] _MF_LINK_cursorNumber_Bytes = (new byte[2]);
int _MF_LINK_cursorNumber_index = 0;
Comp5.Store16bit(cursorNumber, _MF_LINK_cursorNumber_Bytes, 0);
byte[] _MF_LINK_itemCount_Bytes = (new byte[2]);
int _MF_LINK_itemCount_index = 0;
Comp5.Store16bit(itemCount, _MF_LINK_itemCount_Bytes, 0);
byte[] _MF_LINK_dataLength_Bytes = (new byte[2]);
int _MF_LINK_dataLength_index = 0;
Comp5.Store16bit((Int16)dataLength, _MF_LINK_dataLength_Bytes, 0);
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
Reference _MF_LINK_data_Temp = data;
byte[] _MF_LINK_data_Bytes = _MF_LINK_data_Temp.Bytes;
int _MF_LINK_data_index = _MF_LINK_data_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
                try
                {
                // Arguments are read back from their byte buffers in the order ILOXCALL takes
                // them, with the data area pinned last before the session id.
                Module.ILOXCALL(
(Int16)Comp5.Load32bitS(_MF_LINK_functionCode_Bytes,
_MF_LINK_functionCode_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_statementNumber_Bytes,
_MF_LINK_statementNumber_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_cursorNumber_Bytes,
_MF_LINK_cursorNumber_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_itemCount_Bytes,
_MF_LINK_itemCount_index, 2), 
(UInt16)Comp5.Load32bitU(_MF_LINK_dataLength_Bytes,
_MF_LINK_dataLength_index, 2), 
Pinner.Pin(_MF_LINK_data_Bytes, _MF_LINK_data_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_data_Bytes, _MF_LINK_data_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Same shape as odbcxcall without the data length, calling ILOACALL; data is pinned only
        /// around that call and nothing is registered for later release.
        /// </summary>
        public virtual void odbccall(Int16 functionCode, Int16 statementNumber, Int16 cursorNumber, Int16 itemCount, Reference data, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_functionCode_Bytes = (new byte[2]);
int _MF_LINK_functionCode_index = 0;
Comp5.Store16bit(functionCode, _MF_LINK_functionCode_Bytes, 0);
byte[] _MF_LINK_statementNumber_Bytes = (new byte[2]);
int _MF_LINK_statementNumber_index = 0;
Comp5.Store16bit(statementNumber, _MF_LINK_statementNumber_Bytes, 0);
byte[] _MF_LINK_cursorNumber_Bytes = (new byte[2]);
int _MF_LINK_cursorNumber_index = 0;
Comp5.Store16bit(cursorNumber, _MF_LINK_cursorNumber_Bytes, 0);
byte[] _MF_LINK_itemCount_Bytes = (new byte[2]);
int _MF_LINK_itemCount_index = 0;
Comp5.Store16bit(itemCount, _MF_LINK_itemCount_Bytes, 0);
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
Reference _MF_LINK_data_Temp = data;
byte[] _MF_LINK_data_Bytes = _MF_LINK_data_Temp.Bytes;
int _MF_LINK_data_index = _MF_LINK_data_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
                try
                {
                Module.ILOACALL(
(Int16)Comp5.Load32bitS(_MF_LINK_functionCode_Bytes,
_MF_LINK_functionCode_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_statementNumber_Bytes,
_MF_LINK_statementNumber_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_cursorNumber_Bytes,
_MF_LINK_cursorNumber_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_itemCount_Bytes,
_MF_LINK_itemCount_index, 2), 
Pinner.Pin(_MF_LINK_data_Bytes, _MF_LINK_data_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_data_Bytes, _MF_LINK_data_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Like odbccall without an item count, calling ILOAALOC. The buffers are filled in a
        /// different order, which does not change the values passed.
        /// </summary>
        public virtual void odbcaloc(Int16 functionCode, Int16 statementNumber, Int16 cursorNumber, Reference data, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_cursorNumber_Bytes = (new byte[2]);
int _MF_LINK_cursorNumber_index = 0;
Comp5.Store16bit(cursorNumber, _MF_LINK_cursorNumber_Bytes, 0);
byte[] _MF_LINK_statementNumber_Bytes = (new byte[2]);
int _MF_LINK_statementNumber_index = 0;
Comp5.Store16bit(statementNumber, _MF_LINK_statementNumber_Bytes, 0);
byte[] _MF_LINK_functionCode_Bytes = (new byte[2]);
int _MF_LINK_functionCode_index = 0;
Comp5.Store16bit(functionCode, _MF_LINK_functionCode_Bytes, 0);
Reference _MF_LINK_data_Temp = data;
byte[] _MF_LINK_data_Bytes = _MF_LINK_data_Temp.Bytes;
int _MF_LINK_data_index = _MF_LINK_data_Temp.Index;
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                #endregion Linkage Definitions
                #region Procedure Division
                try
                {
                Module.ILOAALOC(
(Int16)Comp5.Load32bitS(_MF_LINK_functionCode_Bytes,
_MF_LINK_functionCode_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_statementNumber_Bytes,
_MF_LINK_statementNumber_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_cursorNumber_Bytes,
_MF_LINK_cursorNumber_index, 2), 
Pinner.Pin(_MF_LINK_data_Bytes, _MF_LINK_data_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_data_Bytes, _MF_LINK_data_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Registers value and indicator in the next two pin slots before calling ILOASETV, so both
        /// stay pinned after return until a PinMemory release. Example: after odbcstrt left the
        /// counter at 2, value takes slot 3 and indicator slot 4. valueLength uses the same
        /// signed-store, unsigned-read 16-bit round trip as odbcxcall.
        /// </summary>
        public virtual void odbcsetv(Int16 functionCode, Int16 statementNumber, Int16 cursorNumber, UInt16 valueLength, Reference value, Reference indicator, Int32 valueType, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_functionCode_Bytes = (new byte[2]);
int _MF_LINK_functionCode_index = 0;
Comp5.Store16bit(functionCode, _MF_LINK_functionCode_Bytes, 0);
byte[] _MF_LINK_statementNumber_Bytes = (new byte[2]);
int _MF_LINK_statementNumber_index = 0;
Comp5.Store16bit(statementNumber, _MF_LINK_statementNumber_Bytes, 0);
byte[] _MF_LINK_cursorNumber_Bytes = (new byte[2]);
int _MF_LINK_cursorNumber_index = 0;
Comp5.Store16bit(cursorNumber, _MF_LINK_cursorNumber_Bytes, 0);
byte[] _MF_LINK_valueLength_Bytes = (new byte[2]);
int _MF_LINK_valueLength_index = 0;
Comp5.Store16bit((Int16)valueLength, _MF_LINK_valueLength_Bytes, 0);
Reference _MF_LINK_indicator_Temp = indicator;
byte[] _MF_LINK_indicator_Bytes = _MF_LINK_indicator_Temp.Bytes;
int _MF_LINK_indicator_index = _MF_LINK_indicator_Temp.Index;
byte[] _MF_LINK_valueType_Bytes = (new byte[4]);
int _MF_LINK_valueType_index = 0;
Comp5.Store32bit(valueType, _MF_LINK_valueType_Bytes, 0);
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
// The indicator temp is reused for value after indicator's bytes and index were copied out.
_MF_LINK_indicator_Temp = value;
byte[] _MF_LINK_value_Bytes = _MF_LINK_indicator_Temp.Bytes;
int _MF_LINK_value_index = _MF_LINK_indicator_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
// The counter points at the last used slot, so it is advanced first and each registration takes
// the next unused slot.
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_value_Bytes, _MF_LINK_value_index, 64000, -1744830464));
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_indicator_Bytes, _MF_LINK_indicator_index, 1, -1744830464));
                // Value and indicator are pinned a second time around the call itself and unpinned
                // in the finally; the slot registrations above outlive this call.
                try
                {
                Module.ILOASETV(
(Int16)Comp5.Load32bitS(_MF_LINK_functionCode_Bytes,
_MF_LINK_functionCode_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_statementNumber_Bytes,
_MF_LINK_statementNumber_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_cursorNumber_Bytes,
_MF_LINK_cursorNumber_index, 2), 
(UInt16)Comp5.Load32bitU(_MF_LINK_valueLength_Bytes,
_MF_LINK_valueLength_index, 2), 
Pinner.Pin(_MF_LINK_value_Bytes, _MF_LINK_value_index, this), 
Pinner.Pin(_MF_LINK_indicator_Bytes, _MF_LINK_indicator_index, this), 
Comp5.Load32bitS(_MF_LINK_valueType_Bytes,
_MF_LINK_valueType_index, 4), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_value_Bytes, _MF_LINK_value_index, this);
                    Pinner.UnPin(_MF_LINK_indicator_Bytes, _MF_LINK_indicator_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Same as odbcsetv but with a 32-bit valueLength, calling ILOASTLV. The length is stored
        /// as signed 32-bit and read unsigned, so 3000000000 reaches the call unchanged.
        /// </summary>
        public virtual void odbcstlv(Int16 functionCode, Int16 statementNumber, Int16 cursorNumber, UInt32 valueLength, Reference value, Reference indicator, Int32 valueType, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_functionCode_Bytes = (new byte[2]);
int _MF_LINK_functionCode_index = 0;
Comp5.Store16bit(functionCode, _MF_LINK_functionCode_Bytes, 0);
byte[] _MF_LINK_statementNumber_Bytes = (new byte[2]);
int _MF_LINK_statementNumber_index = 0;
Comp5.Store16bit(statementNumber, _MF_LINK_statementNumber_Bytes, 0);
byte[] _MF_LINK_cursorNumber_Bytes = (new byte[2]);
int _MF_LINK_cursorNumber_index = 0;
Comp5.Store16bit(cursorNumber, _MF_LINK_cursorNumber_Bytes, 0);
byte[] _MF_LINK_valueLength_Bytes = (new byte[4]);
int _MF_LINK_valueLength_index = 0;
Comp5.Store32bit((Int32)valueLength, _MF_LINK_valueLength_Bytes, 0);
Reference _MF_LINK_indicator_Temp = indicator;
byte[] _MF_LINK_indicator_Bytes = _MF_LINK_indicator_Temp.Bytes;
int _MF_LINK_indicator_index = _MF_LINK_indicator_Temp.Index;
byte[] _MF_LINK_valueType_Bytes = (new byte[4]);
int _MF_LINK_valueType_index = 0;
Comp5.Store32bit(valueType, _MF_LINK_valueType_Bytes, 0);
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
_MF_LINK_indicator_Temp = value;
byte[] _MF_LINK_value_Bytes = _MF_LINK_indicator_Temp.Bytes;
int _MF_LINK_value_index = _MF_LINK_indicator_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
// Two more slots are taken here, the same way odbcsetv takes them, and stay registered after
// ILOASTLV returns.
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_value_Bytes, _MF_LINK_value_index, 640000, -1744830464));
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_indicator_Bytes, _MF_LINK_indicator_index, 1, -1744830464));
                try
                {
                Module.ILOASTLV(
(Int16)Comp5.Load32bitS(_MF_LINK_functionCode_Bytes,
_MF_LINK_functionCode_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_statementNumber_Bytes,
_MF_LINK_statementNumber_index, 2), 
(Int16)Comp5.Load32bitS(_MF_LINK_cursorNumber_Bytes,
_MF_LINK_cursorNumber_index, 2), 
Comp5.Load32bitU(_MF_LINK_valueLength_Bytes,
_MF_LINK_valueLength_index, 4), 
Pinner.Pin(_MF_LINK_value_Bytes, _MF_LINK_value_index, this), 
Pinner.Pin(_MF_LINK_indicator_Bytes, _MF_LINK_indicator_index, this), 
Comp5.Load32bitS(_MF_LINK_valueType_Bytes,
_MF_LINK_valueType_index, 4), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_value_Bytes, _MF_LINK_value_index, this);
                    Pinner.UnPin(_MF_LINK_indicator_Bytes, _MF_LINK_indicator_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Registers text in the next pin slot so it stays pinned after ILOASETS returns; options
        /// is pinned only around the call.
        /// </summary>
        public virtual void odbcsets(UInt16 textLength, Reference text, Reference options, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_textLength_Bytes = (new byte[2]);
int _MF_LINK_textLength_index = 0;
Comp5.Store16bit((Int16)textLength, _MF_LINK_textLength_Bytes, 0);
Reference _MF_LINK_options_Temp = options;
byte[] _MF_LINK_options_Bytes = _MF_LINK_options_Temp.Bytes;
int _MF_LINK_options_index = _MF_LINK_options_Temp.Index;
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
// The options temp is reused for text after options' bytes and index were copied out.
_MF_LINK_options_Temp = text;
byte[] _MF_LINK_text_Bytes = _MF_LINK_options_Temp.Bytes;
int _MF_LINK_text_index = _MF_LINK_options_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_text_Bytes, _MF_LINK_text_index, 64000, -1744830464));
                try
                {
                Module.ILOASETS(
(UInt16)Comp5.Load32bitU(_MF_LINK_textLength_Bytes,
_MF_LINK_textLength_index, 2), 
Pinner.Pin(_MF_LINK_text_Bytes, _MF_LINK_text_index, this), 
Pinner.Pin(_MF_LINK_options_Bytes, _MF_LINK_options_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_text_Bytes, _MF_LINK_text_index, this);
                    Pinner.UnPin(_MF_LINK_options_Bytes, _MF_LINK_options_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Registers the caller's instance id area in the next slot, so it stays pinned after
        /// ILOASETI returns, and also pins it around the call itself.
        /// </summary>
        public virtual void odbcseti(Reference instanceId, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
                Reference _MF_LINK_instanceId_Temp = instanceId;
                byte[] _MF_LINK_instanceId_Bytes = _MF_LINK_instanceId_Temp.Bytes;
                int _MF_LINK_instanceId_index = _MF_LINK_instanceId_Temp.Index;
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                #endregion Linkage Definitions
                #region Procedure Division
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_instanceId_Bytes, _MF_LINK_instanceId_index, 4, 67682307));
                try
                {
                Module.ILOASETI(
Pinner.Pin(_MF_LINK_instanceId_Bytes, _MF_LINK_instanceId_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_instanceId_Bytes, _MF_LINK_instanceId_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Turns the instance into its integer id with convertInst and passes the id, held in a
        /// 4-byte work area, to ILOASETI. Unlike the other overload nothing is registered with
        /// PinMemory, so only the pin around the call applies. A null pgInstance passes 0.
        /// </summary>
        public virtual void odbcseti(IObjectControl pgInstance, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
                #region Variable Definitions
            byte[] _MF_WORKBLOCK = Control.AllocateLocalStorage(_MF_ruThread, 8);
                #endregion Variable Definitions
#region Linkage Definitions
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                #endregion Linkage Definitions
                #region Procedure Division
// convertInst runs its own ProgramEnter and ProgramExit inside this method and may add pgInstance
// to tblInstance as a side effect.
Comp5.Store32bit(this.convertInst(pgInstance), _MF_WORKBLOCK, 0);
                try
                {
                Module.ILOASETI(
Pinner.Pin(_MF_WORKBLOCK, 0, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_WORKBLOCK, 0, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Passes a descriptor and options to ILOAUSDA. With no descriptor held by odbcpnda, the
        /// descriptor is first registered in the next slot and each entry's non-blank pointer
        /// fields are swapped for pinned addresses, with the originals saved for
        /// RestoreDescriptorPointers. While one is held that pass is skipped and the descriptor is
        /// pinned only around the call. _MF_PPDATA offset 0 is the entry counter and offset 8 holds
        /// the field value.
        /// </summary>
        public virtual void odbcusda(Int16 functionCode, Reference descriptor, Reference options, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
                #region Variable Definitions
            byte[] _MF_PPDATA = Control.AllocateLocalStorage(_MF_ruThread, 16);
                #endregion Variable Definitions
#region Linkage Definitions
byte[] _MF_LINK_functionCode_Bytes = (new byte[2]);
int _MF_LINK_functionCode_index = 0;
Comp5.Store16bit(functionCode, _MF_LINK_functionCode_Bytes, 0);
                Reference _MF_LINK_options_Temp = options;
                byte[] _MF_LINK_options_Bytes = _MF_LINK_options_Temp.Bytes;
                int _MF_LINK_options_index = _MF_LINK_options_Temp.Index;
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                _MF_LINK_options_Temp = descriptor;
                byte[] _MF_LINK_descriptor_Bytes = _MF_LINK_options_Temp.Bytes;
                int _MF_LINK_descriptor_index = _MF_LINK_options_Temp.Index;
                #endregion Linkage Definitions
                #region Local Declaration
                IntPtr ws_inst;
                #endregion Local Declaration
                #region Procedure Division
                if( Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0 )
                {
                Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index, 65532, -1744830464));
                    // Offset 14 holds the entry count. Only counts 1 to 1489 are walked, matching
                    // the 1489 saved-pointer pairs, so a count of 0 or above 1489 passes the
                    // descriptor on with no pointer swapped.
                    if( Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (14), 2) >= 1 && Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (14), 2) < 1490 )
                    {
                        Comp5.Store32bit(1, _MF_PPDATA, 0);
                        // Entries are 44 bytes starting at offset 20, each with pointer fields at
                        // entry offsets 0 and 4. Example: entry 2 has its fields at descriptor
                        // offsets 64 and 68, and their originals are saved at 4040 and 4044.
                        while ( Comp5.Load32bitS(_MF_PPDATA, 0, 4) <= Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (14), 2) )
                        {
                            // A field that is all zero bytes or all spaces holds no address and is
                            // left as it is.
                            if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), _MF_LITBLOCK, 6, 4, 1) != 0
                            && Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), _MF_LITBLOCK, 7, 4, 1) != 0 )
                            {
                                // Records the descriptor's slot in 4016 so a later PinMemory
                                // release can find this descriptor and put the originals back.
                                Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4016, 2);
                                Comp5.Store32bit(Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), 4), _MF_OSBLOCK, 4032 + ((((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (8))));
                            Buffer.BlockCopy(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), _MF_PPDATA,   8, 4);
                            // The pin is made with currentInstance, and RestoreDescriptorPointers
                            // unpins with the same field. IntPtr.ToInt32 narrows the result to 32
                            // bits and throws OverflowException in a 64-bit process when the value
                            // does not fit.
                            ws_inst = Pinner.Pin(Comp5.Load32bitU(_MF_PPDATA, 8, 4), this.currentInstance);

                            Comp5.Store32bit(ws_inst.ToInt32(), _MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + ((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1)) * 44));
                            }
                            if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), _MF_LITBLOCK, 6, 4, 1) != 0
                            && Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), _MF_LITBLOCK, 7, 4, 1) != 0 )
                            {
                                // The second pointer field records its slot in 4016, as the
                                // first does, so a later release restores its pointers.
                                Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4016, 2);
                                Comp5.Store32bit(Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), 4), _MF_OSBLOCK, 4036 + ((((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (8))));
                            Buffer.BlockCopy(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1))) * (44)), _MF_PPDATA,   8, 4);
                            ws_inst = Pinner.Pin(Comp5.Load32bitU(_MF_PPDATA, 8, 4), this.currentInstance);

                            Comp5.Store32bit(ws_inst.ToInt32(), _MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + ((Comp5.Load32bitS(_MF_PPDATA, 0, 4) - (1)) * 44));
                            }
                            Comp5.Store32bit(Comp5.Load32bitS(_MF_PPDATA, 0, 4) + 1, _MF_PPDATA, 0);
                        }
                    }
                }
                // The descriptor is pinned again around the call whether or not the pointer pass
                // ran, and options only for the call.
                try
                {
                Module.ILOAUSDA(
(Int16)Comp5.Load32bitS(_MF_LINK_functionCode_Bytes,
_MF_LINK_functionCode_index, 2), 
Pinner.Pin(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index, this), 
Pinner.Pin(_MF_LINK_options_Bytes, _MF_LINK_options_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index, this);
                    Pinner.UnPin(_MF_LINK_options_Bytes, _MF_LINK_options_index, this);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Calls ILOASTOP with spare pinned, then releases every registered slot up to the counter
        /// through PinMemory function 2. That release first restores any descriptor recorded in
        /// 4016 when none is held by odbcpnda.
        /// </summary>
        public virtual void odbcstop(Reference spare, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                Reference _MF_LINK_spare_Temp = spare;
                byte[] _MF_LINK_spare_Bytes = _MF_LINK_spare_Temp.Bytes;
                int _MF_LINK_spare_index = _MF_LINK_spare_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
                try
                {
                Module.ILOASTOP(
Pinner.Pin(_MF_LINK_spare_Bytes, _MF_LINK_spare_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_spare_Bytes, _MF_LINK_spare_index, this);
                }
// Function 2 does not read the Reference it is given. With no descriptor held it unpins slots 1
// through the counter; with one held, slots 2 through the counter.
PinMemory(2, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_spare_Bytes, _MF_LINK_spare_index, 1, -1744830464));
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Forwards the session id to Module.CleanUpSessData; no pins, slots or instance ids are
        /// touched here.
        /// </summary>
        public virtual void CleanUpSessData(Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                #endregion Linkage Definitions
                #region Procedure Division
                Module.CleanUpSessData(
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Restarts the slot counter like odbcstrt, registers the message text and SQLCA in the
        /// first two free slots, and calls ILOGINTP. It then releases from the start slot up to the
        /// counter with PinMemory function 2, which also restores a descriptor recorded in 4016.
        /// Because the counter restarts, slots above the two used here that earlier calls
        /// registered are not covered by this release.
        /// </summary>
        public virtual void odbcintp(UInt16 messageCode, UInt16 messageLength, Reference SQLCA, Reference MFSQLMESSAGETEXT, Int64 sessionId)
        {
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
#region Linkage Definitions
byte[] _MF_LINK_messageCode_Bytes = (new byte[2]);
int _MF_LINK_messageCode_index = 0;
Comp5.Store16bit((Int16)messageCode, _MF_LINK_messageCode_Bytes, 0);
byte[] _MF_LINK_messageLength_Bytes = (new byte[2]);
int _MF_LINK_messageLength_index = 0;
Comp5.Store16bit((Int16)messageLength, _MF_LINK_messageLength_Bytes, 0);
byte[] _MF_LINK_sessionId_Bytes = (new byte[8]);
int _MF_LINK_sessionId_index = 0;
Comp5.Store64bit(sessionId, _MF_LINK_sessionId_Bytes, 0);
                Reference _MF_LINK_SQLCA_Temp = SQLCA;
                byte[] _MF_LINK_SQLCA_Bytes = _MF_LINK_SQLCA_Temp.Bytes;
                int _MF_LINK_SQLCA_index = _MF_LINK_SQLCA_Temp.Index;
                Reference _MF_LINK_MFSQLMESSAGETEXT_Temp = MFSQLMESSAGETEXT;
                byte[] _MF_LINK_MFSQLMESSAGETEXT_Bytes = _MF_LINK_MFSQLMESSAGETEXT_Temp.Bytes;
                int _MF_LINK_MFSQLMESSAGETEXT_index = _MF_LINK_MFSQLMESSAGETEXT_Temp.Index;
                #endregion Linkage Definitions
                #region Procedure Division
                if( Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0 )
                {
                    Comp5.Store16bit(1, _MF_OSBLOCK, 4008);
                }
                else
                {
                    Comp5.Store16bit(2, _MF_OSBLOCK, 4008);
                }
// The message text is registered before SQLCA, the reverse of odbcstrt's order, so here it takes
// the start slot and SQLCA the next one.
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_MFSQLMESSAGETEXT_Bytes, _MF_LINK_MFSQLMESSAGETEXT_index, 1, -1744830464));
Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_SQLCA_Bytes, _MF_LINK_SQLCA_index, 136, -1744830464));
                try
                {
                Module.ILOGINTP(
(UInt16)Comp5.Load32bitU(_MF_LINK_messageCode_Bytes,
_MF_LINK_messageCode_index, 2), 
(UInt16)Comp5.Load32bitU(_MF_LINK_messageLength_Bytes,
_MF_LINK_messageLength_index, 2), 
Pinner.Pin(_MF_LINK_SQLCA_Bytes, _MF_LINK_SQLCA_index, this), 
Pinner.Pin(_MF_LINK_MFSQLMESSAGETEXT_Bytes, _MF_LINK_MFSQLMESSAGETEXT_index, this), 
Comp5.Load64bitS(_MF_LINK_sessionId_Bytes,
_MF_LINK_sessionId_index, 8));
                }
                finally
                {
                    Pinner.UnPin(_MF_LINK_SQLCA_Bytes, _MF_LINK_SQLCA_index, this);
                    Pinner.UnPin(_MF_LINK_MFSQLMESSAGETEXT_Bytes, _MF_LINK_MFSQLMESSAGETEXT_index, this);
                }
// With nothing held and the counter restarted at 1, this unpins slots 1 and 2; with a descriptor
// held, slots 2 and 3.
PinMemory(2, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_MFSQLMESSAGETEXT_Bytes, _MF_LINK_MFSQLMESSAGETEXT_index, 1, -1744830464));
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        #endregion
        #region Declaratives
        
        /// <summary>
        /// Undoes the pointer swap made by odbcusda or odbcpnda on the descriptor PinMemory found
        /// through slot 4016. Each non-blank field gets its saved original back, and that original
        /// is passed to UnPin with currentInstance, the same value Pinner.Pin received. _MF_LCBLOCK
        /// offset 8 is the 1-based entry counter and offset 16 holds the value passed to UnPin.
        /// </summary>
        private void RestoreDescriptorPointers(ref _MF_LCTYPE_16 _MF_LCDATA)
        {
            int entry;
            Comp5.Store16bit(1, _MF_LCDATA._MF_LCBLOCK, 8);
            while ( Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) <= Comp5.Load32bitS(_MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (14), 2) )
            {
                entry = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
                // Counts above 1489 throw COBOLSubscriptOverflowException at entry 1490, after the
                // first 1489 entries have been restored.
                if ( entry >= 1489 || entry < 0 )
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // The field now holds the pinned address. A field skipped at pin time is still
                // zero or spaces, so it is skipped here too.
                if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (20) + (entry * (44)), _MF_LITBLOCK, 6, 4, 1) != 0
                    && Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (20) + (entry * (44)), _MF_LITBLOCK, 7, 4, 1) != 0 )
                {
                    // Saved pairs are indexed by 0-based entry e: 4032+e*8 for the first field and
                    // 4036+e*8 for the second.
                    Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4032 + (entry * (8)), 4), _MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (20) + (entry * 44));

                    Buffer.BlockCopy(_MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (20) + (entry * (44)), _MF_LCDATA._MF_LCBLOCK, 16, 4);
                    Pinner.UnPin(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4), this.currentInstance);
                }
                if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (24) + (entry * (44)), _MF_LITBLOCK, 6, 4, 1) != 0
                    && Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (24) + (entry * (44)), _MF_LITBLOCK, 7, 4, 1) != 0 )
                {
                    Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4036 + (entry * (8)), 4), _MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (24) + (entry * 44));

                    Buffer.BlockCopy(_MF_LCDATA.DataBytes, _MF_LCDATA.DataOffset + (24) + (entry * (44)), _MF_LCDATA._MF_LCBLOCK, 16, 4);
                    Pinner.UnPin(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4), this.currentInstance);
                }
                Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) + 1), _MF_LCDATA._MF_LCBLOCK, 8);
            }
        }
        
        /// <summary>
        /// Keeps the pin slot table in _MF_OSBLOCK, where slot s lives at 15944+(s-1)*4. Function 1
        /// pins var and records its address in slot ixName. Function 2 releases slots up to ixName
        /// in bulk, and any other function restores the descriptor in 4016 and unpins only slot
        /// ixName. Function 1 and the single-slot release throw COBOLSubscriptOverflowException for
        /// an ixName below 1.
        /// </summary>
        public virtual void PinMemory(Int16 func, Int16 ixName, Reference @var)
        {
            
            RunUnitThread _MF_ruThread = null;
            _MF_LCTYPE_16 _MF_LCDATA;
            int slot;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
                #region Variable Definitions
                // A 24-byte local area: offset 0 is the bulk release loop counter, and offsets 8
                // and 16 are used by RestoreDescriptorPointers.
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_ruThread, 24);
                #endregion Variable Definitions
#region Linkage Definitions
_MF_LCDATA._MF_LINK_func = (new byte[2]);
_MF_LCDATA._MF_LNKO_func = 0;
Comp5.Store16bit(func, _MF_LCDATA._MF_LINK_func, 0);
Reference _MF_LINK_var_Temp = @var;
_MF_LCDATA._MF_LINK_var = _MF_LINK_var_Temp.Bytes;
_MF_LCDATA._MF_LNKO_var = _MF_LINK_var_Temp.Index;
_MF_LCDATA._MF_LINK_ixName = (new byte[2]);
_MF_LCDATA._MF_LNKO_ixName = 0;
Comp5.Store16bit(ixName, _MF_LCDATA._MF_LINK_ixName, 0);
                #endregion Linkage Definitions
#region Argument Data
                // DataBytes stays null unless a descriptor is found through 4016, and only then is
                // RestoreDescriptorPointers called.
                _MF_LCDATA.DataBytes = null;
                _MF_LCDATA.DataOffset = 0;
                #endregion Argument Data
                #region Procedure Division
                if( Comp5.Load32bitS(_MF_LCDATA._MF_LINK_func, _MF_LCDATA._MF_LNKO_func , 2 ) == 1 )
                {
                    // The pin happens before the range check, so an ixName of 2979 or more is
                    // pinned but its address is not recorded in the table.
                    QuabeVex.COBOL.Runtime.PinnerAPI.CBL_DOTNET_PIN(new Reference(_MF_LCDATA._MF_LINK_var, _MF_LCDATA._MF_LNKO_var, 1, -1744830464));
                    if(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName , 2 ) < 2979 )
                    {
                        // The address is kept as a 32-bit value, for example slot 3 at offset
                        // 15952.
                        int pointer = Reference.GetPointer32( _MF_LCDATA._MF_LINK_var, _MF_LCDATA._MF_LNKO_var, 0, this );
                        slot = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2) - 1;
                        if ( slot >= 2978 || slot < 0 )
                        {
                            throw new COBOLSubscriptOverflowException();
                        }
                        Comp5.Store32bit(pointer, _MF_OSBLOCK, 15944 + (slot * (4)));
                    }
                }
                else
                {
                    if( Comp5.Load32bitS(_MF_LCDATA._MF_LINK_func, _MF_LCDATA._MF_LNKO_func , 2 ) == 2 )
                    {
                        // With nothing held by odbcpnda the bulk release starts at slot 1; the
                        // else branch starts at 2 so the held descriptor in slot 1 stays pinned.
                        if( Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0 )
                        {
                            // 4016 must be zero or a valid slot here. The constructor fills it
                            // with spaces, which read as 8224 and would throw; odbcstrt with
                            // nothing held, and odbcpnda's release, zero it.
                            if( Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) > 0 )
                            {
                                slot = Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) - 1;
                                if ( slot >= 2978 || slot < 0 )
                                {
                                    throw new COBOLSubscriptOverflowException();
                                }
                                // The address recorded for that slot is turned back into a
                                // Reference to reach the descriptor's bytes.
                                _MF_LINK_var_Temp = Reference.GetReference( (Int32) Comp5.Load32bitU(_MF_OSBLOCK, 15944 + (slot * (4)), 4 ), 0, this );
                                _MF_LCDATA.DataBytes = _MF_LINK_var_Temp.Bytes;
                                _MF_LCDATA.DataOffset = _MF_LINK_var_Temp.Index;
                                RestoreDescriptorPointers(ref _MF_LCDATA);
                            }
                            Comp5.Store16bit(1, _MF_LCDATA._MF_LCBLOCK, 0);
                            // ixName comes from the counter at 4008, which holds spaces until
                            // odbcstrt, odbcintp or odbcpnda sets it. A value above 2978 throws
                            // once the loop reaches slot 2979, after the earlier slots have been
                            // unpinned.
                            while ( Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) <= Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2) )
                            {
                                slot = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) - 1;
                                if ( slot >= 2978 || slot < 0 )
                                {
                                    throw new COBOLSubscriptOverflowException();
                                }
                                // Each recorded address is turned back into a Reference and
                                // unpinned; the table entry itself is left in place.
                                _MF_LINK_var_Temp = Reference.GetReference( (Int32) Comp5.Load32bitU(_MF_OSBLOCK, 15944 + (slot * (4)), 4 ), 0, this );
                                _MF_LCDATA._MF_LINK_var = _MF_LINK_var_Temp.Bytes;
                                _MF_LCDATA._MF_LNKO_var = _MF_LINK_var_Temp.Index;
                                QuabeVex.COBOL.Runtime.PinnerAPI.CBL_DOTNET_UNPIN(new Reference(_MF_LCDATA._MF_LINK_var, _MF_LCDATA._MF_LNKO_var, 1, -1744830464));
                                Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) + 1), _MF_LCDATA._MF_LCBLOCK, 0);
                            }
                        }
                        else
                        {
                            // Starts at 2 so the descriptor odbcpnda registered in slot 1 is
                            // neither restored nor unpinned.
                            Comp5.Store16bit(2, _MF_LCDATA._MF_LCBLOCK, 0);
                            while ( Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) <= Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2) )
                            {
                                slot = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) - 1;
                                if ( slot >= 2978 || slot < 0 )
                                {
                                    throw new COBOLSubscriptOverflowException();
                                }
                                _MF_LINK_var_Temp = Reference.GetReference( (Int32) Comp5.Load32bitU(_MF_OSBLOCK, 15944 + (slot * (4)), 4 ), 0, this );
                                _MF_LCDATA._MF_LINK_var = _MF_LINK_var_Temp.Bytes;
                                _MF_LCDATA._MF_LNKO_var = _MF_LINK_var_Temp.Index;
                                QuabeVex.COBOL.Runtime.PinnerAPI.CBL_DOTNET_UNPIN(new Reference(_MF_LCDATA._MF_LINK_var, _MF_LCDATA._MF_LNKO_var, 1, -1744830464));
                                Comp5.Store16bit((Int16)(Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) + 1), _MF_LCDATA._MF_LCBLOCK, 0);
                            }
                        }
                    }
                    else
                    {
                        // Single-slot release used by odbcpnda: the descriptor in 4016 is restored
                        // first, then only slot ixName is unpinned.
                        if( Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) > 0 )
                        {
                            slot = Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) - 1;
                            if ( slot >= 2978 || slot < 0 )
                            {
                                throw new COBOLSubscriptOverflowException();
                            }
                            _MF_LINK_var_Temp = Reference.GetReference( (Int32) Comp5.Load32bitU(_MF_OSBLOCK, 15944 + (slot * (4)), 4 ), 0, this );
                            _MF_LCDATA.DataBytes = _MF_LINK_var_Temp.Bytes;
                            _MF_LCDATA.DataOffset = _MF_LINK_var_Temp.Index;
                            RestoreDescriptorPointers(ref _MF_LCDATA);
                        }
                    // odbcpnda passes the value at 4024, which is 1 while it holds a descriptor,
                    // so this unpins slot 1.
                    slot = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2) - 1;
                    if ( slot >= 2978 || slot < 0 )
                    {
                        throw new COBOLSubscriptOverflowException();
                    }
                    _MF_LINK_var_Temp = Reference.GetReference( (Int32) Comp5.Load32bitU(_MF_OSBLOCK, 15944 + (slot * (4)), 4 ), 0, this );
                    _MF_LCDATA._MF_LINK_var = _MF_LINK_var_Temp.Bytes;
                    _MF_LCDATA._MF_LNKO_var = _MF_LINK_var_Temp.Index;
                    QuabeVex.COBOL.Runtime.PinnerAPI.CBL_DOTNET_UNPIN(new Reference(_MF_LCDATA._MF_LINK_var, _MF_LCDATA._MF_LNKO_var, 1, -1744830464));
                    }
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        
        /// <summary>
        /// Function 1 holds a descriptor across calls: it sets the counter and 4024 to 1, registers
        /// the descriptor in slot 1, and swaps its pointer fields as odbcusda does. Here _MF_PPDATA
        /// offset 8 is the entry counter and 16 holds the field value. While 4024 is nonzero,
        /// odbcstrt and odbcintp start at slot 2, odbcusda skips its pointer pass, and bulk
        /// releases leave slot 1. Any other function restores and unpins through PinMemory function
        /// 3, then clears the bookkeeping.
        /// </summary>
        public virtual void odbcpnda(Int16 func, Reference descriptor)
        {
            
            RunUnitThread _MF_ruThread = null;
            try
            {
                
                _MF_ruThread = Control.ProgramEnter(this);
                #region Variable Definitions
            byte[] _MF_PPDATA = Control.AllocateLocalStorage(_MF_ruThread, 24);
                #endregion Variable Definitions
#region Linkage Definitions
byte[] _MF_LINK_func_Bytes = (new byte[2]);
int _MF_LINK_func_index = 0;
Comp5.Store16bit(func, _MF_LINK_func_Bytes, 0);
Reference _MF_LINK_descriptor_Temp = descriptor;
byte[] _MF_LINK_descriptor_Bytes = _MF_LINK_descriptor_Temp.Bytes;
int _MF_LINK_descriptor_index = _MF_LINK_descriptor_Temp.Index;
                #endregion Linkage Definitions
                #region Local Declaration
                IntPtr ws_inst;
                #endregion Local Declaration
                #region Procedure Division
                if( Comp5.Load32bitS(_MF_LINK_func_Bytes, _MF_LINK_func_index , 2 ) == 1 )
                {
                    // Slot 1 is fixed for the held descriptor, and 4024 copies the counter, so it
                    // becomes 1.
                    Comp5.Store16bit(1, _MF_OSBLOCK, 4008);
                    Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4024, 2);
                    PinMemory(1, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index, 65532, -1744830464));
                    // Same entry range of 1 to 1489 and the same 44-byte entry layout as in
                    // odbcusda.
                    if( Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (14), 2) >= 1 && Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (14), 2) < 1490 )
                    {
                        Comp5.Store32bit(1, _MF_PPDATA, 8);
                        while ( Comp5.Load32bitS(_MF_PPDATA, 8, 4) <= Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (14), 2) )
                        {
                            if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), _MF_LITBLOCK, 6, 4, 1) != 0
                            && Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), _MF_LITBLOCK, 7, 4, 1) != 0 )
                            {
                                Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4016, 2);
                                Comp5.Store32bit(Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), 4), _MF_OSBLOCK, 4032 + ((((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (8))));
                            Buffer.BlockCopy(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), _MF_PPDATA,  16, 4);
                            ws_inst = Pinner.Pin(Comp5.Load32bitU(_MF_PPDATA, 16, 4), this.currentInstance);

                            Comp5.Store32bit(ws_inst.ToInt32(), _MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (20) + ((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1)) * 44));
                            }
                            if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), _MF_LITBLOCK, 6, 4, 1) != 0
                            && Alphanumeric.CompareAlphaToAllAlpha(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), _MF_LITBLOCK, 7, 4, 1) != 0 )
                            {
                                Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4024, 2);
                                Comp5.Store32bit(Comp5.Load32bitS(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), 4), _MF_OSBLOCK, 4036 + ((((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (8))));
                            Buffer.BlockCopy(_MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + (((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1))) * (44)), _MF_PPDATA,  16, 4);
                            ws_inst = Pinner.Pin(Comp5.Load32bitU(_MF_PPDATA, 16, 4), this.currentInstance);

                            Comp5.Store32bit(ws_inst.ToInt32(), _MF_LINK_descriptor_Bytes, _MF_LINK_descriptor_index + (24) + ((Comp5.Load32bitS(_MF_PPDATA, 8, 4) - (1)) * 44));
                            }
                            Comp5.Store32bit(Comp5.Load32bitS(_MF_PPDATA, 8, 4) + 1, _MF_PPDATA, 8);
                        }
                    }
                }
                else
                {
                // Function 3 does not read the Reference built on the local area. If nothing is
                // held, 4024 is 0 and the slot index becomes -1, so
                // COBOLSubscriptOverflowException is thrown before the bookkeeping below is
                // cleared.
                PinMemory(3, (Int16)Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2), new Reference(_MF_PPDATA, 0, 1, -1744830464));
                // Zeroing 4016 and 4024 and clearing the saved pointers lets the next odbcstrt
                // start at slot 1 with no descriptor left to restore.
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 4016, _MF_LITBLOCK, 0, 2);
                    Alphanumeric.CopyBlock(_MF_OSBLOCK, 4024, _MF_LITBLOCK, 0, 2);
                    Alphanumeric.InitBlock(_MF_OSBLOCK, 4032, (byte)0, 11912);
                }
                #endregion Procedure Division
                
            }
            finally
            {
                Control.ProgramExit(_MF_ruThread);
            }
        }
        #endregion Declaratives|Methods
        #region Constructors
        /// <summary>
        /// Literal pool: 0 a halfword zero (no slot), 2 the 4-byte id 0 of no program instance,
        /// 6 and 7 the ALL literals (LOW-VALUES, SPACES) of a pointer field that holds no address.
        /// </summary>
        static OdbcBridge()
        {
            _MF_LITBLOCK = new byte[] { 0, 0, 0, 0, 0, 0, 0, 32 };
        }

        /// <summary>
        /// Fills all shared state with spaces, then zeroes only the instance count at 4000 and the
        /// held flag at 4024. The slot counter at 4008 and the descriptor slot at 4016 stay spaces
        /// until other methods set them.
        /// </summary>
        public OdbcBridge()
        {
            _MF_OSBLOCK = new byte[27856];
            Alphanumeric.InitBlock(_MF_OSBLOCK, 0, (byte)32, 27856);
            {
                // All 1000 positions start null, and convertInst fills them in order.
                tblInstance = new IObjectControl[1000];
            }
            Alphanumeric.InitBlock(_MF_OSBLOCK, 4000, (byte)0, 2);
            Alphanumeric.InitBlock(_MF_OSBLOCK, 4024, (byte)0, 2);
        }
        #endregion Constructors
        #region Nested Classes
        /// <summary>
        /// Carries PinMemory's arguments, local area and descriptor location by ref into
        /// RestoreDescriptorPointers, so both work on the same local storage block.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_16
        {
            public byte[] _MF_LINK_func;
            public Int32 _MF_LNKO_func;
            public byte[] _MF_LINK_var;
            public Int32 _MF_LNKO_var;
            public byte[] _MF_LINK_ixName;
            public Int32 _MF_LNKO_ixName;
            /// <summary>
            /// Descriptor found through slot 4016; null when none was looked up in the current
            /// PinMemory call.
            /// </summary>
            public byte[] DataBytes;
            public int DataOffset;
            public byte[] _MF_LCBLOCK;
        }
        #endregion Nested Classes
    }
}
