/*
 * Checks the common library's localized messages, its licence server parsing and its encryption
 * helpers. MessageFactory.getMessageSource gives a message source for a culture, whose getMessage
 * and getFormattedMessage turn keys into text. LicenseServer.getInstanceFromString reads a
 * "host~port" string and throws InvalidLicenseServer with error code 10115 for a bad host or port.
 */
using System.Globalization;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using Xunit;

namespace AutopassNCommon.Tests
{
    public class AutopassNCommonTests
    {
        [Theory]
        [InlineData("en-US", "The port is not valid: ")]
        [InlineData("fr-FR", "Le port n'est pas valide : ")]
        public void A_message_key_resolves_to_its_text_in_the_culture(string culture, string text)
        {
            // Each culture gets its own text; the French one keeps a space before the colon.
            MessageImpl messages = MessageFactory.getMessageSource(new CultureInfo(culture));

            Assert.Equal(text, messages.getMessage("error.invalid.port"));
        }

        [Fact]
        public void A_culture_without_a_bundle_falls_back_to_en_US()
        {
            // de-DE has no bundle, so the en-US text comes back rather than an error.
            Assert.Equal("The port is not valid: ", MessageFactory.getMessageSource(new CultureInfo("de-DE")).getMessage("error.invalid.port"));
        }

        [Fact]
        public void Formatted_messages_take_their_arguments()
        {
            MessageImpl messages = MessageFactory.getMessageSource(new CultureInfo("en-US"));

            // The single argument fills the file name slot inside the message text.
            Assert.Equal("The file c:/x.lic does not exist.", messages.getFormattedMessage("error.file.does.not.exist", "c:/x.lic"));
        }

        [Fact]
        public void A_message_key_the_bundle_lacks_gives_the_unknown_message_text()
        {
            MessageImpl messages = MessageFactory.getMessageSource(new CultureInfo("en-US"));

            // Plain and formatted lookups of an unknown key give the same fixed text; the
            // formatted one drops its argument.
            Assert.Equal("Unknown message id", messages.getMessage("no.such.key"));
            Assert.Equal("Unknown message id", messages.getFormattedMessage("no.such.key", "x"));
        }

        [Fact]
        public void A_licence_server_is_read_from_host_and_port()
        {
            // "~" separates host from port: "lshost~5815" gives host "lshost" and port 5815.
            LicenseServer server = LicenseServer.getInstanceFromString("lshost~5815");

            Assert.Equal("lshost", server.HostName);
            Assert.Equal(5815, server.Port);
        }

        [Theory]
        [InlineData("lshost~abc", "The port is not valid: abc")]
        [InlineData("lshost~-1", "The port is not valid: -1")]
        [InlineData("~5815", "The host name is not valid.")]
        public void A_bad_licence_server_is_rejected_with_its_coded_message(string spec, string message)
        {
            // A non-numeric port, a negative port and an empty host all throw the same exception
            // type with code 10115.
            var e = Assert.Throws<InvalidLicenseServer>(() => LicenseServer.getInstanceFromString(spec));

            Assert.Equal(10115, e.AutopassNErrorDetails.ErrorCode);
            // The expected text is searched in Message and CustomMessage joined together, so
            // either may hold it.
            Assert.Contains(message, e.Message + e.AutopassNErrorDetails.CustomMessage);
        }

        [Fact]
        public void Encryption_goes_to_the_crypto_library_which_refuses_without_its_keys()
        {
            // "DEFAULT" encryption fails with code 8061 here, while "NONE" returns the input
            // unchanged.
            var e = Assert.Throws<AutopassNException>(() => Utilities.getEncryptedString("secret", "DEFAULT"));

            Assert.Equal(8061, e.AutopassNErrorDetails.ErrorCode);
            Assert.Equal("plain", Utilities.getDecryptedString("plain", "NONE"));
        }
    }
}
