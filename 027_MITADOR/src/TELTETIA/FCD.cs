[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("027_MITADOR.Tests")]

namespace MITADOR.TELTETIA {
    using System;
    using System.Text;
    using QuabeVex.COBOL.Program;

    /// <summary>
    /// The FCD3 set-up every business object makes before it opens its file through
    /// GARDELIO.EXTFH: organisation, access and open mode, record lengths, the addresses of the
    /// record area, of the file name and (indexed files) of the key-definition block, which holds
    /// one prime key at record offset 0. The file name and the key block lie right behind the
    /// 216-byte FCD in the object's block (name 256 bytes, key block 34 bytes).
    /// </summary>
    internal static class FCD {

        internal const int Tamano = 216 + 256 + 34;

        /// <summary>organisation 0 = line sequential, 2 = indexed (keyLen = prime key length).</summary>
        internal static void Preparar(byte[] os, int fcd, int rec, int recLen, byte org, int keyLen, string fileName, IObjectControl owner) {
            int name = fcd + 216;
            int kdb = name + 256;
            Array.Clear(os, fcd, Tamano);
            os[fcd + 3] = 216;
            os[fcd + 4] = 1;
            os[fcd + 5] = org;
            os[fcd + 6] = (byte)((org == 2) ? 8 : 0);
            os[fcd + 7] = 128;
            // File format 8: the index lives in the data file (GARDELIO creates no separate index
            // file for format 0).
            if (org == 2)
                os[fcd + 9] = 8;
            byte[] bName = Encoding.ASCII.GetBytes(fileName);
            Array.Copy(bName, 0, os, name, Math.Min(bName.Length, 256));
            os[fcd + 54] = (byte)(Math.Min(bName.Length, 256) >> 8);
            os[fcd + 55] = (byte)Math.Min(bName.Length, 256);
            LongitudRegistro(os, fcd, recLen);
            if (org == 2) {
                Store32BE(recLen, os, fcd + 92);
                os[kdb + 1] = 34;
                os[kdb + 7] = 1;
                os[kdb + 15] = 1;
                os[kdb + 17] = 24;
                Store32BE(keyLen, os, kdb + 30);
                Comp5.Store64bit(Reference.GetPointer64(os, kdb, 0, owner), os, fcd + 184);
            }
            Store32BE(recLen, os, fcd + 96);
            Comp5.Store64bit(Reference.GetPointer64(os, rec, 0, owner), os, fcd + 160);
            Comp5.Store64bit(Reference.GetPointer64(os, name, 0, owner), os, fcd + 168);
        }

        /// <summary>
        /// The file's path: the root RAIZA of the session and, for a company's file, the company
        /// folder (the session's EMP, or "NN\" for the company forced by ForceNumEnterprise).
        /// </summary>
        internal static string Ruta(string archivo, bool empresa, int forzada) {
            string sRuta = WELTETEC.SESSION.FENSATIXSession.FindKey("RAIZA").Trim();
            if (empresa)
                sRuta += (forzada > 0) ? forzada.ToString("00") + "\\" : WELTETEC.SESSION.FENSATIXSession.FindKey("EMP").Trim();
            return sRuta + archivo.Trim();
        }

        /// <summary>The current record length (FCD +88) that a WRITE hands over.</summary>
        internal static void LongitudRegistro(byte[] os, int fcd, int recLen) {
            Store32BE(recLen, os, fcd + 88);
        }

        /// <summary>True when the file status (first byte) is '0'.</summary>
        internal static bool Ok(byte[] os, int status) {
            return os[status] == (byte)'0';
        }

        private static void Store32BE(int value, byte[] tgt, int off) {
            tgt[off] = (byte)(value >> 24);
            tgt[off + 1] = (byte)(value >> 16);
            tgt[off + 2] = (byte)(value >> 8);
            tgt[off + 3] = (byte)value;
        }
    }
}
