/*
 * Writes indexed data files in the business objects' record layouts and checks what
 * FENSATIXLauncher and BORUTA read back: the menu, companies, a user's favourites and their order,
 * passwords and URLs by code. Each test gets its own folder and a fresh session record naming it,
 * and the folder is removed afterwards. Records are written through GARDELIO's EXTFH with an FCD
 * in the same buffer.
 */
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
    // The launcher's jobs over the business objects' indexed files, written here through
    // GARDELIO.EXTFH in their record layouts, under a session of user ANA whose RAIZA is a fresh
    // folder and whose company folder (EMP) is "01\" (companies 01 and 02 have their folders).
    [Collection("FENSATIXSession")] // the session is static: one class at a time
    public class IndexedJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so with the GUID each test gets its own folder,
        /// created here and deleted in Dispose.
        /// </summary>
        private readonly string raiz = Path.Combine(Path.GetTempPath(), "mitador-indexed-tests-" + Guid.NewGuid().ToString("N")) + "/";

        public IndexedJobsTests()
        {
            Directory.CreateDirectory(raiz + "01");
            Directory.CreateDirectory(raiz + "02");
            // The 3072-character call record is blank except for the 11-character session text at
            // 0 and the folder path at offset 126; loading it must succeed before any launcher
            // call.
            char[] lla = new string(' ', 3072).ToCharArray();
            "S 57 01\\ANA".CopyTo(0, lla, 0, 11);
            raiz.CopyTo(0, lla, 126, raiz.Length);
            Assert.True(FENSATIXSession.LoadLLAFromString(new string(lla)));
        }

        public void Dispose() => Directory.Delete(raiz, true);

        // An indexed file (prime key at 0) of the given records, each laid out as (offset, text) pairs.
        private void Escribir(string archivo, int recLen, int keyLen, params object[][] records)
        {
            IObjectControl g = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            // The record area takes bytes 0 to recLen and the FCD follows; EXTFH gets the opcode
            // bytes 250 and op, and the 216 FCD bytes at recLen.
            byte[] os = new byte[recLen + FCD.Tamano];
            FCD.Preparar(os, recLen, 0, recLen, 2, keyLen, raiz + archivo, g);
            Action<int> call = op => ((GARDELIO)g).EXTFH(new Reference(new byte[] { 250, (byte)op }, 0, 2), new Reference(os, recLen, 216));
            // 0x01 is called once before the records, 0xF3 once per record and 0x80 once at the
            // end; FCD.Ok checks every call but the last.
            call(0x01);
            Assert.True(FCD.Ok(os, recLen));
            foreach (object[] campos in records)
            {
                // Blanking first leaves every field not named in the pairs as spaces and keeps the
                // previous record's bytes out.
                Array.Copy(Encoding.ASCII.GetBytes(new string(' ', recLen)), os, recLen);
                for (int i = 0; i < campos.Length; i += 2)
                    Encoding.ASCII.GetBytes((string)campos[i + 1]).CopyTo(os, (int)campos[i]);
                call(0xF3);
                Assert.True(FCD.Ok(os, recLen));
            }
            call(0x80);
        }

        [Fact]
        public void LoadMenuReturnsTheMenuFile()
        {
            // Written key 2 first, yet LoadMenu returns key order, 1 then 2. Each line is the key,
            // the name padded to 100, and the 12 bytes from offset 133, so "S110  " comes back
            // space-padded; a null ends the array.
            Escribir("MENU", 197, 20,
                new object[] { 0, "00000000000000000002", 20, "VENTAS", 133, "S220  000001" },
                new object[] { 0, "00000000000000000001", 20, "CONTABILIDAD", 133, "S110  " });
            string[] menu = FENSATIXLauncher.LoadMenu();
            Assert.Equal(3, menu.Length);
            Assert.Equal("00000000000000000001:" + "CONTABILIDAD".PadRight(100) + ":S110        ", menu[0]);
            Assert.Equal("00000000000000000002:" + "VENTAS".PadRight(100) + ":S220  000001", menu[1]);
            Assert.Null(menu[2]);
        }

        [Fact]
        public void LoadEmpresasReturnsTheCompanies()
        {
            // Each TBL holds a Q1 record with the name at 82 and a K1 user record with the
            // password at 10; LoadEmpresas returns 01- and 02- each before the name padded to 50,
            // then a null.
            Escribir("01\\TBL", 4096, 10, new object[] { 0, "Q1", 82, "ALFA LTDA", 161, "0201" }, new object[] { 0, "K1ANA", 10, "Clave1" });
            Escribir("02\\TBL", 4096, 10, new object[] { 0, "Q1", 82, "BETA SAS", 161, "0202" }, new object[] { 0, "K1LUIS", 10, "Clave2" });
            Assert.Equal(new[] { "01-" + "ALFA LTDA".PadRight(50), "02-" + "BETA SAS".PadRight(50), null }, FENSATIXLauncher.LoadEmpresas());
        }

        // The user's favourites end the file: addFavorite reads to the end, then deletes them and
        // writes them again under the same keys, after GARDELIO's reopen has loaded the end of
        // data (header +128 into WS 64672).
        [Fact]
        public void FavouritesAreAddedAndMoved()
        {
            // Keys are an 8-character user plus 4 digits, so ALBA's record sorts before ANA's;
            // only ANA's favourites come back, the program code split as S220  :000001.
            Escribir("01\\MENMAEFA", 144, 12,
                new object[] { 0, "ALBA    0001", 12, "00000000000000000003", 32, "NOMINA", 132, "S330  " },
                new object[] { 0, "ANA     0001", 12, "00000000000000000001", 32, "CONTABILIDAD", 132, "S110  " });
            Assert.True(FENSATIXLauncher.addFavorite("VENTAS-00000000000000000002-S220  000001"));
            Assert.Equal(new[] { "00000000000000000001:" + "CONTABILIDAD".PadRight(100) + ":S110  :      ",
                "00000000000000000002:" + "VENTAS".PadRight(100) + ":S220  :000001", null }, FENSATIXLauncher.LoadFavoritesAct());
            Assert.True(FENSATIXLauncher.TopFavorite("VENTAS-00000000000000000002-S220  000001"));
            Assert.StartsWith("00000000000000000002:", FENSATIXLauncher.LoadFavoritesAct()[0]);
            Assert.True(FENSATIXLauncher.DownFavorite("VENTAS-00000000000000000002-S220  000001"));
            Assert.StartsWith("00000000000000000002:", FENSATIXLauncher.LoadFavoritesAct()[1]);
            Assert.True(FENSATIXLauncher.UpFavorite("VENTAS-00000000000000000002-S220  000001"));
            Assert.StartsWith("00000000000000000002:", FENSATIXLauncher.LoadFavoritesAct()[0]);
        }

        [Theory]
        [InlineData("ANA", "Clave1", "S")]
        [InlineData("ANA", "clave1", "N")]
        [InlineData("PEDRO", "Clave1", "N")]
        public void PasswordIsCheckedAgainstTheUserRecord(string usuario, string clave, string esperado)
        {
            Escribir("01\\TBL", 4096, 10, new object[] { 0, "Q1", 82, "ALFA LTDA", 161, "0201" }, new object[] { 0, "K1ANA", 10, "Clave1" });
            // The comparison is case-sensitive, and a user with no K1 record gets N.
            Assert.Equal(esperado, FENSATIXLauncher.ValidarUsuarioPassword(usuario, clave, " "));
        }

        [Fact]
        public void UrlIsReadByItsCode()
        {
            Escribir("TRUTAS", 55, 5, new object[] { 0, "00014", 5, "http://127.0.0.1/noticias" });
            // Code 14 finds key 00014, and the 50 bytes from offset 5 come back space-padded; code
            // 15 has no record, so LoadURL gives 50 spaces.
            Assert.Equal("http://127.0.0.1/noticias".PadRight(50), new BORUTA().ObtenerURLporCodigo(14));
            Assert.Equal(new string(' ', 50), FENSATIXLauncher.LoadURL(15));
        }
    }
}
