using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using MITADOR.OTHERS;
using MITADOR.TELTETIA;
using WELTETEC.SESSION;
using Xunit;

namespace MITADOR.Tests
{
    // The business objects' data files, written through GARDELIO.EXTFH in their record layouts,
    // under a session whose RAIZA is a fresh folder and whose company folder (EMP) is "01\".
    [Collection("FENSATIXSession")] // the session is static: one class at a time
    public class FileJobsTests : IDisposable
    {
        private readonly string raiz = Path.Combine(Path.GetTempPath(), "mitador-tests-" + Guid.NewGuid().ToString("N")) + "/";

        public FileJobsTests()
        {
            Directory.CreateDirectory(raiz);
            char[] lla = new string(' ', 3072).ToCharArray();
            "S 57 01\\ANA".CopyTo(0, lla, 0, 11);
            raiz.CopyTo(0, lla, 126, raiz.Length);
            Assert.True(FENSATIXSession.LoadLLAFromString(new string(lla)));
        }

        public void Dispose() => Directory.Delete(raiz, true);

        // keyLen 0: a line-sequential file, else indexed with the prime key at 0.
        private static void Escribir(string path, int recLen, int keyLen, params string[] records)
        {
            IObjectControl g = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            byte[] os = new byte[recLen + FCD.Tamano];
            FCD.Preparar(os, recLen, 0, recLen, (byte)(keyLen == 0 ? 0 : 2), keyLen, path, g);
            Action<int> call = op => ((GARDELIO)g).EXTFH(new Reference(new byte[] { 250, (byte)op }, 0, 2), new Reference(os, recLen, 216));
            call(0x01);
            Assert.True(FCD.Ok(os, recLen));
            foreach (string r in records)
            {
                Encoding.ASCII.GetBytes(r.PadRight(recLen)).CopyTo(os, 0);
                call(0xF3);
                Assert.True(FCD.Ok(os, recLen));
            }
            call(0x80);
        }

        [Fact]
        public void CallRecordIsReadFromTheCallFile()
        {
            string path = raiz + "INI.llamado";
            Escribir(path, 3072, 0, "S 57 02\\PEDRO".PadRight(3072));
            Assert.True(FENSATIXSession.LoadLLAFromString(new BOLLA().CargarLlamadoDesdePath(path)));
            Assert.Equal("PEDRO", FENSATIXSession.FindKey("CLAVES"));
            Assert.Equal(new string(' ', 3072), new BOLLA().CargarLlamadoDesdePath(raiz + "NOSUCH"));
        }
    }
}
