using QuabeVex.COBOL.Program;

/// <summary>
/// MFCTYDEF's literal pool: the country table that 169_0 builds (and sorts by code) and that the
/// country services read through the column selectors. A row is 85 bytes: 0 the name (20),
/// 20 the country code, 22 the decimal separator (CEE3MDS), 23 the thousands separator (CEE3MTS),
/// 24 the currency symbol (CEE3MCS, 4), 28 the time picture (CEEFMTM, 12), 40 the date picture
/// (CEEFMDA, 18) and 58 the date and time picture (CEEFMDT, 27). The rows are this part's own
/// data: each country's usual separators, currency and date order.
/// </summary>
public partial class MFCTYDEF
{
	static MFCTYDEF()
	{
		// The last row ends at 12046 + 80 = 12126, the size of this array, so a row added at the
		// end needs the array to grow.
		byte[] lit = new byte[12126];
		// 0 the column selectors '1' to '7' (EBCDIC): 1 decimal separator, 2 thousands separator,
		// 3 currency symbol, 4 time picture, 5 date picture, 6 date and time picture, 7 the code
		Text(lit, 0, "1234567");
		// Each entry starts where the previous one ends: 7 + 80 = 87, and the 4-byte symbol then
		// brings the next start to 91. Changing a row's length or inserting a row means moving
		// every later offset.
		Row(lit, 7, 80, "American Samoa", "AS", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Text(lit, 87, "$   ");  // the currency symbol that SetRowCode(87) puts over the row's own
		Row(lit, 91, 80, "Anguilla", "AI", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 171, 80, "Anguilla", "AI", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 251, 80, "Antigua and Barbuda", "AG", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 331, 80, "Austria", "AT", ',', '.', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 411, 80, "Argentina", "AR", ',', '.', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 491, 80, "Australia", "AU", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 571, 80, "Belgium", "BE", ',', '.', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 651, 81, "Cyprus", "CY", ',', '.', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS.999");
		Row(lit, 732, 80, "Germany", "DE", ',', '.', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 812, 80, "Estonia", "EE", ',', ' ', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 892, 80, "Bahamas", "BS", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 972, 80, "Barbados", "BB", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 1052, 80, "Spain", "ES", ',', '.', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 1132, 80, "Belize", "BZ", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 1212, 80, "Finland", "FI", ',', ' ', "EUR", "HH.MI.SS", "DD.MM.YYYY", "DD.MM.YYYY HH.MI.SS");
		Row(lit, 1292, 80, "France", "FR", ',', ' ', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 1372, 80, "Bermuda", "BM", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 1452, 80, "Brunei Darussalam", "BN", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 1532, 80, "Canada", "CA", '.', ',', "$", "HH:MI:SS", "YYYY-MM-DD", "YYYY-MM-DD HH:MI:SS");
		Row(lit, 1612, 80, "Greece", "GR", ',', '.', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 1692, 80, "Croatia", "HR", ',', '.', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 1772, 80, "Cayman Islands", "KY", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 1852, 80, "Chile", "CL", ',', '.', "$", "HH:MI:SS", "DD-MM-YYYY", "DD-MM-YYYY HH:MI:SS");
		Row(lit, 1932, 80, "Christmas Island", "CX", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 2012, 80, "Ireland", "IE", '.', ',', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		// Italy's row is 85 long although its text is 81, so 4 blanks follow before the next row
		// at 2177.
		Row(lit, 2092, 85, "Italy", "IT", ',', '.', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS.999");
		Row(lit, 2177, 80, "Lithuania", "LT", ',', ' ', "EUR", "HH:MI:SS", "YYYY-MM-DD", "YYYY-MM-DD HH:MI:SS");
		// "£" counts as one character, so it takes one byte of the 4-byte currency column like any
		// other.
		Row(lit, 2257, 80, "United Kingdom", "GB", '.', ',', "£", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Text(lit, 2337, "£   ");  // the currency symbol that SetRowCode(2337) puts over the row's own
		Row(lit, 2341, 80, "Luxembourg", "LU", ',', '.', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 2421, 80, "Latvia", "LV", ',', ' ', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 2501, 80, "Denmark", "DK", ',', '.', "kr", "HH:MI:SS", "DD-MM-YYYY", "DD-MM-YYYY HH:MI:SS");
		Text(lit, 2581, "kr  ");  // the currency symbol that SetRowCode(2581) puts over the row's own
		Row(lit, 2585, 80, "Cocos Islands", "CC", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 2665, 80, "Colombia", "CO", ',', '.', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 2745, 80, "Norway", "NO", ',', ' ', "kr", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 2825, 80, "Malta", "MT", '.', ',', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 2905, 80, "Netherlands", "NL", ',', '.', "EUR", "HH:MI:SS", "DD-MM-YYYY", "DD-MM-YYYY HH:MI:SS");
		Row(lit, 2985, 80, "Portugal", "PT", ',', ' ', "EUR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 3065, 80, "Slovenia", "SI", ',', '.', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 3145, 80, "Slovakia", "SK", ',', ' ', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 3225, 80, "Montenegro", "ME", ',', '.', "EUR", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 3305, 80, "United Arab Emirates", "AE", '.', ',', "AED", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 3385, 80, "Albania", "AL", ',', ' ', "Lek", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 3465, 80, "Cook Islands", "CK", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		// The text here is 81 characters, padded to 84. Romania and Thailand are padded to 82,
		// while Cyprus and Panama stay at 81.
		Row(lit, 3545, 84, "Armenia", "AM", ',', ' ', "AMD", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS.999");
		Row(lit, 3629, 80, "Azerbaijan", "AZ", ',', ' ', "AZN", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 3709, 80, "Cuba", "CU", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 3789, 80, "Gibraltar", "GI", '.', ',', "£", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 3869, 80, "Dominica", "DM", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 3949, 80, "Ecuador", "EC", ',', '.', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 4029, 80, "Bosnia-Herzegovina", "BA", ',', '.', "KM", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 4109, 80, "Bulgaria", "BG", ',', ' ', "BGN", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 4189, 80, "El Salvador", "SV", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 4269, 80, "Fiji", "FJ", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 4349, 80, "Grenada", "GD", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 4429, 80, "Bahrain", "BH", '.', ',', "BHD", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 4509, 80, "Belarus", "BY", ',', ' ', "BYN", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 4589, 80, "Guam", "GU", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		// The apostrophe is the thousands separator here and in Liechtenstein. It takes one byte
		// like the other separators.
		Row(lit, 4669, 80, "Switzerland", "CH", '.', '\'', "SFr.", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 4749, 80, "Guyana", "GY", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 4829, 80, "Falkland Islands", "FK", '.', ',', "£", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 4909, 80, "Czech Republic", "CZ", ',', ' ', "CZK", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 4989, 80, "Hong Kong", "HK", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 5069, 80, "Algeria", "DZ", ',', ' ', "DZD", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 5149, 80, "Egypt", "EG", '.', ',', "EGP", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 5229, 80, "Hungary", "HU", ',', ' ', "Ft", "HH:MI:SS", "YYYY.MM.DD", "YYYY.MM.DD HH:MI:SS");
		Row(lit, 5309, 80, "Indonesia", "ID", ',', '.', "Rp", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 5389, 80, "Jamaica", "JM", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 5469, 80, "Israel", "IL", '.', ',', "ILS", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 5549, 80, "Saint Helena", "SH", '.', ',', "£", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 5629, 80, "Kiribati", "KI", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 5709, 80, "Brazil", "BR", ',', '.', "R$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Text(lit, 5789, "R$  ");  // the currency symbol that SetRowCode(5789) puts over the row's own
		Row(lit, 5793, 80, "India", "IN", '.', ',', "Rs", "HH:MI:SS", "DD-MM-YYYY", "DD-MM-YYYY HH:MI:SS");
		Row(lit, 5873, 80, "Liberia", "LR", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 5953, 80, "Iran", "IR", '.', ',', "IRR", "HH:MI:SS", "YYYY/MM/DD", "YYYY/MM/DD HH:MI:SS");
		Row(lit, 6033, 80, "Marshall Islands", "MH", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 6113, 80, "Micronesia", "FM", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 6193, 80, "Mexico", "MX", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6273, 80, "Montserrat", "MS", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6353, 80, "Nauru", "NR", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6433, 80, "Iceland", "IS", ',', '.', "kr", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 6513, 80, "New Zealand", "NZ", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6593, 80, "Jordan", "JO", '.', ',', "JOD", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6673, 80, "Kenya", "KE", '.', ',', "KSh", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6753, 80, "Korea, Republic of", "KR", '.', ',', "KRW", "HH:MI:SS", "YYYY.MM.DD", "YYYY.MM.DD HH:MI:SS");
		Row(lit, 6833, 80, "Niue", "NU", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6913, 80, "Norfolk Island", "NF", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 6993, 80, "Kuwait", "KW", '.', ',', "KWD", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 7073, 80, "Northern Mariana Is.", "MP", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 7153, 80, "Palau", "PW", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 7233, 80, "Pitcairn", "PN", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 7313, 80, "Puerto Rico", "PR", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 7393, 80, "Saint Kitts Nevis", "KN", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 7473, 80, "Kazakhstan", "KZ", ',', ' ', "KZT", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 7553, 80, "Saint Lucia", "LC", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 7633, 80, "Saint Vincent", "VC", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 7713, 80, "Singapore", "SG", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 7793, 80, "Solomon Islands", "SB", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 7873, 80, "Suriname", "SR", ',', '.', "$", "HH:MI:SS", "DD-MM-YYYY", "DD-MM-YYYY HH:MI:SS");
		Row(lit, 7953, 80, "Timor-Leste", "TL", ',', '.', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8033, 80, "Tokelau", "TK", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8113, 80, "Lebanon", "LB", '.', ',', "LBP", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8193, 80, "Liechtenstein", "LI", '.', '\'', "CHF", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 8273, 80, "Morocco", "MA", ',', '.', "MAD", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8353, 80, "North Macedonia", "MK", ',', '.', "MKD", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 8433, 80, "Malaysia", "MY", '.', ',', "RM", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8513, 80, "Nigeria", "NG", '.', ',', "NGN", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8593, 80, "Trinidad and Tobago", "TT", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8673, 80, "Turks and Caicos Is.", "TC", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8753, 80, "Oman", "OM", '.', ',', "OMR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8833, 80, "Nicaragua", "NI", '.', ',', "C$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Text(lit, 8913, "C$  ");  // the currency symbol that SetRowCode(8913) puts over the row's own
		Row(lit, 8917, 80, "Peru", "PE", '.', ',', "S/", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 8997, 80, "Philippines", "PH", '.', ',', "PHP", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 9077, 80, "Pakistan", "PK", '.', ',', "Rs", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 9157, 80, "Poland", "PL", ',', ' ', "zl", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 9237, 80, "Qatar", "QA", '.', ',', "QAR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 9317, 82, "Romania", "RO", ',', '.', "lei", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS.999");
		Row(lit, 9399, 80, "Serbia", "RS", ',', '.', "RSD", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 9479, 80, "Tuvalu", "TV", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 9559, 80, "Russia", "RU", ',', ' ', "RUB", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 9639, 80, "Saudi Arabia", "SA", '.', ',', "SAR", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		// The date picture "MM/DD/YY" is 8 characters padded to 18, so the date and time picture
		// still starts at 58.
		Row(lit, 9719, 80, "United States", "US", '.', ',', "$", "HH:MI:SS", "MM/DD/YY", "MM/DD/YY HH:MI:SS");
		Row(lit, 9799, 80, "Syria", "SY", '.', ',', "SYP", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 9879, 80, "Sweden", "SE", ',', ' ', "kr", "HH:MI:SS", "YYYY-MM-DD", "YYYY-MM-DD HH:MI:SS");
		Row(lit, 9959, 80, "Virgin Islands (GB)", "VG", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 10039, 80, "Virgin Islands (US)", "VI", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 10119, 80, "US Minor Islands", "UM", '.', ',', "$", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS");
		Row(lit, 10199, 80, "Zimbabwe", "ZW", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 10279, 82, "Thailand", "TH", '.', ',', "THB", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS.999");
		Row(lit, 10361, 80, "Tunisia", "TN", ',', ' ', "TND", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 10441, 80, "Turkey", "TR", ',', '.', "TL", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 10521, 80, "Cape Verde", "CV", ',', '.', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 10601, 80, "Bonaire", "BQ", ',', '.', "$", "HH:MI:SS", "DD-MM-YYYY", "DD-MM-YYYY HH:MI:SS");
		Row(lit, 10681, 80, "British Ind. Ocean", "IO", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 10761, 80, "Dominican Republic", "DO", '.', ',', "RD$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Text(lit, 10841, "RD$ ");  // the currency symbol that SetRowCode(10841) puts over the row's own
		Row(lit, 10845, 80, "Ukraine", "UA", ',', ' ', "UAH", "HH:MI:SS", "DD.MM.YYYY", "DD.MM.YYYY HH:MI:SS");
		Row(lit, 10925, 80, "Venezuela", "VE", ',', '.', "Bs", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 11005, 80, "Viet Nam", "VN", ',', '.', "VND", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 11085, 80, "Heard Island", "HM", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 11165, 80, "Namibia", "NA", '.', ',', "$", "HH:MI:SS", "YYYY/MM/DD", "YYYY/MM/DD HH:MI:SS");
		Row(lit, 11245, 80, "Yemen", "YE", '.', ',', "YER", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 11325, 80, "South Africa", "ZA", ',', ' ', "R", "HH:MI:SS", "YYYY/MM/DD", "YYYY/MM/DD HH:MI:SS");
		Row(lit, 11405, 80, "Japan", "JP", '.', ',', "JPY", "HH:MI:SS", "YYYY/MM/DD", "YYYY/MM/DD HH:MI:SS");
		Row(lit, 11485, 80, "Taiwan", "TW", '.', ',', "$", "HH:MI:SS", "YYYY/MM/DD", "YYYY/MM/DD HH:MI:SS");
		Row(lit, 11565, 80, "Tonga", "TO", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 11645, 80, "China", "CN", '.', ',', "CNY", "HH:MI:SS", "YYYY-MM-DD", "YYYY-MM-DD HH:MI:SS");
		Row(lit, 11725, 80, "Costa Rica", "CR", ',', '.', "CRC", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 11805, 81, "Panama", "PA", '.', ',', "B/.", "HH:MI:SS", "MM/DD/YYYY", "MM/DD/YYYY HH:MI:SS.999");
		Row(lit, 11886, 80, "Samoa", "WS", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 11966, 80, "Macao", "MO", '.', ',', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		Row(lit, 12046, 80, "Uruguay", "UY", ',', '.', "$", "HH:MI:SS", "DD/MM/YYYY", "DD/MM/YYYY HH:MI:SS");
		// The pool is assigned only after every entry is in place. The static constructor runs
		// once, before the first use of MFCTYDEF.
		_MF_LITBLOCK = lit;
	}

	private static void Text(byte[] lit, int at, string text)
	{
		// Writes exactly text.Length bytes at "at", so the string's length is the slot's size.
		// Nothing stops a longer string from running into the next entry.
		Helper.MoveStringToAlphaE(lit, at, text.Length, text, null);
	}

	/// <summary>One row of the given literal length, its columns padded with blanks.</summary>
	private static void Row(byte[] lit, int at, int length, string name, string code, char decimalSeparator, char thousandsSeparator, string currency, string time, string date, string dateTime)
	{
		// The columns land at 0, 20, 22, 23, 24, 28, 40 and 58 only because each field is padded
		// to its width. The name must fit in 20, the code must be exactly 2 characters and the
		// currency must fit in 4. "Northern Mariana Is." and "SFr." already fill their widths, and
		// anything longer shifts every later column. Example: "Austria" gets 13 blanks, "EUR" one,
		// "HH:MI:SS" four and "DD.MM.YYYY" eight.
		string row = name.PadRight(20) + code + decimalSeparator + thousandsSeparator + currency.PadRight(4) + time.PadRight(12) + date.PadRight(18) + dateTime;
		// The fixed columns take 58 bytes. A 19-character date and time picture makes 77, padded
		// to 80, and one ending in ".999" makes 81, which is why those rows pass 81 or more.
		// PadRight never cuts, so a row longer than length is written in full.
		Text(lit, at, row.PadRight(length));
	}
}
