/*
 * Runs Admin Tool console commands in the test process and checks their captured console text.
 * Each test builds an argument array, lets UIFactory pick the user interface from it and executes
 * that same array, so several commands can follow one another in a single run. Two tests start a
 * local activation server or AutoPass daemon. The daemon test sets CESWrapper's static host and
 * port directly and restores the host afterwards.
 */
using System;
using System.IO;
using AdminTool;
using Xunit;

namespace AdminTool.Tests
{
    /// <summary>
    /// The console commands of the Admin Tool, run as the program runs them (args[0] is the mode
    /// switch), against the refusing licence library stand-ins.
    /// </summary>
    public class AdminToolCommandTests
    {
        /// <summary>
        /// Console.Out is swapped for a StringWriter and put back in finally, so a command that
        /// throws does not leave later tests writing into this test's buffer.
        /// </summary>
        private static string Run(params string[] args)
        {
            TextWriter saved = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                new UIFactory().GetUserInterface(args).Execute(args);
            }
            finally
            {
                Console.SetOut(saved);
            }
            return output.ToString();
        }

        [Fact]
        public void List_shows_no_licences_of_a_refusing_licence_system()
        {
            string output = Run("-c", "list");

            Assert.Contains("Licensing error: Licensing initialization failed error 1029", output);
            Assert.Contains("Server Licenses", output);
            Assert.Contains("Standalone Licenses", output);
            Assert.Contains("==End of licenses list==", output);
            Assert.DoesNotContain("Feature:", output);
        }

        [Theory]
        [InlineData("commuted", "Commuted Licenses")]
        [InlineData("commutable", "Commutable Licenses")]
        [InlineData("nonsense", "Error invalid argument")]
        public void List_of_one_kind(string kind, string expected)
        {
            Assert.Contains(expected, Run("-c", "list", kind));
        }

        [Fact]
        public void Id_checks_the_machine_id()
        {
            Assert.Contains("Machine Id OK", Run("-c", "id"));
        }

        [Fact]
        public void Get_reads_a_setting_and_unknown_names_read_as_unknown()
        {
            // Two get commands run in one call; a name with no setting is printed with ??? as its
            // value.
            string output = Run("-c", "get", "lshost", "get", "nosuchsetting");

            Assert.Contains("lshost=localhost", output);
            Assert.Contains("nosuchsetting=???", output);
        }

        [Fact]
        public void Activate_is_refused_by_the_activation_server()
        {
            using (var server = new ActivationServer.ActivationServerStandIn())
            {
                server.Start("http://127.0.0.1:8767/");

                // set runs before activate in the same argument list, which points the activation
                // at the local server listening on port 8767.
                string output = Run("-c", "set", "activateservername", "http://127.0.0.1:8767/", "activate", "ABCDEFGHIJKLMNOP");

                Assert.Contains("Set activateservername=http://127.0.0.1:8767/", output);
                Assert.Contains("Error: Unable to retrieve the authorization information (result 1)", output);
                Assert.DoesNotContain("installed successfully", output);
            }
        }

        [Theory]
        [InlineData("activate")]
        [InlineData("install")]
        [InlineData("set", "lshost")]
        public void Commands_without_their_arguments_say_so(params string[] command)
        {
            // Puts the console switch in front of the theory's words, so {"set", "lshost"} becomes
            // {"-c", "set", "lshost"}.
            var args = new string[command.Length + 1];
            args[0] = "-c";
            command.CopyTo(args, 1);
            Assert.Contains("Error - missing arguments.", Run(args));
        }

        [Fact]
        public void Install_of_a_network_licence_is_refused()
        {
            string output = Run("-c", "install", "FEATURE NETWORK 1.0 NOTAKEY");

            Assert.Contains("Error:Error installing licenses error 1029", output);
        }

        [Fact]
        public void Commute_of_an_unknown_product_is_refused()
        {
            Assert.Contains("Error product ...NoProduct... not-commutable or not unique[0].", Run("-c", "commute", "NoProduct", "7"));
        }

        [Fact]
        public void A_licence_file_install_is_refused_by_the_AutoPass_daemon()
        {
            using (var daemon = new AutoPassDaemon.AutoPassDaemonStandIn(0))
            {
                daemon.Start();
                CESWrapper.Once();
                try
                {
                    // autopassHost is static and shared with every other test, so the finally
                    // block sets it back to empty.
                    CESWrapper.autopassHost = "127.0.0.1";
                    CESWrapper.autopassPort = daemon.Port;

                    var e = Assert.Throws<LicenseException>(() => CESWrapper.InstallLicensesFromFile("licences.xml"));

                    Assert.Contains("\"action\":\"addLicenseFromFile\"", daemon.LastRequest);
                    // The expected code is built with EncodeError from the daemon's refusal code
                    // rather than written as a number.
                    Assert.Contains("error " + CESInterface.EncodeError(CESInterface.WHOSE_AP, AutoPassDaemon.AutoPassDaemonStandIn.RefusedCode), e.Message);
                    // A refused install leaves no server licence rows.
                    Assert.Equal(0, CESWrapper.GetServerLicenses(new Licenses()).License.Rows.Count);
                }
                finally
                {
                    CESWrapper.autopassHost = "";
                }
            }
        }

        [Fact]
        public void A_wrong_command_does_nothing()
        {
            string output = Run("-c", "frobnicate");

            // The first output line is only the terminal banner.
            Assert.Equal("Terminal Interface Called", output.Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0]);
            // The licence system's own "Licensing error" text is cut out first, so only errors
            // from the unknown command itself would fail the check.
            Assert.DoesNotContain("Error", output.Replace("Licensing error", ""));
        }
    }
}
