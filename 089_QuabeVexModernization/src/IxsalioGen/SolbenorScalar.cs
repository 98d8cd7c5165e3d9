/*
 * Models one screen coordinate or extent as a number with a unit, an optional cell size and an
 * optional plus or minus offset. It converts between cells, pixels and the 1-based Solbenor forms.
 * Positions and sizes differ only in the origin that Base takes off before scaling, which lets
 * OffsetPosition add a size to a position and lets Difference turn two positions into a size. A
 * relative scalar keeps its number in PlusOrMinusValue until FinalizePositionUsingPlusMinus works
 * out Value from the previous control's position and size.
 */
using System;

namespace QuabeVex.Modernization.IxsalioGen
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{Value}, Units={_unit}, ValueSource={_valueSource}, ValueSourcePath={_valueSourcePath}")]
    public class SolbenorScalar : SourcedNumericValue
    {
        public enum Kind { Undefined, Position, Size }
        public enum Units { Undefined, Unspecified, Cells, Pixels, Lines, GridLines }
        public enum PlusMinus { Unspecified, Plus, Minus }

        Units _unit = Units.Unspecified;
        public Units Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
                OnChanged();
            }
        }

        bool _implicitUnits;

        /// <summary>
        /// This stays NaN until it is set, so every cell-to-pixel or pixel-to-cell conversion gives
        /// NaN until a cell size is supplied, for example by SolbenorRect.CopyCellSizeFrom.
        /// </summary>
        double _cellSize = Double.NaN;
        public double CellSize
        {
            get
            {
                return _cellSize;
            }
            set
            {
                _cellSize = value;
                OnChanged();
            }
        }

        private PlusMinus _plusOrMinus = PlusMinus.Unspecified;

        public PlusMinus PlusOrMinus
        {
            get => _plusOrMinus;
            set
            {
                _plusOrMinus = value;
                OnChanged();
            }
        }

        double _plusOrMinusValue = Double.NaN;
        public double PlusOrMinusValue
        {
            get => _plusOrMinusValue;
            set
            {
                _plusOrMinusValue = value;
                OnChanged();
            }
        }

        public bool UnitIsCells { get { return Unit == Units.Cells; } }
        public bool UnitIsPixels { get { return Unit == Units.Pixels; } }

        public bool UnitIsLines { get { return Unit == Units.Lines; } }
        public bool UnitIsGridLines { get { return Unit == Units.GridLines; } }

        public bool UnitsAreImplicit { get => _implicitUnits; set => _implicitUnits = value; }

        public bool PlusOrMinusSpecified { get => PlusOrMinus != PlusMinus.Unspecified; }

        readonly Kind _kind;

        /// <summary>
        /// When a sign is given, the number is stored as the offset and Value is not set here.
        /// FinalizePositionUsingPlusMinus computes it later. Without a sign, the number becomes
        /// Value directly.
        /// </summary>
        public SolbenorScalar(Kind kind, double value, Units unit = Units.Unspecified, double cellSize = Double.NaN, PlusMinus plusOrMinus = PlusMinus.Unspecified)
        {
            _kind = kind;
            _cellSize = cellSize;
            _unit = unit;
            _plusOrMinus = plusOrMinus;
            if (_plusOrMinus != PlusMinus.Unspecified)
                _plusOrMinusValue = value;
            else
                _value = value;
        }

        /// <summary>
        /// Only cells and pixels have a letter; every other unit, including Lines and GridLines,
        /// gives "??".
        /// </summary>
        public string UnitString
        {
            get
            {
                if (UnitIsCells)
                    return "c";
                else
                    if (UnitIsPixels)
                    return "p";
                else
                    return "??";
            }
        }

        /// <summary>
        /// Positions are 1-based and sizes 0-based; this origin is taken off before scaling and put
        /// back for the Solbenor forms.
        /// </summary>
        private int Base
        {
            get
            {
                if (_kind == Kind.Position) return 1;
                return 0;
            }
        }

        /// <summary>
        /// Example: a Position of 5 cells with CellSize 8 gives (5 - 1) * 8 = 32 pixels. A Size of
        /// 3 Lines gives 3 * 13 + 4 = 43. A Position of 0 clamps to 0. Undefined or unspecified
        /// units give NaN.
        /// </summary>
        public double InPixels { get { return UnitIsCells ? Math.Max(Value - Base, 0) * CellSize : UnitIsPixels ? Math.Max(Value - Base, 0) : UnitIsLines ? Math.Max(Value - Base, 0) * 13 + 4 : UnitIsGridLines ? Math.Max(Value - Base, 0) * 20 : Double.NaN; } }
        /// <summary>
        /// Only pixel and cell units convert. A Size of 24 pixels with CellSize 8 gives 3 cells;
        /// lines, grid lines and unspecified units give NaN.
        /// </summary>
        public double InCells { get { return UnitIsPixels ? Math.Max(Value - Base, 0) / CellSize : UnitIsCells ? Math.Max(Value - Base, 0) : Double.NaN; } }

        /// <summary>
        /// The origin is put back after conversion, so a Position of 5 cells with CellSize 8 is 33
        /// here, while a Size is unchanged.
        /// </summary>
        public double InSolbenorPixels
        {
            get
            {
                return InPixels + Base;
            }
        }

        public double InSolbenorCells
        {
            get
            {
                return InCells + Base;
            }
        }

        /// <summary>
        /// The unit of this scalar decides whether the previous control is read in cells or in
        /// pixels. The start is the previous position; a size with a real value moves it to the
        /// previous control's last cell or pixel; then the signed offset is applied. Example in
        /// cells: previous position 5, size 3 and Plus 2 give 5 + (3 - 1) + 2 = 9.
        /// </summary>
        public void FinalizePositionUsingPlusMinus(SolbenorScalarPosition prevCtrlPosition, SolbenorScalarSize prevCtrlSize = null)
        {
            if (UnitIsCells)
            {
                Value = prevCtrlPosition.InSolbenorCells;
                if (prevCtrlSize != null && !Double.IsNaN(prevCtrlSize.Value))
                    Value += prevCtrlSize.InCells - 1;
            }
            else
            {
                Value = prevCtrlPosition.InSolbenorPixels;
                if (prevCtrlSize != null && !Double.IsNaN(prevCtrlSize.Value))
                    Value += prevCtrlSize.InPixels - 1;
            }
            // Any sign other than Plus, Unspecified included, subtracts.
            if (PlusOrMinus == PlusMinus.Plus)
                Value += PlusOrMinusValue;
            else
                Value -= PlusOrMinusValue;
        }

        /// <summary>
        /// Value is right-aligned in four characters with one decimal, then comes the unit letter
        /// and any signed offset, e.g. " 5.0c(+2.0c)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0,4:#0.0}{1}{2}",
                               Value,
                               UnitIsCells ? "c" : UnitIsPixels ? "p" : "",
                               PlusOrMinus == PlusMinus.Plus ? "(" + PlusOrMinusValue.ToString("+#0.0") + (UnitIsCells ? "c)" : UnitIsPixels ? "p)" : ")") :
                               PlusOrMinus == PlusMinus.Minus ? "(" + PlusOrMinusValue.ToString("-#0.0") + (UnitIsCells ? "c)" : UnitIsPixels ? "p)" : ")") :
                                                                ""
                              );
        }

        public override void OnChanged()
        {
        }
    }

    public class SolbenorScalarPosition : SolbenorScalar
    {
        public SolbenorScalarPosition(double value = Double.NaN, Units unit = Units.Unspecified, double cellSize = Double.NaN, PlusMinus plusOrMinus = PlusMinus.Unspecified) : base(Kind.Position, value, unit, cellSize, plusOrMinus)
        {
        }

        public SolbenorScalarPosition() : base(Kind.Position, Double.NaN, Units.Unspecified, Double.NaN, PlusMinus.Unspecified)
        {
        }

        /// <summary>
        /// Gives a new position at the inclusive far end of the offset. In cells, 5 plus a 3-cell
        /// size gives 7; in pixels, 10 plus a 20-pixel size gives 29. The offset is converted into
        /// this position's unit, any unit other than cells goes through the pixel forms, and a NaN
        /// offset leaves just the start in Solbenor form.
        /// </summary>
        public SolbenorScalarPosition OffsetPosition(SolbenorScalarSize offset)
        {
            double c;
            if (UnitIsCells)
            {
                c = InSolbenorCells;
                if (!Double.IsNaN(offset.Value))
                    c += offset.InCells - 1;
            }
            else
            {
                c = InSolbenorPixels;
                if (!Double.IsNaN(offset.Value))
                    c += offset.InPixels - 1;
            }
            // The sign is set after construction, so the constructor stores c in Value rather than
            // treating it as the offset.
            return new SolbenorScalarPosition(c, Unit, CellSize) { PlusOrMinus = PlusOrMinus };
        }

        /// <summary>
        /// Does the reverse of OffsetPosition: it gives the inclusive size from the offset up to
        /// this position, so 7 less 5 in cells gives 7 - (5 - 1) = 3.
        /// </summary>
        public SolbenorScalarSize Difference(SolbenorScalarPosition offset)
        {
            double c;
            if (UnitIsCells)
            {
                c = InSolbenorCells;
                if (!Double.IsNaN(offset.Value))
                    c -= offset.InSolbenorCells - 1;
            }
            else
            {
                c = InSolbenorPixels;
                if (!Double.IsNaN(offset.Value))
                    c -= offset.InSolbenorPixels - 1;
            }
            // CobolText holds the result written with the invariant culture, so 2.5 becomes "2.5"
            // under any locale.
            return new SolbenorScalarSize(c, Unit, CellSize) { PlusOrMinus = PlusOrMinus, CobolText = c.ToString(System.Globalization.CultureInfo.InvariantCulture) };
        }
    }

    public class SolbenorScalarSize : SolbenorScalar
    {
        public SolbenorScalarSize(double value = Double.NaN, Units unit = Units.Unspecified, double cellSize = Double.NaN, PlusMinus plusOrMinus = PlusMinus.Unspecified) : base(Kind.Size, value, unit, cellSize, plusOrMinus)
        {
        }

        public SolbenorScalarSize() : base(Kind.Size, Double.NaN, Units.Unspecified, Double.NaN, PlusMinus.Unspecified)
        {
        }
    }
}
