using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The console event handler's entry, its line writer (_4) and its literal pool, which no file
    /// held. Of its event paragraphs only the run's summary (_3, event 5) stands in the repo, so the
    /// entry hands that event to _3 and answers 0 to every event. Its name (bwk) is chosen in the
    /// form of the other handlers' entries (cag, bzq, bxk).
    /// </summary>
    public partial class quadaro_ev_console
    {
        static quadaro_ev_console()
        {
            byte[] pool = new byte[66];
            Alphanumeric.InitBlock(pool, 0, 48, 9);
            // 18: between the label and the value; 21: the MFU-NLS terminator (three blanks).
            Put(pool, 18, " :    ");
            Alphanumeric.InitBlock(pool, 24, 48, 36);
            // The time's edit descriptor 9(30).9(4), as the markdown writer has it.
            pool[60] = 0x4F; pool[61] = 0x4D; pool[62] = 0xE0; pool[63] = 0x43;
            Put(pool, 64, ".,");
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_ev_console).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        /// <summary>Shows the line (5408, 80 bytes, without its trailing blanks), then blanks it and sets its separator again.</summary>
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int length = 80;
            while (length > 0 && _MF_WSBLOCK[5408 + length - 1] == 32)
            {
                length--;
            }
            ConsoleIO.WriteLine(_MF_WSBLOCK, 5408, length, this);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 5408, 32, 80);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 5434, _MF_LITBLOCK, 18, 3);
        }

        [QuabeVex.COBOL.Info.Callable]
        public long bwk(int eventId, int eventType, Reference eventData)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.bwg = eventData.Bytes;
                _MF_LCDATA.bwh = eventData.Index;
                _MF_LCDATA.bwe = eventId;
                _MF_LCDATA.bwf = eventType;
                if (eventId == 5)
                {
                    _MF_PERFORM_1261562_3(ref _MF_LCDATA);
                }
                _MF_LCDATA._MF_RETTEMP = 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
    }
}
