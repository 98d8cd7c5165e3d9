/*
 * Stand-in for the CES wrapper licence library (ceswrapper.dll), which cannot be had. It exports
 * the calls that the license manager's CESNetInterface makes and always refuses: licensing never
 * initializes (no licence server is running), no licence is issued or counted, and no
 * authenticator token is made (0).
 */
#include <stddef.h>

#define MFCES_ERROR_INVALID_HANDLE 11
#define MFCES_ERROR_UNKNOWN 999
#define MFCES_VLS_NO_SERVER_RUNNING 1029

int MFCESNet_Initialize(const char *product) { (void)product; return MFCES_VLS_NO_SERVER_RUNNING; }
int MFCESNet_InitializeForInitTest(const char *product) { (void)product; return MFCES_VLS_NO_SERVER_RUNNING; }
int MFCESNet_InitializeForGetTest(const char *product) { (void)product; return MFCES_VLS_NO_SERVER_RUNNING; }
int MFCESNet_IsInitialized(void) { return 0; }
void MFCESNet_CleanUp(void) { }

int MFCESNet_GetLicense(const char *feature, const char *version, int count, const unsigned char *salt, void **handle)
{
    (void)feature; (void)version; (void)count; (void)salt;
    *handle = NULL;
    return MFCES_VLS_NO_SERVER_RUNNING;
}

int MFCESNet_ReleaseLicense(void *handle, int count) { (void)handle; (void)count; return MFCES_ERROR_INVALID_HANDLE; }

int MFCESNet_TrialDaysLeft(void *handle, int *days)
{
    (void)handle;
    *days = 0;
    return MFCES_ERROR_INVALID_HANDLE;
}

int MFCESNet_GetFeatureAvailability(const char *feature, const char *version, int *total, int *available)
{
    (void)feature; (void)version;
    *total = 0;
    *available = 0;
    return MFCES_VLS_NO_SERVER_RUNNING;
}

int MFCESNet_GetLicenseSN(const char *feature, const char *version, char **serial)
{
    (void)feature; (void)version;
    *serial = NULL;
    return MFCES_VLS_NO_SERVER_RUNNING;
}

/* No message texts: the caller builds its own. */
int MFCESNet_GetErrorMsg(const char *context, int result, char **message)
{
    (void)context; (void)result;
    *message = NULL;
    return MFCES_ERROR_UNKNOWN;
}

long long MFCESNet_MakeAuthTokenV2(const char *authenticator, const char *feature)
{
    (void)authenticator; (void)feature;
    return 0;
}
