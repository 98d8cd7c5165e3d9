/*
 * Stand-in for the Sentinel RMS licence library (lsapi), which cannot be had. It exports the calls
 * that the Admin Tool's SLM class makes and always refuses: there is no licence server, no
 * licence, no commuted licence and no machine identity (the machine id is left empty and the lock
 * code is 0). Only the server and port to contact are accepted.
 */
#include <stddef.h>
#include <string.h>

#define VLS_NO_SERVER_RUNNING 5
#define VLS_NO_SUCH_FEATURE 18
#define VLS_FEATURE_NOT_COMMUTED 72

int VLSinitMachineID(void *machineId) { (void)machineId; return 0; }

int VLSgetMachineID(unsigned int sel, void *machineId, unsigned int *used)
{
    (void)sel; (void)machineId;
    *used = 0;
    return VLS_NO_SERVER_RUNNING;
}

int VLSgetMachineIDOld(unsigned int sel, void *machineId, unsigned int *used)
{
    (void)sel; (void)machineId;
    *used = 0;
    return VLS_NO_SERVER_RUNNING;
}

int VLSmachineIDtoLockCode(void *machineId, unsigned int sel, unsigned int *lockCode)
{
    (void)machineId; (void)sel;
    *lockCode = 0;
    return VLS_NO_SERVER_RUNNING;
}

int VLSmachineIDToLockCodeEx(void *machineId, unsigned int sel, char *lockCode, int size, int flag)
{
    (void)machineId; (void)sel; (void)flag;
    if (size > 0)
        lockCode[0] = '\0';
    return VLS_NO_SERVER_RUNNING;
}

int VLSsetContactServer(const char *server) { (void)server; return 0; }
int VLSsetPort(int port) { (void)port; return 0; }
int VLSerrorHandle(int flag) { (void)flag; return 0; }

int VLSaddFeatureToFile(const char *license, const char *a, const char *b, void *c)
{
    (void)license; (void)a; (void)b; (void)c;
    return VLS_NO_SERVER_RUNNING;
}

int VLSdeleteLicenseFromFile(const char *feature, const char *version, const char *hash, int hashLen, char *lic, unsigned int *licLen)
{
    (void)feature; (void)version; (void)hash; (void)hashLen; (void)lic;
    *licLen = 0;
    return VLS_NO_SUCH_FEATURE;
}

int VLSgetFeatureInfo(void *feature, void *version, int index, void *unused, void *info)
{
    (void)feature; (void)version; (void)index; (void)unused; (void)info;
    return VLS_NO_SUCH_FEATURE;
}

int VLSgetLicenseInfo(void *feature, void *version, int index, void *u1, int u2, int licIndex, void *info)
{
    (void)feature; (void)version; (void)index; (void)u1; (void)u2; (void)licIndex; (void)info;
    return VLS_NO_SUCH_FEATURE;
}

int VLSgetCommuterInfo(int index, void *info) { (void)index; (void)info; return VLS_FEATURE_NOT_COMMUTED; }

int VLSgetClientInfo(const char *feature, const char *version, int index, const char *unused, void *info)
{
    (void)feature; (void)version; (void)index; (void)unused; (void)info;
    return VLS_NO_SUCH_FEATURE;
}

int VLSgetAndInstallCommuterCode(const char *feature, const char *version, unsigned int *units, int *days, int *flag, const char *vendor)
{
    (void)feature; (void)version; (void)units; (void)days; (void)flag; (void)vendor;
    return VLS_NO_SERVER_RUNNING;
}

int VLSuninstallAndReturnCommuterCode(const char *feature, const char *version, const char *reason)
{
    (void)feature; (void)version; (void)reason;
    return VLS_FEATURE_NOT_COMMUTED;
}

int VLSrevokeLicense(const char *server, const char *feature, const char *version, int capacity, const char *password,
    unsigned int *units, unsigned int *ticketLen, char *ticket, unsigned int *ticketSize, const char *client, void *r1, void *r2)
{
    (void)server; (void)feature; (void)version; (void)capacity; (void)password; (void)units; (void)client; (void)r1; (void)r2;
    *ticketLen = 0;
    if (*ticketSize > 0)
        ticket[0] = '\0';
    return VLS_NO_SUCH_FEATURE;
}
