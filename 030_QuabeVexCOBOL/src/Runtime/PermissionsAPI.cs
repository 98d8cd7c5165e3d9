/*
 * Answers COBOL queries about what the current environment permits. A numeric permission id is
 * mapped to one InquirePermission check, and the result is returned as 0 when allowed, 1 when
 * denied, and 2 for an id with no matching case.
 */
using System;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <exclude />
    [CLSCompliant(false)]
    [Callable]
    public class PermissionsAPI
    {
        // Used by CBL_GET_SECURITY_INFO
        private const int SECPERM_CAN_USE_DISPLAY               = 1;
        private const int SECPERM_CAN_READ_WRITE_ENVIRONMENT    = 2;
        private const int SECPERM_CAN_CALL_DYNAMIC_NESTED_PROGRAMS = 3;
        private const int SECPERM_CWD_AVAILABLE = 4;
        /// <summary>
        /// Ids from 100 up cover runtime abilities rather than program-visible features.
        /// </summary>
        private const int SECPERM_FAST_DYNAMIC_CALL             = 100;
        private const int SECPERM_ILVERIFY_REQUIRED             = 101;
        private const int SECPERM_CONTROL_THREAD                = 102;
        private const int SECPERM_UNMANAGED_CODE                = 103;

        /// <summary>
        /// Return values shared by every case of CBL_GET_SECURITY_INFO.
        /// </summary>
        private const int SECPERM_RET_OK                = 0;
        private const int SECPERM_RET_DENIED            = 1;
        private const int SECPERM_RET_NOT_SUPPORTED     = 2;

        [Callable]
        public static int CBL_GET_SECURITY_INFO(uint whichPermission)
        {
            switch (whichPermission)
            {
            case (SECPERM_CAN_READ_WRITE_ENVIRONMENT):
                return InquirePermission.UnrestrictedEnvironment() ? SECPERM_RET_OK : SECPERM_RET_DENIED;

            case (SECPERM_CAN_USE_DISPLAY):
                return InquirePermission.UnrestrictedUI() ? SECPERM_RET_OK : SECPERM_RET_DENIED;

            case (SECPERM_CAN_CALL_DYNAMIC_NESTED_PROGRAMS):
                return InquirePermission.CanInvokePrivateMethods() ? SECPERM_RET_OK : SECPERM_RET_DENIED;

            case (SECPERM_CWD_AVAILABLE):
                return InquirePermission.IsCWDAvailable() ? SECPERM_RET_OK : SECPERM_RET_DENIED;

            case (SECPERM_FAST_DYNAMIC_CALL):
                return InquirePermission.CanUseReflectionEmit() ? SECPERM_RET_OK : SECPERM_RET_DENIED;

            // This case is inverted: it returns 0, meaning verification is required, when
            // verification cannot be skipped, and 1 when it can.
            case (SECPERM_ILVERIFY_REQUIRED):
                return InquirePermission.CanSkipVerification() ? SECPERM_RET_DENIED : SECPERM_RET_OK;

            case (SECPERM_CONTROL_THREAD):
                return InquirePermission.CanControlThread() ? SECPERM_RET_OK : SECPERM_RET_DENIED;

            case (SECPERM_UNMANAGED_CODE):
                // Only this check needs the current run unit.
                return InquirePermission.CanUseUnmanagedCode(RunUnit.GetCurrentRunUnit()) ? SECPERM_RET_OK : SECPERM_RET_DENIED;

            // Any other id, such as 0 or 5, returns 2 rather than a denial.
            default:
                return SECPERM_RET_NOT_SUPPORTED;
            }
        }
    }
}
