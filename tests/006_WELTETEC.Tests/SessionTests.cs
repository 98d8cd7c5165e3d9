/*
 * Exercises the static FENSATIXSession state and the FENSATIXFiles config helpers. A fixed-width
 * call record is loaded, then queried and edited by key. Permission and edition flags come from
 * DTOTBL objects set into the session. Cloud and payroll records are loaded from fixed-width
 * strings, and the cloud record is rebuilt into one. Because the session is static, each test that
 * reads it first loads or sets what it reads. The config test works in a fresh temporary folder
 * made the current directory, and its finally block restores the old directory and deletes the
 * folder.
 */
using System;
using System.IO;
using QuabeVex.COBOL.Program;
using WELTETEC.DALVIVIO;
using WELTETEC.SESSION;
using WELTETEC.TOOLS;
using Xunit;

namespace WELTETEC.Tests
{
    public class SessionTests
    {
        // A call record as NewFENSATIX writes it: TSIIGO S, TPYME Y, PAIS 57, company "01\",
        // user ADMIN at 8, RAIZA at 126.
        internal static string CallRecord(char trialLease = ' ')
        {
            // The record starts as 3072 blanks, so any field not written here reads as spaces,
            // which is why CONTPH-W reads back as a single space below.
            char[] r = new string(' ', 3072).ToCharArray();
            // Overwrites characters in place at the given offset; the string has to fit inside the
            // 3072 characters, or CopyTo throws.
            void Put(int at, string s) { s.CopyTo(0, r, at, s.Length); }
            // The eight characters at offset 0 end exactly where the user starts at 8, with the
            // company "01\" at offsets 5 to 7; the text at 76 is not checked by any test.
            Put(0, "SY57 01\\"); Put(8, "ADMIN"); Put(76, "MI EMPRESA"); Put(126, "/tmp/siiwi/");
            return new string(r);
        }

        [Fact]
        public void LoadsSessionFromCallRecord()
        {
            // Loading splits the record into keyed fields that FindKey returns, here the company,
            // the user under the key claves, and the root path.
            Assert.True(FENSATIXSession.LoadLLAFromString(CallRecord()));
            Assert.Equal("01\\", FENSATIXSession.FindKey("EMP"));
            Assert.Equal("ADMIN", FENSATIXSession.FindKey("claves"));
            Assert.Equal("/tmp/siiwi/", FENSATIXSession.FindKey("RAIZA"));
            // UpdateKey writes into the same record that getLLA returns, so the new company shows
            // at offsets 5 to 7 while the flags before it and the user after it stay as loaded.
            FENSATIXSession.UpdateKey("EMP", "02\\");
            Assert.Equal(" ", FENSATIXSession.FindKey("CONTPH-W"));
            Assert.Equal("SY57 02\\ADMIN", FENSATIXSession.getLLA().Substring(0, 13));
            // An empty string is refused, so a caller can tell a load that failed from one that
            // worked.
            Assert.False(FENSATIXSession.LoadLLAFromString(""));
        }

        [Fact]
        public void PermissionsComeFromTheSessionUser()
        {
            DTOTBL_K_1 k = new DTOTBL_K_1();
            // The permissions are 100 bytes: 56 'S' characters, then 'N' and 43 blanks, so offset
            // 56 is the 'N' and offset 25 falls inside the run of 'S'.
            k.setPermisos(new Reference(System.Text.Encoding.ASCII.GetBytes(new string('S', 56) + "N".PadRight(44)), 0, 100, -1744830464));
            // The session reads permissions from the DTOTBLK object it holds, so the text given
            // above comes back at its original offsets.
            FENSATIXSession.setDTOTBLK(k);
            Assert.Equal("N", FENSATIXSession.getPermisos().Substring(56, 1));
            Assert.Equal("S", FENSATIXSession.getPermisos().Substring(25, 1));
        }

        [Fact]
        public void LoadsCloudAndPayrollRecords()
        {
            // The cloud layout is URL 200, token 2000, user 200, an 8-character flag block and an
            // 8-digit date, so the date starts at 2408 and PAGOFACELECTO reads the 'S' at 2400.
            string nube = "https://nube".PadRight(200) + "TOKEN".PadRight(2000) + "usuario".PadRight(200) + "SN".PadRight(8) + "20261231";
            Assert.True(FENSATIXSession.LoadSessionNubefromString(nube));
            Assert.Equal("https://nube", FENSATIXSession.findKeyCloud("URL-MAIN-W").Trim());
            Assert.Equal("20261231", FENSATIXSession.findKeyCloud("URL-FECHAVEN-W"));
            Assert.Equal("S", FENSATIXSession.findKeyCloud("PAGOFACELECTO"));
            // The payroll record puts its URL in the first 2200 characters, then two one-character
            // flags and the user, so FINALIZO-SETPRU-NOMINA-W reads the 'N' at 2201.
            string nomina = "https://nomina".PadRight(2200) + "SNusuario";
            Assert.True(FENSATIXSession.LoadSessionNominafromString(nomina));
            Assert.Equal("usuario", FENSATIXSession.findKeyNomina("USUARIO-NOMINA-W").Trim());
            Assert.Equal("N", FENSATIXSession.findKeyNomina("FINALIZO-SETPRU-NOMINA-W"));
        }

        [Fact]
        public void CloudRecordIsBuiltFromTheSessionAndSavedBack()
        {
            string nube = "https://nube".PadRight(200) + "TOKEN".PadRight(2000) + "usuario".PadRight(200) + "SN".PadRight(8) + "20261231";
            Assert.True(FENSATIXSession.LoadSessionNubefromString(nube));
            // The record is rebuilt from the loaded fields; the first 2300 characters cover the
            // URL, the token and the first 100 characters of the user field.
            string record = FENSATIXSession.ObtainStringFromSessionNube();
            Assert.Equal(nube.Substring(0, 2300), record.Substring(0, 2300));
            // Replacing the first 200 characters changes only the URL; after the save, the new URL
            // and the unchanged user are both read from the saved record.
            record = "https://otra".PadRight(200) + record.Substring(200);
            Assert.True(FENSATIXSession.saveCloudFromString(ref record));
            Assert.Equal("https://otra", FENSATIXSession.findKeyCloud("URL-MAIN-W").Trim());
            Assert.Equal("usuario", FENSATIXSession.findKeyCloud("USUISIIGO1-W").Trim());
        }

        [Theory]
        [InlineData(" ", " ", "FENSATIX-Pyme")]
        [InlineData("S", " ", "FENSATIX-PYME Prueba")]
        [InlineData("S", "S", "FENSATIX-PYME en Arriendo")]
        public void NamesEditionKeepingTrialAndLease(string trial, string lease, string name)
        {
            FENSATIXSession.LoadLLAFromString(CallRecord());
            DTOTBL_Q_1 q = new DTOTBL_Q_1();
            // The flags combine as follows: blank with blank gives the plain name, S alone adds
            // Prueba, and S with S adds en Arriendo.
            q.setFENSATIXGratuito(new Reference(System.Text.Encoding.ASCII.GetBytes(trial), 0, 1, -1744830464));
            q.setFENSATIXArriendo(new Reference(System.Text.Encoding.ASCII.GetBytes(lease), 0, 1, -1744830464));
            FENSATIXSession.setDTOTBLQ(q);
            // TypeFENSATIX gives "ES" for this call record in all three cases, so only the edition
            // name depends on the trial and lease flags.
            Assert.Equal("ES", FENSATIXSession.TypeFENSATIX());
            Assert.Equal(name, FENSATIXSession.TypeFENSATIXString().Trim());
        }

        [Fact]
        public void WritesAndReadsFontSizeConfig()
        {
            string dir = Path.Combine(Path.GetTempPath(), "weltetec-cfg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The config file is read and written by the bare name FENSATIX.CFG, so the current
            // directory decides which file is used.
            string old = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(dir);
                // With no config file present, the read gives 0.
                Assert.Equal(0, FENSATIXFiles.ReadSIIGOCFG());
                // Writing over a file that has another line and an existing FontSize line shows
                // that only the FontSize value is replaced and the line order is kept.
                File.WriteAllText("FENSATIX.CFG", "[Otro] 1\n[FontSize] 9\n");
                FENSATIXFiles.WriteSIIGOCFG(14);
                Assert.Equal(14, FENSATIXFiles.ReadSIIGOCFG());
                Assert.Equal(new[] { "[Otro] 1", "[FontSize] 14" }, File.ReadAllLines("FENSATIX.CFG"));
            }
            finally { Directory.SetCurrentDirectory(old); Directory.Delete(dir, true); }
        }
    }
}
