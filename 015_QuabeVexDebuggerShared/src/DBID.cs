using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The native engine's 8-byte handle for events, threads, frames, expressions and breakpoints.
    /// Zero is the null handle. Reference gives the int that the protocol carries for it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct DBID
    {
        public ulong id;

        public bool IsNull()
        {
            return id == 0;
        }

        public void Nullify()
        {
            id = 0;
        }

        public int Reference
        {
            get { return DbidReferenceManager.GetReference(this); }
        }

        public static DBID FromReference(int reference)
        {
            return DbidReferenceManager.FromReference(reference);
        }

        public static bool operator ==(DBID a, DBID b)
        {
            return a.id == b.id;
        }

        public static bool operator !=(DBID a, DBID b)
        {
            return a.id != b.id;
        }

        public override bool Equals(object obj)
        {
            return obj is DBID && ((DBID)obj).id == id;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        public override string ToString()
        {
            return "0x" + id.ToString("X");
        }
    }
}
