/*
 * Tests the licence manager returned by LicenseManagerFactory in a setting with no licence daemon
 * and no licence server. Each test takes a fresh manager from NewManager. A failure shows either
 * as false plus a code from GetLastLicenseResult, or as a LicenseManagerException carrying a
 * Result or an inner exception. The Authorize test points the activation server setting at a local
 * ActivationServerStandIn. The last test round-trips error codes through EncodeError and
 * DecodeSafenetError.
 */
using System;
using AdminTool;
using QuabeVex.COBOL.CES;
using QuabeVex.COBOL.CES.Interfaces;
using Xunit;

namespace QuabeVex.COBOL.CES.Tests
{
    public class LicenseManagerTests
    {
        private static ILicenseManager3 NewManager()
        {
            // The cast throws InvalidCastException if the factory returns a manager without
            // ILicenseManager3.
            return (ILicenseManager3)new LicenseManagerFactory().GetLicenseManager();
        }

        [Fact]
        public void TryGetLicense_returns_no_token_when_licensing_refuses()
        {
            var manager = NewManager();
            manager.Initialize("Test Product", null);

            ILicenseToken token;
            // An empty salt array is a valid argument, so the call reaches licensing, which
            // refuses: no token and a result other than success.
            bool got = manager.TryGetLicense(null, "TestFeature", "1.0", new byte[0], true, out token);

            Assert.False(got);
            Assert.Null(token);
            Assert.NotEqual(LicenseResult.MFCES_ERROR_SUCCESS, manager.GetLastLicenseResult());
        }

        [Fact]
        public void TryGetLicense_without_salt_is_an_invalid_parameter()
        {
            var manager = NewManager();

            ILicenseToken token;
            // A null salt is rejected as an invalid parameter, even without calling Initialize.
            Assert.False(manager.TryGetLicense(null, "TestFeature", "1.0", null, true, out token));
            Assert.Equal(LicenseResult.MFCES_ERROR_INVALID_PARAMETER, manager.GetLastLicenseResult());
        }

        [Fact]
        public void InstallLicenses_of_a_network_licence_is_refused_by_the_licence_library()
        {
            var manager = NewManager();

            var e = Assert.Throws<LicenseManagerException>(() => manager.InstallLicenses("FEATURE NETWORK 1.0 NOTAKEY"));
            Assert.Equal(LicenseResult.MFCES_VLS_NO_SERVER_RUNNING, e.Result);
            // Calling it with no licence strings is an argument error rather than a licence error.
            Assert.Throws<ArgumentException>(() => manager.InstallLicenses());
        }

        [Fact]
        public void InstallLicenses_rejects_a_string_that_is_no_licence()
        {
            var e = Assert.Throws<LicenseManagerException>(() => NewManager().InstallLicenses("hello"));
            // A string that is no licence is wrapped with a LicenseException as the inner
            // exception.
            Assert.IsType<LicenseException>(e.InnerException);
        }

        [Fact]
        public void Authorize_is_refused_by_the_activation_server()
        {
            using (var server = new ActivationServer.ActivationServerStandIn())
            {
                server.Start("http://127.0.0.1:8766/");
                // Once is called before SetIni, and the server setting is changed before the
                // manager is created.
                CESWrapper.Once();
                CESWrapper.SetIni("activateservername", "http://127.0.0.1:8766/");
                var manager = (ILicenseManager2)NewManager();

                var e = Assert.Throws<LicenseManagerException>(() => manager.Authorize("ABCDEFGHIJKLMNOP"));

                // The server records which function was asked for last, and its refusal text comes
                // through in the inner exception.
                Assert.Equal("GetAuthData", server.LastRequestFunction);
                Assert.Contains(ActivationServer.ActivationServerStandIn.RefusedMessage, e.InnerException.Message);
            }
        }

        [Fact]
        public void Licence_counts_are_refused_while_the_licence_daemon_is_not_running()
        {
            var manager = NewManager();

            var e = Assert.Throws<LicenseManagerException>(() => manager.GetTotalLicenses("TestFeature", "1.0"));
            Assert.Equal(LicenseResult.MFCES_ERROR_DAEMON_NOT_RUNNING, e.Result);
            // An empty feature name is rejected with ArgumentException instead of the daemon
            // error.
            Assert.Throws<ArgumentException>(() => manager.GetAvailableLicenses("", "1.0"));
        }

        [Fact]
        public void The_licence_daemon_is_not_running()
        {
            Assert.False(NewManager().IsDaemonRunning(false));
        }

        [Theory]
        [InlineData(CESInterface.WHOSE_SAFENET, 18, 18)]
        [InlineData(CESInterface.WHOSE_CES, 13, 13)]
        [InlineData(CESInterface.WHOSE_AP, 5980, 3 * 1024 + 5980)]
        public void Errors_of_the_Sentinel_layer_decode_to_their_own_code(int whose, int code, int decoded)
        {
            // For WHOSE_SAFENET and WHOSE_CES the decoded value equals the code. For WHOSE_AP it
            // is 3 * 1024 added to the code: 5980 decodes to 9052.
            Assert.Equal(decoded, CESInterface.DecodeSafenetError(CESInterface.EncodeError(whose, code)));
        }
    }
}
