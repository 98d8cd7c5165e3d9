using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;

namespace QuabeVex.COBOL.ReservedWord
{
    /// <summary>
    /// Helpers for testing which group a token value falls in.
    /// </summary>
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    public static class CobolTokenExtensions
    {
        /// <summary>
        /// Returns true if the token is a context-sensitive token.
        /// </summary>
        public static bool IsContextSensitive(this CobolToken token)
        {
            // The high byte of the token value selects the group, so 243 covers token values 62208
            // through 62463.
            return (uint) (int) token >> 8 == 243;
        }

        /// <summary>
        /// Returns true if the token is a special-register token.
        /// </summary>
        public static bool IsSpecialRegister(this CobolToken token)
        {
            // Special registers occupy the range 0x1301 through 0x13FF inclusive, so both ends
            // count.
            var k = (int) token;
            return k >= 4865 && k <= 5119;
        }
    }
}
