using System;

namespace QuabeVex.COBOL.Runtime.Drawing
{
    /// <summary>
    /// A column (X) and row (Y) position on a character screen.
    /// </summary>
    [Serializable]
    public struct GenericPoint
    {
        public static readonly GenericPoint Empty = new GenericPoint();

        public int X;
        public int Y;

        public GenericPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
