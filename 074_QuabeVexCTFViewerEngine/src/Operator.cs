/*
 * Comparison kinds: equality, inequality, ordering and containment; Equals is the default zero
 * value.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;

public enum Operator {
	Equals,
	NotEquals,
	LessThan,
	GreaterThan,
	Contains,
}
