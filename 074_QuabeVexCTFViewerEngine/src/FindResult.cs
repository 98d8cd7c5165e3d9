/*
 * Outcomes of a find; None is listed first, so it is the default zero value.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;

public enum FindResult {
	None,
	NotFound,
	Cancelled,
	Found,
}
