/*
 * Sends one fixed-size message over IPv4 TCP and reports 0 for success or 1 for failure. btw reads
 * the address text, writes a 12-byte header of three integers and a payload into a local block,
 * and then connects, sends 4108 bytes, waits for one byte back and closes. QUADARO_DNTCP4 is a
 * second entry name that forwards to btw.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Sockets;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using static QuabeVex.COBOL.Program.Control;
    
    [SettingsAttribute(49155, 7172, 0)]
    [CallableAttribute()]
    [CharsetAttribute("ASCII")]
    public class quadaro_tcp4_send : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Registers the type with Control.Init before first use.
        /// </summary>
        static quadaro_tcp4_send() {
            QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_tcp4_send).TypeHandle);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }
            set
            {
                this._MF_control = value;
            }
        }
        
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long btw(QuabeVex.COBOL.Program.Reference e, int t, int @as, int by, int @do, QuabeVex.COBOL.Program.Reference ds, int id)
        {
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD = null;
            try
            {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // The message uses the first 4108 bytes of this block: a 12-byte header plus a
                // 4096-byte payload area.
                byte[] _MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD, 4112);
                _MF_INITDAT_00133FFA();
                QuabeVex.COBOL.Program.Reference _MF_USAGEARG = e;
                byte[] addr1 = _MF_USAGEARG.Bytes;
                int addo1 = _MF_USAGEARG.Index;
                _MF_USAGEARG = ds;
                byte[] addr2 = _MF_USAGEARG.Bytes;
                int addo2 = _MF_USAGEARG.Index;
                string ip;
                int _MF_OBJECT = t;
                ip = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(addr1, addo1, _MF_OBJECT, this);
                // Header layout: offset 0 holds by, offset 4 holds @do and offset 8 holds id, each
                // passed through HostToNetworkOrder before it is stored.
                QuabeVex.COBOL.Program.Comp5.Store32bit(System.Net.IPAddress.HostToNetworkOrder(by), _MF_LCBLOCK, 0);
                QuabeVex.COBOL.Program.Comp5.Store32bit(System.Net.IPAddress.HostToNetworkOrder(@do), _MF_LCBLOCK, 4);
                QuabeVex.COBOL.Program.Comp5.Store32bit(System.Net.IPAddress.HostToNetworkOrder(id), _MF_LCBLOCK, 8);
                byte[] addr3 = addr2;
                int addo3 = addo2;
                int offset2 = 12;
                int _MF_USEDEST = id;
                int _MF_DSTSIZE = 4096;
                // Copies id bytes of ds to offset 12 with a destination size of 4096; the sent
                // length stays 4108 whatever id is.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(addr3, addo3, _MF_LCBLOCK, offset2, _MF_USEDEST, _MF_DSTSIZE);
                byte[] message = null;
                message = new byte[4108];
                message = QuabeVex.COBOL.Program.Helper.MoveAlphaToByteArray(_MF_LCBLOCK, 0, 4108);
                // Parse runs outside the inner try, so an address that cannot be parsed throws out
                // of btw instead of returning 1.
                IPAddress ip_address = IPAddress.Parse(ip);
                IPEndPoint endpoint = new IPEndPoint(ip_address, @as);
                Socket s1 = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                byte[] pbuf = null;
                pbuf = new byte[1];
                try
                {
                    // Receive blocks until the peer sends a byte or closes the connection, and
                    // only after that is 0 returned.
                    s1.Connect(endpoint);
                    s1.Send(message);
                    s1.Receive(pbuf);
                    s1.Close();
                    return 0;
                }
                catch (Exception)
                {
                    // Any exception from connect, send or receive becomes 1, and its detail is
                    // dropped.
                    return 1;
                }
                finally
                {
                }
            }
            finally
            {
                // Runs on both return paths and also when Parse or the setup steps throw.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }
        }
        
        /// <summary>
        /// Returns btw's 0 or 1 unchanged.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long QUADARO_DNTCP4(QuabeVex.COBOL.Program.Reference e, int t, int @as, int by, int @do, QuabeVex.COBOL.Program.Reference ds, int id)
        {
            long retval = default;
            retval = this.btw(e, t, @as, by, @do, ds, id);
            return retval;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_00133FFA()
        {
        }
        
        /// <summary>
        /// The method is empty because this class keeps no state between calls.
        /// </summary>
        public void _MF_CANCEL()
        {
        }
    }
}
