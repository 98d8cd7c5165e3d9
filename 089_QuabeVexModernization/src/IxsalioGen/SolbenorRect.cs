/*
 * Describes a screen rectangle as four scalars with units: a left and top position and a width and
 * height size. It turns them into WPF Rect values in pixels or in cells. Right and Bottom are
 * worked out again from start and size on every read, so they can't fall out of step. Conversions
 * that involve cells need each scalar's CellSize, which CopyCellSizeFrom fills from another
 * rectangle.
 */
using System;
using System.Windows;

namespace QuabeVex.Modernization.IxsalioGen
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Left={_left.Value},Top={_top.Value},Width={_width.Value},Height={_height.Value}")]
    public class SolbenorRect
    {
        [NonSerialized]
        SolbenorScalarPosition _left = new SolbenorScalarPosition();
        public SolbenorScalarPosition Left
        {
            get { return _left; }
            set { _left = value; Invalidate(); }
        }

        [NonSerialized]
        SolbenorScalarPosition _top = new SolbenorScalarPosition();
        public SolbenorScalarPosition Top
        {
            get { return _top; }
            set { _top = value; Invalidate(); }
        }

        [NonSerialized]
        SolbenorScalarSize _width = new SolbenorScalarSize();
        public SolbenorScalarSize Width
        {
            get { return _width; }
            set { _width = value; Invalidate(); }
        }

        [NonSerialized]
        SolbenorScalarSize _height = new SolbenorScalarSize();
        public SolbenorScalarSize Height
        {
            get { return _height; }
            set { _height = value; Invalidate(); }
        }

        /// <summary>
        /// This is the inclusive far edge in Solbenor form: a left at cell 5 with a width of 3
        /// cells gives a Right of 7, covering cells 5 to 7.
        /// </summary>
        public SolbenorScalarPosition Right { get { return _left.OffsetPosition(_width); } }
        public SolbenorScalarPosition Bottom { get { return _top.OffsetPosition(_height); } }

        /// <summary>
        /// Each part goes through the scalar's conversion, which clamps at zero, so a value below
        /// its origin gives 0 rather than a negative width or height.
        /// </summary>
        public Rect ToPixelRect { get { return new Rect(Left.InPixels, Top.InPixels, Width.InPixels, Height.InPixels); } }
        public Rect ToCellRect { get { return new Rect(Left.InCells, Top.InCells, Width.InCells, Height.InCells); } }
        public void Invalidate()
        {
        }
        public Size CellSize { get { return new Size(_width.CellSize, _height.CellSize); } }

        public SolbenorRect()
        {
        }

        /// <summary>
        /// Left and Top keep their default scalars, which are built with a NaN value.
        /// </summary>
        public SolbenorRect(SolbenorScalarSize width, SolbenorScalarSize height)
        {
            _width = width;
            _height = height;
            Invalidate();
        }

        public SolbenorRect(SolbenorScalarPosition x, SolbenorScalarPosition y, SolbenorScalarSize width, SolbenorScalarSize height)
        {
            _left = x;
            _top = y;
            _width = width;
            _height = height;
            Invalidate();
        }

        /// <summary>
        /// Only the cell sizes are copied. The units and values of this rectangle stay as they
        /// were, and the four scalars are changed in place rather than replaced.
        /// </summary>
        public void CopyCellSizeFrom(SolbenorRect src)
        {
            Left.CellSize = src.Left.CellSize;
            Top.CellSize = src.Top.CellSize;
            Width.CellSize = src.Width.CellSize;
            Height.CellSize = src.Height.CellSize;
        }
    }
}
