using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.AcceptDisplay
{
    /// <summary>
    /// ADIS's entry point, as 030's ADISAPI.CBL_XAF calls it ("QuabeVex.COBOL.AcceptDisplay!ADIS",
    /// found as the method _ADIS of class ADIS): the function code, the caller's parameter block,
    /// the cursor area, the control area (its byte 0 is the request code, 10 for an X"AF" call),
    /// the map, a null item and two binary zeros by value.
    /// </summary>
    public partial class ADIS
    {
        private const byte XafRequest = 10;
        private const byte XafGetKey = 26;

        [Callable]
        public int _ADIS(Reference functionLINKAGE, Reference parameterLINKAGE, Reference cursorLINKAGE, Reference controlLINKAGE, Reference mapLINKAGE, Reference reservedLINKAGE, int valueLINKAGE1, int valueLINKAGE2)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_RUNUNIT_ID_1 = default(RunUnitThread);
            bool _MF_WSEMFLAG_1 = false;
            System.Threading.Monitor.Enter(this, ref _MF_WSEMFLAG_1);
            try
            {
                _MF_RUNUNIT_ID_1 = Control.ProgramEnter(this);
                _MF_INITDAT_00000452(ref _MF_LCDATA);
                _MF_LCDATA.param1Data = functionLINKAGE.Bytes;
                _MF_LCDATA.param1Offset = functionLINKAGE.Index;
                _MF_LCDATA.param2Data = parameterLINKAGE.Bytes;
                _MF_LCDATA.param2Offset = parameterLINKAGE.Index;
                _MF_LCDATA.param3Data = cursorLINKAGE.Bytes;
                _MF_LCDATA.param3Offset = cursorLINKAGE.Index;
                _MF_LCDATA.param4Data = controlLINKAGE.Bytes;
                _MF_LCDATA.param4Offset = controlLINKAGE.Index;
                _MF_LCDATA.param5Data = mapLINKAGE.Bytes;
                _MF_LCDATA.param5Offset = mapLINKAGE.Index;
                returnCode = 0;
                _MF_PERFORM_1106_0(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_WSEMFLAG_1)
                    System.Threading.Monitor.Exit(this);
                Control.ProgramExit(_MF_RUNUNIT_ID_1);
            }
            return returnCode;
        }

        /// <summary>
        /// The request dispatch. An X"AF" call (request 10) carries its function in the first byte
        /// of parameter 1; function 26 reads one key into the parameter block. Other requests and
        /// functions are not handled here and give return code 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1106_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.param4Data[_MF_LCDATA.param4Offset] == XafRequest && _MF_LCDATA.param1Data[_MF_LCDATA.param1Offset] == XafGetKey)
            {
                _MF_PERFORM_1106_2(ref _MF_LCDATA);
            }
            else
            {
                returnCode = 1;
            }
        }

        /// <summary>
        /// Get a key: the key type and code go to bytes 0 and 1 of the parameter block. A data key
        /// is type '3' with the character; a function key (the keyboard gives 0 and its scan code,
        /// F1 to F10 from 59) is type '1' with its number, 1 to 10, and 11 to 20, 21 to 30 and 31
        /// to 40 with shift, control and alt (the bands ADISKEY2 uses); any other extended key is
        /// type '2' with its scan code. The key then goes through ADISKEY2, the key mapping, with
        /// the control area.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1106_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 80, 1, 167886848));
            if (_MF_WSBLOCK[80] != 0)
            {
                _MF_WSBLOCK[81] = 51;
                _MF_WSBLOCK[82] = _MF_WSBLOCK[80];
            }
            else
            {
                KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 80, 1, 167886848));
                byte scan = _MF_WSBLOCK[80];
                if (scan >= 59 && scan <= 68)
                {
                    _MF_WSBLOCK[81] = 49;
                    _MF_WSBLOCK[82] = (byte)(scan - 58);
                }
                else if (scan >= 84 && scan <= 113)
                {
                    _MF_WSBLOCK[81] = 49;
                    _MF_WSBLOCK[82] = (byte)(scan - 73);
                }
                else
                {
                    _MF_WSBLOCK[81] = 50;
                    _MF_WSBLOCK[82] = scan;
                }
            }
            returnCode = ((ADISKEY2)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(ADISKEY2).TypeHandle, this)))).io(new Reference(_MF_LCDATA.param4Data, _MF_LCDATA.param4Offset, 2, -1744830464), new Reference(_MF_WSBLOCK, 81, 2, -1744830464), new Reference(_MF_WSBLOCK, 1616, 18, -1744830464));
            _MF_LCDATA.param2Data[_MF_LCDATA.param2Offset] = _MF_WSBLOCK[81];
            _MF_LCDATA.param2Data[_MF_LCDATA.param2Offset + 1] = _MF_WSBLOCK[82];
        }
    }
}
