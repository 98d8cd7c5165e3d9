/*
 * Turns a parsed COBOL file declaration and its FD entry into the answers the base file-definition
 * row asks for: file organization, record delimiter, device type, print-file status, padding and
 * record sizes. Most values come from `_fileDeclaration`, while record length comes from `_fd`;
 * both are set in the constructor and never reassigned. `CblProgram` must be assigned before
 * `DecimalPointIsComma` is read, since that property dereferences it.
 */
using System;
using System.Linq;
using QuabeVex.Modernization.KenlyGen;
using QuabeVex.Modernization.IxsalioGen;

namespace QuabeVex.Relativity.Import
{
    internal class AstFileDefRow : BaseFileDefRow
    {
        private readonly CobolFileType _fileDeclaration;
        private readonly FDType _fd;

        /// <summary>
        /// Callers can set this but not read it; it only feeds `DecimalPointIsComma`.
        /// </summary>
        internal CobolProcedureType CblProgram { private get; set; }

        internal CobolComponent KenlyGen { private get; set; }

        protected override FileOrg Organization
        {
            get
            {
                // Line-sequential and record-sequential both collapse to `SequentialFile`; any
                // organization not listed yields `Other`.
                switch (_fileDeclaration.Organization)
                {
                    case FileOrganizationEnumType.LINESEQUENTIAL:
                        return FileOrg.SequentialFile;
                    case FileOrganizationEnumType.SEQUENTIAL:
                        return FileOrg.SequentialFile;
                    case FileOrganizationEnumType.INDEXED:
                        return FileOrg.IndexedFile;
                    case FileOrganizationEnumType.RELATIVE:
                        return FileOrg.RelativeFile;
                    default:
                        return FileOrg.Other;
                }
            }
        }

        public override char CurrencyChar { get; set; }

        protected override bool DecimalPointIsComma => CblProgram.DecimalPointIsComma;

        protected override string FileName => _fileDeclaration.Name.ToUpperInvariant();

        public AstFileDefRow(
            CobolFileType fileDeclaration,
            FDType fd,
            long fileDefCatId)
            : base(fileDefCatId)
        {
            _fileDeclaration = fileDeclaration;
            _fd = fd;
            // Starts as '$'; the public setter lets callers replace it after construction.
            CurrencyChar = '$';
        }

        protected override RecDelim RecordDelimiter()
        {
            switch (_fileDeclaration.Organization)
            {
                case FileOrganizationEnumType.LINESEQUENTIAL:
                    return RecDelim.LineSequential;
                case FileOrganizationEnumType.SEQUENTIAL:
                    // Only record-sequential declarations are binary; any other sequential
                    // declaration is treated as line-delimited, and relative or indexed files get
                    // `NotSpecified`.
                    if (_fileDeclaration is RecordSequentialFileType)
                        return RecDelim.BinarySequential;
                    return RecDelim.LineSequential;
                default:
                    return RecDelim.NotSpecified;
            }
        }

        protected override bool IsaPrintFile()
        {
            bool isPrintFile = false;
            // Both the assign clause and its type must be flagged as present, otherwise the result
            // is false; only the two printer kinds count, so Report or Terminal files are not
            // print files even though `DeviceType` maps them to sequential output.
            if (_fileDeclaration.AssignSpecified
                && _fileDeclaration.Assign.AssignTypeSpecified)
            {
                switch (_fileDeclaration.Assign.AssignType)
                {
                    case CobolSelectTypeEnumType.Printer:
                    case CobolSelectTypeEnumType.LabeledPrinter:
                        isPrintFile = true;
                        break;
                }
            }

            return isPrintFile;
        }

        protected override DeviceType DeviceType()
        {
            DeviceType isPrintFile = Import.DeviceType.Unspecified;
            // An assign type, when specified, decides alone: an unlisted value yields
            // `Unspecified` rather than falling back to the file kind below.
            if (_fileDeclaration.AssignSpecified
                && _fileDeclaration.Assign.AssignTypeSpecified)
            {
                switch (_fileDeclaration.Assign.AssignType)
                {
                    case CobolSelectTypeEnumType.Disk:
                        isPrintFile = Import.DeviceType.MassStorage;
                        break;
                    case CobolSelectTypeEnumType.Printer:
                        isPrintFile = Import.DeviceType.SequentialOutput;
                        break;
                    case CobolSelectTypeEnumType.LabeledPrinter:
                        isPrintFile = Import.DeviceType.SequentialOutput;
                        break;
                    case CobolSelectTypeEnumType.Report:
                        isPrintFile = Import.DeviceType.SequentialOutput;
                        break;
                    case CobolSelectTypeEnumType.Tape:
                        isPrintFile = Import.DeviceType.SequentialInput;
                        break;
                    case CobolSelectTypeEnumType.Terminal:
                        isPrintFile = Import.DeviceType.SequentialOutput;
                        break;
                    case CobolSelectTypeEnumType.DynamicTerminal:
                        isPrintFile = Import.DeviceType.SequentialIo;
                        break;
                    case CobolSelectTypeEnumType.Pipe:
                        isPrintFile = Import.DeviceType.SequentialIo;
                        break;
                    default:
                        isPrintFile = Import.DeviceType.Unspecified;
                        break;
                }
            }
            else if (_fileDeclaration is RelativeFileType
                || _fileDeclaration is IndexedFileType)
            {
                isPrintFile = Import.DeviceType.MassStorage;
            }
            else if (_fileDeclaration is LineSequentialFileType
                || _fileDeclaration is RecordSequentialFileType)
            {
                isPrintFile = Import.DeviceType.MassStorage;
            }
            return isPrintFile;
        }

        protected override char PaddingCharacter
        {
            get
            {
                char result = ' ';
                // Only a record-sequential file with padding can change the default space; the
                // first character of `PaddingChar` is taken and the rest ignored.
                if (_fileDeclaration is RecordSequentialFileType
                    && ((RecordSequentialFileType)_fileDeclaration).PaddingSpecified)
                {
                    RecordSequentialFileType rsft
                        = (RecordSequentialFileType)_fileDeclaration;
                    if (rsft.Padding.RealPaddingCharSpecified
                        && rsft.Padding.PaddingChar.Any())
                        result = rsft.Padding.PaddingChar[0];
                }
                return result;
            }
        }
        protected override bool HasPaddingCharacter()
        {
            bool retval = false;
            if (_fileDeclaration is RecordSequentialFileType)
            {
                RecordSequentialFileType rsft
                        = (RecordSequentialFileType)_fileDeclaration;
                if (rsft.PaddingSpecified)
                {
                    // Padding counts when a non-empty character is given or a padding operand is
                    // specified, so an operand-only declaration reports true here while
                    // `PaddingCharacter` still returns a space.
                    retval = rsft.Padding.PaddingCharSpecified
                        && rsft.Padding.PaddingChar.Any();
                    retval |= rsft.Padding.PaddingOperandSpecified;
                }
            }
            return retval;
        }

        public override bool IsFixedLength()
        {
            // Records are fixed unless the variable-length flag is both specified and true.
            return ((!_fd.VariableLengthRecordsSpecified)
                || (!_fd.VariableLengthRecords));
        }

        protected override long MinRecordSize
        {
            get
            {
                // `TryParse` leaves 0 for null, empty, non-numeric or overflowing text, so "120"
                // gives 120 but "abc" gives 0.
                long.TryParse(_fd.Min, out long min);
                return min;
            }
        }

        protected override long MaxRecordSize
        {
            get
            {
                long.TryParse(_fd.Max, out long max);
                return max;
            }
        }
    }
}
