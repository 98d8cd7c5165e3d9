using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;

namespace QuabeVex.COBOL.ReservedWord
{
    /// <summary>
    /// Each dialect is one bit. Bit 0 marks context-sensitive words, and RSV_ALL sets every bit.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.Flags]
    public enum CobolDialect
    {
        RSV_NONE = 0,
        RSV_MF = -2147483648, // 0x80000000
        RSV_ANS74 = 1073741824, // 0x40000000
        RSV_ANS85 = 536870912, // 0x20000000
        RSV_ANS9X = 268435456, // 0x10000000
        RSV_XOPEN_3 = 134217728, // 0x08000000
        RSV_XOPEN_4 = 67108864, // 0x04000000
        RSV_SAA_1 = 33554432, // 0x02000000
        RSV_SAA_2 = 16777216, // 0x01000000
        RSV_OSVS = 8388608, // 0x00800000
        RSV_DOSVS = 4194304, // 0x00400000
        RSV_VSC2_1 = 2097152, // 0x00200000
        RSV_VSC2_2 = 1048576, // 0x00100000
        RSV_VSC2_3 = 524288, // 0x00080000
        RSV_VSC2_4 = 262144, // 0x00040000
        RSV_LE370_1 = 131072, // 0x00020000
        RSV_LE370_2 = 65536, // 0x00010000
        RSV_MVS = 32768, // 0x00008000
        RSV_RM = 16384, // 0x00004000
        RSV_MS_1 = 8192, // 0x00002000
        RSV_MS_2 = 4096, // 0x00001000
        RSV_DG = 2048, // 0x00000800
        RSV_ECM = 1024, // 0x00000400
        RSV_SNI = 512, // 0x00000200
        RSV_OS390 = 256, // 0x00000100
        RSV_DOTNET = 128, // 0x00000080
        RSV_ENTCOBOL = 64, // 0x00000040
        RSV_ACUSCREEN = 32, // 0x00000020
        RSV_SOLBENOR = 16, // 0x00000010
        RSV_SPARE_7 = 8, // 0x00000008
        RSV_SPARE_8 = 4, // 0x00000004
        RSV_SPARE_9 = 2, // 0x00000002
        RSV_CONTEXT = 1, // 0x00000001
        RSV_ALL = -1, // 0xFFFFFFFF
    }
}
