/*
 * Stand-in for the licence client library (cesclient64.dll / libcesclient64.so) that 031's
 * CESClient loads. The licensing server behind it cannot be had, so this library always refuses:
 * every licence call answers that no licence server can be reached (VLS error 5, translated to
 * 1024 + 5), and the error text says so. The SHA-1 entry points only exist so that the client can
 * load them; they compute nothing.
 */
#include <string.h>

#define REFUSED (1024 + 5)
static const char message[] = "No licence server can be reached.";

typedef struct { unsigned int digest[5]; unsigned int lengthLow, lengthHigh; unsigned char block[64]; int index, computed, corrupted; } SHA1Context;

int MFCESDyn_Initialize1GetBlockLength(int *length) { *length = 0; return REFUSED; }
int MFCESDyn_Initialize1(const char *productName, void *block, int length) { return REFUSED; }
int MFCESDyn_Initialize2GetBlockLength(int *length) { *length = 0; return REFUSED; }
int MFCESDyn_Initialize2Q(void *block, void **init3) { return REFUSED; }
int MFCESDyn_GetLicense(const char *feature, const char *version, unsigned int count, const unsigned char *salt, int *handle) { *handle = 0; return REFUSED; }
int MFCESDyn_GetLicense2(const char *feature, const char *version, unsigned int count, const unsigned char *salt, int *handle) { *handle = 0; return REFUSED; }
int MFCESDyn_ReleaseLicense(int handle, unsigned int count) { return REFUSED; }
int MFCESDyn_GetFeatureAvailability(const char *feature, const char *version, int *total, int *available) { *total = *available = 0; return REFUSED; }
int MFCESDyn_GetLicenseSN(const char *feature, const char *version, void *serial, unsigned int length) { return REFUSED; }
int MFCESDyn_TrialDaysLeft(int handle, int *days) { *days = 0; return REFUSED; }
int MFCESDyn_GetErrorMsgLen(const char *context, int rc, int *length) { *length = (int)strlen(message); return 0; }
int MFCESDyn_GetErrorMsg(const char *context, int rc, char *text) { strcpy(text, message); return 0; }
void MFCESDyn_SHA1Reset(SHA1Context *context) { memset(context, 0, sizeof *context); }
void MFCESDyn_SHA1Input(SHA1Context *context, const unsigned char *data, unsigned int length) { }
int MFCESDyn_SHA1Result(SHA1Context *context) { return 1; }
