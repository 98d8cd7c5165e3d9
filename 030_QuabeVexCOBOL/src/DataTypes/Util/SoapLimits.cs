namespace QuabeVex.COBOL.DataTypes.Util
{
	using QuabeVex.COBOL.Program;

	/// <summary>
	/// Numeric bounds for values exchanged with web services, held as BigDecimal so every range
	/// check uses one exact arithmetic.
	/// </summary>
	internal struct SoapLimits
    {
        internal static readonly BigDecimal zero = BigDecimal.LoadULong(0);

        /// <summary>
        /// Lower bounds per integer kind; entries are matched to max by index, signed kinds at 0 to
        /// 3 and unsigned at 4 to 7, so both arrays must keep the same order and length.
        /// </summary>
        internal static readonly BigDecimal[] min =
        {
            /* char */                BigDecimal.LoadLong(-0x80),
            /* short */               BigDecimal.LoadLong(-0x8000),
            /* int */                 BigDecimal.LoadLong(-0x80000000),
            /* long */                BigDecimal.LoadLongLong(0, 0x8000000000000000, true),
            /* unsigned char */       zero,
            /* unsigned short */      zero,
            /* unsigned int */        zero,
            /* unsigned long */       zero,
        };

        /// <summary>
        /// Upper bounds in the same index order as min; the 64-bit entries need LoadULong because
        /// 0xffffffffffffffff does not fit a long.
        /// </summary>
        internal static readonly BigDecimal[] max =
        {
            /* signed char */         BigDecimal.LoadULong(0x7f),
            /* signed short */        BigDecimal.LoadULong(0x7fff),
            /* signed int */          BigDecimal.LoadULong(0x7fffffff),
            /* signed long */         BigDecimal.LoadULong(0x7fffffffffffffff),
            /* unsigned char */       BigDecimal.LoadULong(0xff),
            /* unsigned short */      BigDecimal.LoadULong(0xffff),
            /* unsigned int */        BigDecimal.LoadULong(0xffffffff),
            /* unsigned long */       BigDecimal.LoadULong(0xffffffffffffffff),
        };

        /// <summary>
        /// Single-precision limits in the order negative smallest, negative largest, positive
        /// smallest, positive largest; the smallest magnitudes let a caller treat nonzero values
        /// closer to zero than these as out of range.
        /// </summary>
        internal static readonly BigDecimal[] comp1 =
        {
            /* neg lower limit - FLT_MIN */   BigDecimal.LoadDouble(-1.175494351e-38),
            /* neg upper limit - FLT_MAX */   BigDecimal.LoadDouble(-3.4028235e+38),
            /* pos lower limit - FLT_MIN */   BigDecimal.LoadDouble(1.175494351e-38),
            /* pos upper limit - FLT_MAX */   BigDecimal.LoadDouble(3.4028235e+38),
        };

        /// <summary>
        /// Double-precision limits in the same four-slot order as comp1.
        /// </summary>
        internal static readonly BigDecimal[] comp2 =
        {
            /* neg lower limit - DBL_MIN */   BigDecimal.LoadDouble(-2.2250738585072e-308),
            /* neg upper limit - DBL_MAX */   BigDecimal.LoadDouble(-1.797693134862315e+308),
            /* pos lower limit - DBL_MIN */   BigDecimal.LoadDouble(2.2250738585072e-308),
            /* pos upper limit - DBL_MAX */   BigDecimal.LoadDouble(1.797693134862315e+308),
        };
    }
}
