/*
 * Signals that input ran out partway through a document; HandleEndOfInput throws it.
 */
using System;

namespace QuabeVex.COBOL.XmlParse {

    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    class PrematureEndException : Exception {
    }
}
