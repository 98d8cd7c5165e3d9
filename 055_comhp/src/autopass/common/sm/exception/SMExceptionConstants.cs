/*
 * Integer error code constants in the SM exception namespace.
 */
using System;

namespace com.hp.autopass.common.sm.exception
{
	public class SMExceptionConstants
	{
		public const Int32 TENANT_ACTIVATION_SCHEDULER_NOT_IMPLEMENTED = 1700;
		public const Int32 XML_PARSE_ERROR = 1710;
	}
}
