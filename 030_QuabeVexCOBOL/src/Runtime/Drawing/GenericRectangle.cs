/*
 * Holds a screen region as a corner and a size. Right and Bottom add the size to the corner, so X
 * 5 with Width 10 gives Right 15, one past the last covered column, 14.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Drawing
{
    /// <summary>
    /// A region of a character screen: its top left corner and its size.
    /// </summary>
    [Serializable]
    public struct GenericRectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public GenericRectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Takes the corner from the point and the extent from the size.
        /// </summary>
        public GenericRectangle(GenericPoint location, GenericSize size)
            : this(location.X, location.Y, size.Width, size.Height)
        {
        }

        public int Left { get { return X; } }
        public int Top { get { return Y; } }
        public int Right { get { return X + Width; } }
        public int Bottom { get { return Y + Height; } }
    }
}
