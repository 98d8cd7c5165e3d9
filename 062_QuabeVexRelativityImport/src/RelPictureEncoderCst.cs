/*
 * Encodes a data item's PICTURE clause through RelPictureEncoder, after copying the decimal-comma
 * and currency settings, and for numeric edited items the blank-when-zero flag, onto that encoder.
 */
using QuabeVex.Modernization.KenlyGen;
using QuabeVex.Relativity.DbUtility;

namespace QuabeVex.Relativity.Import
{
    static class RelPictureEncoderCst
    {

        // Encodes the picture clause from a data item.
        internal static string EncodePictureClause(DataItemType dataItem, bool decimalIsComma, char currencyChar)
        {
            var pictureClausePicture = dataItem.PictureClausePicture();
            RelPictureEncoder.DecimalIsComma = decimalIsComma;
            RelPictureEncoder.CurrencySymbol = currencyChar;

            if (dataItem is NumericEditedDataItemType nede)
            {
                RelPictureEncoder.BlankWhenZeroFromDataItem = nede.BlankWhenZero;
                return RelPictureEncoder.EncodeNumericPictureString(pictureClausePicture);
            }
            else if (dataItem is AlphanumericEditedDataItemType aede)
            {
                return RelPictureEncoder.EncodeNonNumericPictureString(pictureClausePicture);
            }
            // Items that are neither numeric edited nor alphanumeric edited give an empty string.
            return "";
        }
    }
}
