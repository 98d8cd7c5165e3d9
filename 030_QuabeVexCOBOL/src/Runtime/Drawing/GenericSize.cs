using System;

namespace QuabeVex.COBOL.Runtime.Drawing
{
    /// <summary>
    /// A width (columns) and height (rows) of a character screen.
    /// </summary>
    [Serializable]
    public struct GenericSize
    {
        public int Width;
        public int Height;

        public GenericSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }
}
