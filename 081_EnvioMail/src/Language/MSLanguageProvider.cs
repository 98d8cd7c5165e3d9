/*
 * Maps enum values and message ids to display text in English or Spanish, chosen by the code
 * stored through LanguageCode. An enum is looked up by its type name ending in "Enum" and by its
 * numeric index. The name is passed as the message id, the language method returns all labels
 * joined by '|', and the index picks one label. Numeric ids go to the int-based overloads. An id
 * with no text yields an empty string, which the enum lookup turns into a "[Name:Index]"
 * placeholder.
 */
using System;

namespace EnvioMail.Language
{
    /// <summary>
    /// CLASE HECHA PARA TRADUCIR TODOS LOS ENUM DESDE UN SOLO PUNTO
    /// </summary>
    public static partial class MSLanguageProvider
    {
        public static string LanguageCode
        {
            get
            {
                return _LanguageCode;
            }
            set
            {
                // Only these two full codes are stored in _LanguageFullCode; any other value
                // leaves it unchanged but still changes _LanguageCode below.
                if (value.Equals("es-ES") || value.Equals("us-EN"))
                    _LanguageFullCode = value;
                // Takes the first two letters, except that "us-EN" gives "EN" so that it selects
                // English. A value shorter than two characters throws here.
                _LanguageCode = value.Equals("us-EN") ? "EN" : value.Substring(0, 2).ToUpper();
            }
        }
        /// <summary>
        /// Returns the label at EnumIndex in the pipe-separated list for EnumName. For example,
        /// ("MonthEnum", 0) with code "EN" gives "January", and ("TaxTypeEnum", 1) with any other
        /// code gives "Retefuente".
        /// </summary>
        public static string GetMessage(string EnumName, long EnumIndex)
        {
            // The suffix check is case-sensitive, so "MonthENUM" gets the placeholder even though
            // the later key lookup ignores case.
            if (!EnumName.EndsWith("Enum"))
                return string.Format("[{0}:{1}]", EnumName, EnumIndex);
            if (EnumIndex > -1)
            {
                // Passing the name as both arguments goes through the string overload, so a
                // non-numeric name reaches the per-language switch.
                string st = GetMessage(EnumName, EnumName);
                if (!string.IsNullOrEmpty(st))
                {
                    string[] arr = st.Split('|');
                    // An index past the end, such as 12 for MonthEnum, falls through to the
                    // placeholder "[MonthEnum:12]". An empty result from an unknown name does the
                    // same.
                    if (arr.Length > EnumIndex)
                    {
                        return arr[EnumIndex];
                    }
                }
            }
            return string.Format("[{0}:{1}]", EnumName, EnumIndex);
        }
        public static string GetMessage(int MessageID, string MessageText)
        {
            // Only "EN" selects English; every other code, including null, uses the Spanish
            // method.
            switch (LanguageCode)
            {
                case "EN":
                    return GetMessageEN(MessageID, MessageText);
                default:
                    return GetMessageES(MessageID, MessageText);
            }
        }
        public static string GetMessage(string MessageID, string MessageText)
        {
            int newMessageID = 0;
            // Numeric ids such as "15" are sent to the int overload, so both forms of an id
            // resolve to the same text.
            if (int.TryParse(MessageID, out newMessageID))
            {
                return GetMessage(newMessageID, MessageText);
            }
            string st;
            switch (LanguageCode)
            {
                case "EN":
                    st = GetMessageEN(MessageID, MessageText);
                    break;
                default:
                    st = GetMessageES(MessageID, MessageText);
                    break;
            }
            return st;
        }
        private static string GetMessageEN(string MessageID, string MessageText)
        {
            string newresult = "";
            // Lowercasing makes the keys case-insensitive, and a null MessageID throws here. Each
            // label's position in its list is the enum index, so the English and Spanish lists
            // must keep the same order and count.
            switch (MessageID.ToLower())
            {
                case "monthenum":
                    return "January|February|March|April|May|June|July|August|September|October|November|December";
                case "acaccounttypeenum":
                    return "Unassigned|Fixed asset group - Purchase value|Fixed asset group - Depreciation|Fixed asset group - Depreciation expenses|Fixed asset group - NIIF Depreciation|Fixed asset group - NIIF Depreciation expense|"+
                        "Inventory group - Inventory|Inventory group - Cost|Inventory group - Sales|Inventory group - Sales return|"+
                        "Taxes - Sales|Taxes - Purchase|Taxes - Sales return|Taxes - Purchase return|"+
                        "Payment methods|Discount|Frequent expenses|"+
                        "Payroll|Payroll|Payroll";
                case "categorytypeenum":
                    return "Cash - Banks|Accounts receivable|Other current assets|Inventories|Fixed assets|Other assets|"+
                        "Debts to pay|Other current liabilities|Short term liability|Long term liabilities|Other passives|Heritage|"+
                        "Income|Other income|Sales cost|Expenses|Other expenses|"+
                        "Order|Payroll - Expense";
                case "taxtypeenum":
                    return "Sales tax|Withholding tax|Shopping tax|Sales tax withholding|Consumption tax";
                case "acduetypeenum":
                    return "It does not handle expiration|With expiration of portfolio|With expiration of provider";
                default:
                    // Repeats the numeric check for ids that reach this method directly. Any other
                    // unknown id leaves newresult empty, and the method returns that.
                    int newMessageID = 0;
                    if (int.TryParse(MessageID, out newMessageID))
                    {
                        return GetMessage(newMessageID, MessageText);
                    }
                    break;
            }
            return newresult;
        }
        private static string GetMessageES(string MessageID, string MessageText)
        {
            string newresult = "";
            // Uses the same keys, label order and fallback as GetMessageEN, with Spanish text.
            switch (MessageID.ToLower())
            {
                case "monthenum":
                    return "Enero|Febrero|Marzo|Abril|Mayo|Junio|Julio|Agosto|Septiembre|Octubre|Noviembre|Diciembre";
                case "acaccounttypeenum":
                    return "Sin asignar|Grupo de activo fijo - Valor de compra|Grupo de activo fijo - Depreciación|Grupo de activo fijo - Gastos de Depreciación|Grupo de activo fijo - Depreciación NIIF|Grupo de activo fijo - Gastos de depreciación NIIF|"+
                        "Grupo de inventarios - Inventario|Grupo de inventarios - Costo|Grupo de inventarios - Ventas|Grupo de inventarios - Devolución|"+
                        "Impuestos - Ventas|Impuestos- Compras|Impuestos - Devolución ventas|Impuestos- Devolución compras|"+
                        "Formas de pago|Descuento|Gastos frecuentes|"+
                        "Nómina|Nómina|Nómina";
                case "categorytypeenum":
                    return "Caja - Bancos|Cuentas por cobrar|Otros activos corrientes|Inventarios|Activos fijos|Otros activos|"+
                        "Cuentas por pagar|Otros pasivos corrientes|Pasivo corto plazo|Pasivos largos plazos|Otros pasivos|Patrimonio|"+
                        "Ingresos|Otros ingresos|Costo de ventas|Gastos|Otros gastos|"+
                        "Orden|Gasto - Nómina";
                case "taxtypeenum":
                    return "IVA|Retefuente|ReteICA|ReteIVA|Impoconsumo";
                case "acduetypeenum":
                    return "No maneja vencimiento|Con vencimiento de cartera|Con vencimiento de proveedor";
                default:
                    int newMessageID = 0;
                    if (int.TryParse(MessageID, out newMessageID))
                    {
                        return GetMessage(newMessageID, MessageText);
                    }
                    break;
            }
            return newresult;
        }
    }
}
