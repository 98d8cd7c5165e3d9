/*
 * A contract for a physical screen. Callers clear it and draw byte buffers with attribute arrays
 * at a position, move and read the caret, and read keys, shift state and size. Shutdown ends it.
 */
using System;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{
    /// <summary>
    /// Marked not CLS compliant because its members use uint and ushort.
    /// </summary>
    [CLSCompliant(false)]
    public interface IPhysicalScreen
    {
        void PreClearScreen();

        void ClearScreen(uint adisAttr);

        void UpdateScreen(GenericPoint pos, byte[] buffer, uint[] adisAttrs, int len);

        void SetCaret(GenericPoint caret);

        int GetCaretRow();

        int GetCaretCol();

        GenericPoint GetCaret();

        void Resize(int row, int col);

        int GetKey(SaveArea svp, int timeout);

        GenericSize GetScreenSize();

        void Shutdown(bool processExitStarted);

        int GetMaxLines();

        int GetMaxCols();

        ushort GetShiftState();

        bool GetKeyAvailable();

        void BeepConsole();
    }
}
