/*
 * Mouse button values; each button is its own bit, from bit 20 (0x100000) up to bit 24, and None
 * is zero.
 */
namespace QuabeVex.COBOL.Runtime.Drawing
{
    /// <summary>
    /// Mouse buttons.
    /// </summary>
    public enum GenericMouseButtons
    {
        None = 0,
        Left = 0x100000,
        Right = 0x200000,
        Middle = 0x400000,
        XButton1 = 0x800000,
        XButton2 = 0x1000000
    }
}
