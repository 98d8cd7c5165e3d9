using System;
using System.IO;

namespace QuataZa {
    // Locations shared by the connection tools.
    public static class QuataZaCommon {
        // Per-user folder where galnelor leaves its .bin result files (ends with a separator).
        public static readonly string LOC_APP_DATA_MF = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + "QuabeVex" + Path.DirectorySeparatorChar;
    }
}
