using QuabeVex.Modernization.KenlyGen;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
    public abstract partial class ScreenGenericItemType
    {
        public abstract void GatherPropertiesOfUiElement();

        #region Cooked proeprties

        /// <summary>
        /// Get the owning <see cref="ScreenDataItemType"/>.
        /// </summary>
        [XmlIgnore]
        public ScreenDataItemType Screen
        {
            // Walks up through nested screen items until a ScreenDataItemType ancestor is found;
            // returns null when the direct parent is not a screen item at all.
            get { return Parent is ScreenGenericItemType ? ((Parent is ScreenDataItemType)? (ScreenDataItemType)Parent : ((ScreenGenericItemType)Parent).Screen) : null; }
        }

        // CHOICE in .Item1

        /// <summary>
        /// The column of the screen item.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumn; } }
        [XmlIgnore]
        public OperandType ScreenColumn { get { return ScreenColumnSpecified ? Item1 : null; } }

        /// <summary>
        /// The <see cref="ScreenColumn"/> in more instructive negative terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnMinusSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnMinus; } }
        [XmlIgnore]
        public OperandType ScreenColumnMinus { get { return ScreenColumnMinusSpecified ? Item1 : null; } }

        /// <summary>
        /// The <see cref="ScreenColumn"/> in more instructive positive terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnPlusSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnPlus; } }
        [XmlIgnore]
        public OperandType ScreenColumnPlus { get { return ScreenColumnPlusSpecified ? Item1 : null; } }

        /// <summary>
        /// The column specified explicitly as a <see cref="ScreenColumn"/> in cell units.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnCellsSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnCells; } }
        [XmlIgnore]
        public OperandType ScreenColumnCells { get { return ScreenColumnCellsSpecified ? Item1 : null; } }
        /// <summary>
        /// The <see cref="ScreenColumnCells"/> in more instructive negative terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnMinusCellsSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnMinusCells; } }
        [XmlIgnore]
        public OperandType ScreenColumnMinusCells { get { return ScreenColumnMinusCellsSpecified ? Item1 : null; } }
        /// <summary>
        /// The <see cref="ScreenColumnCells"/> in more instructive positive terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnPlusCellsSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnPlusCells; } }
        [XmlIgnore]
        public OperandType ScreenColumnPlusCells { get { return ScreenColumnPlusCellsSpecified ? Item1 : null; } }

        /// <summary>
        /// The column specified explicitly as a <see cref="ScreenColumn"/> in pixel units.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnPixelsSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnPixels; } }
        [XmlIgnore]
        public OperandType ScreenColumnPixels { get { return ScreenColumnPixelsSpecified ? Item1 : null; } }
        /// <summary>
        /// The <see cref="ScreenColumnPixels"/> in more instructive negative terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnMinusPixelsSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnMinusPixels; } }
        [XmlIgnore]
        public OperandType ScreenColumnMinusPixels { get { return ScreenColumnMinusPixelsSpecified ? Item1 : null; } }
        /// <summary>
        /// The <see cref="ScreenColumnPixels"/> in more instructive positive terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenColumnPlusPixelsSpecified { get { return Item1Specified && Item1ElementName == Item1ChoiceType.ScreenColumnPlusPixels; } }
        [XmlIgnore]
        public OperandType ScreenColumnPlusPixels { get { return ScreenColumnPlusPixelsSpecified ? Item1 : null; } }

        // CHOICE in .Item2

        /// <summary>
        /// The row of the screen item.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLineSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLine; } }
        [XmlIgnore]
        public OperandType ScreenLine { get { return ScreenLineSpecified ? Item2 : null; } }

        /// <summary>
        /// The <see cref="ScreenLine"/> in more instructive negative terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLineMinusSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLineMinus; } }
        [XmlIgnore]
        public OperandType ScreenLineMinus { get { return ScreenLineMinusSpecified ? Item2 : null; } }

        /// <summary>
        /// The <see cref="ScreenLine"/> in more instructive positive terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLinePlusSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLinePlus; } }
        [XmlIgnore]
        public OperandType ScreenLinePlus { get { return ScreenLinePlusSpecified ? Item2 : null; } }

        /// <summary>
        /// The row specified explicitly as a <see cref="ScreenLine"/> in cell units.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLineCellsSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLineCells; } }
        [XmlIgnore]
        public OperandType ScreenLineCells { get { return ScreenLineCellsSpecified ? Item2 : null; } }
        /// <summary>
        /// The <see cref="ScreenLineCells"/> in more instructive negative terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLineMinusCellsSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLineMinusCells; } }
        [XmlIgnore]
        public OperandType ScreenLineMinusCells { get { return ScreenLineMinusCellsSpecified ? Item2 : null; } }
        /// <summary>
        /// The <see cref="ScreenLineCells"/> in more instructive positive terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLinePlusCellsSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLinePlusCells; } }
        [XmlIgnore]
        public OperandType ScreenLinePlusCells { get { return ScreenLinePlusCellsSpecified ? Item2 : null; } }

        /// <summary>
        /// The row specified explicitly as a <see cref="ScreenLine"/> in pixel units.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLinePixelsSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLinePixels; } }
        [XmlIgnore]
        public OperandType ScreenLinePixels { get { return ScreenLinePixelsSpecified ? Item2 : null; } }
        /// <summary>
        /// The <see cref="ScreenLinePixels"/> in more instructive negative terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLineMinusPixelsSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLineMinusPixels; } }
        [XmlIgnore]
        public OperandType ScreenLineMinusPixels { get { return ScreenLineMinusPixelsSpecified ? Item2 : null; } }
        /// <summary>
        /// The <see cref="ScreenLinePixels"/> in more instructive positive terms.
        /// </summary>
        [XmlIgnore]
        public bool ScreenLinePlusPixelsSpecified { get { return Item2Specified && Item2ElementName == Item2ChoiceType.ScreenLinePlusPixels; } }
        [XmlIgnore]
        public OperandType ScreenLinePlusPixels { get { return ScreenLinePlusPixelsSpecified ? Item2 : null; } }

        // CHOICE in .Item3

        [XmlIgnore]
        public bool SizeSpecified { get { return Item3Specified && Item3ElementName == Item3ChoiceType.Size; } }
        [XmlIgnore]
        public OperandType Size { get { return SizeSpecified ? Item3 : null; } }

        [XmlIgnore]
        public bool SizeCellsSpecified { get { return Item3Specified && Item3ElementName == Item3ChoiceType.SizeCells; } }
        [XmlIgnore]
        public OperandType SizeCells { get { return SizeCellsSpecified ? Item3 : null; } }

        [XmlIgnore]
        public bool SizePixelsSpecified { get { return Item3Specified && Item3ElementName == Item3ChoiceType.SizePixels; } }
        [XmlIgnore]
        public OperandType SizePixels { get { return SizePixelsSpecified ? Item3 : null; } }

        // CHOICE in .Item

        [XmlIgnore]
        public bool LinesSpecified { get { return ItemSpecified && ItemElementName == ItemChoiceType.Lines; } }
        [XmlIgnore]
        public OperandType Lines { get { return LinesSpecified ? Item : null; } }

        [XmlIgnore]
        public bool LinesCellsSpecified { get { return ItemSpecified && ItemElementName == ItemChoiceType.LinesCells; } }
        [XmlIgnore]
        public OperandType LinesCells { get { return LinesCellsSpecified ? Item : null; } }

        [XmlIgnore]
        public bool LinesPixelsSpecified { get { return ItemSpecified && ItemElementName == ItemChoiceType.LinesPixels; } }
        [XmlIgnore]
        public OperandType LinesPixels { get { return LinesPixelsSpecified ? Item : null; } }

        // CHOICE in .Items

        /// <summary>
        /// True when a USING, FROM or TO clause is present.
        /// </summary>
        [XmlIgnore]
        public bool TransferSpecified { get { return ItemsSpecified && (UsingSpecified || FromSpecified || ToSpecified); } }

        /// <summary>
        /// The operand of the USING, FROM or TO clause, in that order of preference.
        /// </summary>
        [XmlIgnore]
        public OperandType TransferItem
        {
            get
            {
                // USING wins over FROM, and FROM over TO, when several transfer clauses are
                // present.
                if (UsingSpecified)
                    return UsingItem;
                if (FromSpecified)
                    return FromItem;
                if (ToSpecified)
                    return ToItem;
                return null;
            }
        }

        [XmlIgnore]
        public bool UsingSpecified { get { return ItemsSpecified && ItemsElementName.Any(x => x == ItemsChoiceType.Using); } }
        [XmlIgnore]
        public OperandType UsingItem
        {
            get
            {
                int index = -1;
                if (ItemsSpecified)
                    index = Array.FindIndex(ItemsElementName, x => x == ItemsChoiceType.Using);
                // Items and ItemsElementName are parallel arrays, so the index found in the name
                // array selects the matching operand.
                return index == -1 ? null : Items[index];
            }
        }

        [XmlIgnore]
        public bool FromSpecified { get { return ItemsSpecified && ItemsElementName.Any(x => x == ItemsChoiceType.From); } }
        [XmlIgnore]
        public OperandType FromItem
        {
            get
            {
                int index = -1;
                if (ItemsSpecified)
                    index = Array.FindIndex(ItemsElementName, x => x == ItemsChoiceType.From);
                return index == -1 ? null : Items[index];
            }
        }

        [XmlIgnore]
        public bool ToSpecified { get { return ItemsSpecified && ItemsElementName.Any(x => x == ItemsChoiceType.To); } }
        [XmlIgnore]
        public OperandType ToItem
        {
            get
            {
                int index = -1;
                if (ItemsSpecified)
                    index = Array.FindIndex(ItemsElementName, x => x == ItemsChoiceType.To);
                return index == -1 ? null : Items[index];
            }
        }

        #endregion Cooked properties

        #region Display Only Properties

        /// <summary>
        /// A collection of the screen designations (as Tuples) found in .Lines, .Size, ScreenLine, ScreenColumn
        /// and the various dimension, color, menu, visible and enabled properties.
        /// </summary>
        private IEnumerable<Tuple<AcceptDisplayWithEnumType, OperandType>> VariousProperties()
        {
            List<Tuple<AcceptDisplayWithEnumType, OperandType>> features = new List<Tuple<AcceptDisplayWithEnumType, OperandType>>();

            // Only one of the Lines variants can be present because they share the Item choice;
            // each is reported as Lines regardless of units.
            if (LinesSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.Lines, Lines));
            else if (LinesCellsSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.Lines, LinesCells));
            else if (LinesPixelsSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.Lines, LinesPixels));

            if (SizeSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.SIZE, Size));
            else if (SizeCellsSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.SIZE, SizeCells));
            else if (SizePixelsSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.SIZE, SizePixels));

            if (ScreenLineSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.LINENUMBER, ScreenLine));
            if (ScreenColumnSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.COLUMNNUMBER, ScreenColumn));
            if (MaxheightSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.MaxHeight, Maxheight));
            if (MaxwidthSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.MaxWidth, Maxwidth));
            if (MinheightSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.MinHeight, Minheight));
            if (MinwidthSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.MinWidth, Minwidth));
            if (ColorSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.Color, Color));
            if (BackgroundcolorSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.BackgroundColor, Backgroundcolor));
            if (ForegroundcolorSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.ForegroundColor, Foregroundcolor));
            if (MenuSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.PopUp, Menu));

            if (VisibleSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.Visible, Visible));
            if (EnabledSpecified)
                features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(AcceptDisplayWithEnumType.Enabled, Enabled));

            return features;
        }

        /// <summary>
        /// From the collection of screen specifications in <see cref="VariousProperties"/> this method returns the subset that are not
        /// <see cref="IStaticValueOperandType"/>s.
        /// </summary>
        public IEnumerable<Tuple<AcceptDisplayWithEnumType, OperandType>> DynamicVariousProperties()
        {
            List<Tuple<AcceptDisplayWithEnumType, OperandType>> features = new List<Tuple<AcceptDisplayWithEnumType, OperandType>>();

            foreach (Tuple<AcceptDisplayWithEnumType, OperandType> item in VariousProperties())
            {
                // Literal operands are dropped; only values that can change at run time are
                // returned.
                if (!(item.Item2 is IStaticValueOperandType))
                    features.Add(new Tuple<AcceptDisplayWithEnumType, OperandType>(item.Item1, item.Item2));
            }

            return features;
        }

        /// <summary>
        /// Obtain the members of the <see cref="ControlProperties"/> collection whose type is <see cref="DataOperandType"/>.
        /// </summary>
        public IEnumerable<Tuple<ItemsChoiceType2, DataOperandType>> DynamicControlProperties()
        {
            List<Tuple<ItemsChoiceType2, DataOperandType>> features = new List<Tuple<ItemsChoiceType2, DataOperandType>>();

            if (ControlPropertiesSpecified && ControlProperties.ItemsSpecified)
            {
                // ControlProperties.Items and ItemsElementName are parallel arrays; position i in
                // one names the entry at i in the other.
                for (int i = 0; i < ControlProperties.Items.Count(); i++)
                {
                    OperandType candidate = ControlProperties.Items[i];
                    if (candidate is DataOperandType)
                        features.Add(new Tuple<ItemsChoiceType2, DataOperandType>(ControlProperties.ItemsElementName[i], (DataOperandType)candidate));
                }
            }

            return features;
        }


        #endregion Display Only Properties

        #region Dynamic Storage Properties

        /// <summary>
        /// Out of cooked convenience, store an index here for any given screen item.
        /// </summary>
        [XmlIgnore]
        public int ScreenItemIndex { get; set; }

        #endregion Dynamic Storage Properties

        #region Geometry logic


        /// <summary>
        /// Control geometry. +- unspecified (with screen-coordinates always absolute).
        /// </summary>
        [XmlIgnore]
        public SolbenorRect Rectangle { get; private set; }

        /// <summary>
        /// Set <see cref="Rectangle"/> using LINE and COLUMN, RELATIVE or unspecified location for the LINE|COLUMN and using SIZE|LINES or CELLS|PIXELS for dimensions.
        /// </summary>
        /// <remarks>
        /// The logic here checks the screen item for "+" or "-" and if one is found it uses the previousRect passed in as the screen
        /// object that is being referenced. If none is found "previousRect" may be passed in as null.
        /// </remarks>
        public virtual void MakeSolbenorRectangle(SolbenorRect previousRect)
        {
            // Rectangle is rebuilt from scratch on every call, so nothing from an earlier layout
            // pass survives; callers must lay out items in screen order because relative positions
            // read the previous item's finished rectangle.
            Rectangle = new SolbenorRect();

#region Top/Left

            // There are many permutations of plus and minus. Then can be embedded in cell or pixel units and they are separated out.
            if (ScreenLineCellsSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLineCells, SolbenorScalar.Units.Cells);
            }
            else if (ScreenLinePixelsSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLinePixels, SolbenorScalar.Units.Pixels);
            }
            else if (ScreenLineSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLine, SolbenorScalar.Units.Unspecified); // leave units as Unspecfied.
            }
            else if (ScreenLinePlusCellsSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLinePlusCells, SolbenorScalar.Units.Cells, SolbenorScalar.PlusMinus.Plus);
            }
            else if (ScreenLinePlusPixelsSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLinePlusPixels, SolbenorScalar.Units.Pixels, SolbenorScalar.PlusMinus.Plus);
            }
            else if (ScreenLinePlusSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLinePlus, SolbenorScalar.Units.Unspecified, SolbenorScalar.PlusMinus.Plus);
            }
            else if (ScreenLineMinusCellsSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLineMinusCells, SolbenorScalar.Units.Cells, SolbenorScalar.PlusMinus.Minus);
            }
            else if (ScreenLineMinusPixelsSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLineMinusPixels, SolbenorScalar.Units.Pixels, SolbenorScalar.PlusMinus.Minus);
            }
            else if (ScreenLineMinusSpecified)
            {
                Rectangle.Top = Init_position_size_helper<SolbenorScalarPosition>(ScreenLineMinus, SolbenorScalar.Units.Unspecified, SolbenorScalar.PlusMinus.Minus);
            }

            if (ScreenColumnCellsSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnCells, SolbenorScalar.Units.Cells);
            }
            else if (ScreenColumnPixelsSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnPixels, SolbenorScalar.Units.Pixels);
            }
            else if (ScreenColumnSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumn, SolbenorScalar.Units.Unspecified); // leave units as Unspecfied.
            }
            else if (ScreenColumnPlusCellsSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnPlusCells, SolbenorScalar.Units.Cells, SolbenorScalar.PlusMinus.Plus);
            }
            else if (ScreenColumnPlusPixelsSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnPlusPixels, SolbenorScalar.Units.Pixels, SolbenorScalar.PlusMinus.Plus);
            }
            else if (ScreenColumnPlusSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnPlus, SolbenorScalar.Units.Unspecified, SolbenorScalar.PlusMinus.Plus);
            }
            else if (ScreenColumnMinusCellsSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnMinusCells, SolbenorScalar.Units.Cells, SolbenorScalar.PlusMinus.Minus);
            }
            else if (ScreenColumnMinusPixelsSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnMinusPixels, SolbenorScalar.Units.Pixels, SolbenorScalar.PlusMinus.Minus);
            }
            else if (ScreenColumnMinusSpecified)
            {
                Rectangle.Left = Init_position_size_helper<SolbenorScalarPosition>(ScreenColumnMinus, SolbenorScalar.Units.Unspecified, SolbenorScalar.PlusMinus.Minus);
            }
            else if (Rectangle.Top.ValueIsUnspecified)
            {
                // No column and no row given: the item follows the previous one horizontally, one
                // cell to the right of its end (previous Left plus previous Width, plus one).
                Rectangle.Left.Unit = SolbenorScalar.Units.Cells;
                Rectangle.Left.PlusOrMinus = SolbenorScalar.PlusMinus.Plus;
                Rectangle.Left.PlusOrMinusValue = 1;
            }
            else // if row is known, put it in column 1.
            {
                // A row without any column means an absolute column 1, not a position relative to
                // the previous item.
                Rectangle.Left.Unit = SolbenorScalar.Units.Cells;
                Rectangle.Left.Value = 1;
            }

            // No row given: the item stays on the previous item's row, expressed as a relative
            // offset of zero cells so the finalisation step below copies the previous Top.
            if (Rectangle.Top.ValueIsUnspecified)
            {
                Rectangle.Top.Unit = SolbenorScalar.Units.Cells;
                Rectangle.Top.PlusOrMinus = SolbenorScalar.PlusMinus.Plus;
                Rectangle.Top.PlusOrMinusValue = 0;
            }

            // Calculate an absolute position based on relative coordinates, based on position of previous screen object.
            if ((Rectangle.Left.PlusOrMinusSpecified || Rectangle.Top.PlusOrMinusSpecified))
            {
                // Relative offsets can only be resolved against a previous rectangle; the column
                // offset is measured from the previous item's right edge (Left plus Width), the
                // row offset from its Top alone.
                if (previousRect != null)
                {
                    if (Rectangle.Left.PlusOrMinusSpecified)
                        Rectangle.Left.FinalizePositionUsingPlusMinus(previousRect.Left, previousRect.Width);

                    if (Rectangle.Top.PlusOrMinusSpecified)
                        Rectangle.Top.FinalizePositionUsingPlusMinus(previousRect.Top, null);
                }
                else
                {
                    // First item on the screen with a relative position: there is nothing to be
                    // relative to, so it is pinned to line 1 / column 1 and the offset value is
                    // ignored.
                    if (Rectangle.Left.PlusOrMinusSpecified)
                        Rectangle.Left.Value = 1;
                    if (Rectangle.Top.PlusOrMinusSpecified)
                        Rectangle.Top.Value = 1;
                }
            }

            // Value is still NaN when the operand was a data item with no usable initial value or
            // a literal that failed to parse; the control's default keeps the rectangle drawable.
            if ( double.IsNaN(Rectangle.Top.Value))
            {
                Rectangle.Top.Value = GetDefaultTopForControl();
            }

            if (double.IsNaN(Rectangle.Left.Value))
            {
                Rectangle.Left.Value = GetDefaultLeftForControl();   
            }
#endregion

#region Height/Width

            // There are many permutations of sizes.  First the Cells and Pixels are broked down.
            if (SizeCellsSpecified)
            {
                // SIZE maps to Width and LINES maps to Height; Cells and Pixels forms take
                // precedence over the plain form, which gets its units from GetDefaultSizeUnits.
                Rectangle.Width = Init_position_size_helper<SolbenorScalarSize>(SizeCells, SolbenorScalar.Units.Cells);
            }
            else if (SizePixelsSpecified)
            {
                Rectangle.Width = Init_position_size_helper<SolbenorScalarSize>(SizePixels, SolbenorScalar.Units.Pixels);
            }
            else if (SizeSpecified)
            {
                Rectangle.Width = Init_position_size_helper<SolbenorScalarSize>(Size, SolbenorScalar.Units.Unspecified); // leave units as Unspecfied.
            }
            else
            {
                // No SIZE clause at all: width comes from the TRANSFER or TITLE operand, else 10
                // cells.
                Rectangle.Width = GetDefaultWidthForControl();
            }

            if (LinesCellsSpecified)
            {
                Rectangle.Height = Init_position_size_helper<SolbenorScalarSize>(LinesCells, SolbenorScalar.Units.Cells);
            }
            else if (LinesPixelsSpecified)
            {
                Rectangle.Height = Init_position_size_helper<SolbenorScalarSize>(LinesPixels, SolbenorScalar.Units.Pixels);
            }
            else if (LinesSpecified)
            {
                Rectangle.Height = Init_position_size_helper<SolbenorScalarSize>(Lines, SolbenorScalar.Units.Unspecified); // leave units as Unspecfied.
            }
            else
            {
                // No LINES clause: height falls back to the control default, 1 cell in this base
                // class.
                Rectangle.Height = GetDefaultHeightForControl();
            }
            #endregion
        }

        /// <summary>
        /// Helper method to create a new class of type SolbenorScalar (it is a wrapper that can hold either an SolbenorScalarPosition or SolbenorScalarSize
        /// that categorises whether the value is a literal or comes from a data item.)
        /// </summary>
        /// <typeparam name="T">The type of object to base the return value on.</typeparam>
        /// <param name="operand">The OperandType in question (which could be a static value or a DataOperandType).</param>
        /// <param name="units">The Cells and Pixels values passed in for explicit values. <see cref="SolbenorScalar.Units.Unspecified"/> will be overridden.</param>
        /// <param name="plusOrMinus">Determines whether the static value should be in .Value or .PlusOrMinusValue.</param>
        /// <returns>An instance of SolbenorScalarPosition or an Instance of SolbenorScalarSize.</returns>
        private T Init_position_size_helper<T>(OperandType operand, SolbenorScalar.Units units, SolbenorScalar.PlusMinus plusOrMinus = SolbenorScalar.PlusMinus.Unspecified) where T : SolbenorScalar, new()
        {
            T instance = new T();

            // Both values start as NaN so callers can tell "not resolved" apart from a real zero;
            // MakeSolbenorRectangle relies on NaN to apply defaults.
            instance.Value = Double.NaN;
            instance.PlusOrMinusValue = Double.NaN;
            instance.ValueSource = SourcedValue.ValueSources.Undefined;
            instance.UnitsAreImplicit = false;

            instance.PlusOrMinus = plusOrMinus;

            // Units not written in the source: positions are always taken as cells, while sizes
            // defer to the overridable GetDefaultSizeUnits so subclasses can choose pixels.
            if (units == SolbenorScalar.Units.Unspecified)
            {
                instance.UnitsAreImplicit = true;

                if (instance is SolbenorScalarSize)
                {
                    instance.Unit = GetDefaultSizeUnits();
                }
                else
                {
                    instance.Unit = SolbenorScalar.Units.Cells;
                }
            }
            else
            {
                instance.Unit = units;
            }

            // The original COBOL text is kept even when the value cannot be resolved, so generated
            // code can still reference the expression.
            instance.CobolText = operand.ToCobolText();

            if (operand is IStaticValueOperandType)
            {
                Double result;
                if (((IStaticValueOperandType)operand).TryParse(out result))
                {
                    // A relative (+/-) literal goes into PlusOrMinusValue, leaving Value NaN until
                    // FinalizePositionUsingPlusMinus combines it with the previous rectangle. For
                    // example "LINE + 2" after an item at line 5 yields Top 7.
                    if (plusOrMinus == SolbenorScalar.PlusMinus.Unspecified)
                        instance.Value = result;
                    else
                        instance.PlusOrMinusValue = result;

                    instance.ValueSource = SourcedValue.ValueSources.Literal;
                }
                else
                {
                    // An unparseable literal keeps Value NaN, so the default top/left applies
                    // later.
                    instance.ValueSource = SourcedValue.ValueSources.Undefined;
                }
            }
            else
            {
                // Non-literal operands are marked DataItem even when no definition is found; only
                // a resolvable DataItemType with an initial value supplies a number.
                instance.ValueSource = SourcedValue.ValueSources.DataItem; 

                // If the operand is a data item with an initial value, take that value.
                if (operand is DataOperandType)
                {
                    IDataDeclaration item = ((DataOperandType)operand).FindDefinition();

                    if (item is DataItemType)
                    {
                        DataItemType asDataItem = ((DataItemType)item);

                        Double result;

                        // An initial value is only a starting guess; when the item is never marked
                        // modified, the source becomes UnmodifiedDataItem so the value can be
                        // treated as effectively constant.
                        if (asDataItem.HasInitialValue(out result))
                        {
                            instance.Value = result;

                            if (!(asDataItem.ModifiedSpecified && asDataItem.Modified))
                                instance.ValueSource = SourcedValue.ValueSources.UnmodifiedDataItem;
                        }
                    }
                }
            }

            return instance;
        }


        /// <summary>
        /// If sizing units are unspecified and no explicit Cells and Pixels are defined, then the answer
        /// is needed to put the size in the right units.
        /// </summary>
        public virtual SolbenorScalar.Units GetDefaultSizeUnits()
        {
            return SolbenorScalar.Units.Cells;
        }

        /// <summary>
        /// If no height is specified, this should return a non-null value.
        /// </summary>
        public virtual SolbenorScalarSize GetDefaultHeightForControl()
        {
            // The default height is always 1 CELL.
            SolbenorScalarSize answer = new SolbenorScalarSize(1, SolbenorScalar.Units.Cells);
            answer.CobolText = "1";
            return answer;
        }

        /// <summary>
        /// If no width is specified, this should return a non-null value.
        /// </summary>
        public virtual SolbenorScalarSize GetDefaultWidthForControl()
        {
            SolbenorScalarSize answer = new SolbenorScalarSize(10, SolbenorScalar.Units.Cells);

            answer.CobolText = "10";

            // However if there is a TITLE or a TRANSFER, the size is the cobol size of the Title or Data Name
            int size = -1;
            OperandType descriptor = null;

            // The transfer operand takes precedence over TITLE in sizing. For example, a TO field
            // declared PIC X(25) gives a width of 25 cells.
            if (TransferSpecified)
                descriptor = TransferItem;
            else if (TitleSpecified)
                descriptor = Title;

            if (descriptor != null)
            {
                try
                {
                    // CobolDataSize may throw for operands without a data definition; any failure
                    // keeps the 10-cell default, as does a size of zero or less.
                    size = descriptor.CobolDataSize();
                }
                catch { } // leave at 10 if none found

            }

            if (size > 0)
            {
                answer = new SolbenorScalarSize(size, SolbenorScalar.Units.Cells);
                answer.CobolText = size.ToString(CultureInfo.InvariantCulture);
            }

            return answer;
        }

        /// <summary>
        /// If no top is specified, this should return a non-null value.
        /// </summary>
        public virtual double GetDefaultTopForControl()
        {
            return 1;
        }

        /// <summary>
        /// If no left is specified, this should return a non-null value.
        /// </summary>
        public virtual double GetDefaultLeftForControl()
        {
            return 1;
        }

        #endregion Geometry logic
        #region Help methods override

        public override string PictureClausePicture()
        {
            if (PictureSpecified)
                return Picture;
            else
                return "";
        }

        public override IEnumerable<DataItemType> LeafDataItemTypes()
        {
            if (SubItemsSpecified)
            {
                // Recurses so only the innermost items are returned; an item without sub-items is
                // its own single leaf.
                foreach (DataItemType subItem in SubItems)
                {
                    foreach (DataItemType subSubItem in subItem.LeafDataItemTypes())
                    {
                        yield return subSubItem;
                    }
                }
            }
            else
            {
                yield return this;
            }
        }

        public virtual bool IsGUI()
        {
            return false;
        }

        public override UsageEnumType UsageType()
        {
            // An explicit USAGE attribute overrides whatever the base class derives.
            if (UsageSpecified)
                return Usage;
            else
                return base.UsageType();
        }

        public override string UsageClause()
        {
            return "";
        }

        #endregion

    }
}
