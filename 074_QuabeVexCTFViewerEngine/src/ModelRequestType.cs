/*
 * Tags each ModelRequest with its kind: fetching one record, or running a find.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;

public enum ModelRequestType {
	GetRecord,
	FindRecord,
}
