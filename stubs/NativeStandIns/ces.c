/*
 * Stand-in for the C Embedded Server licence library (ces.dll), which cannot be had. It exports
 * the calls that the Admin Tool's CESInterface makes. There is no licence system behind it: the
 * library loads, but initializing licensing always reports that no licence server is running, the
 * local licence list is empty and the admin service cannot be reached. Only the CES ini settings
 * work, kept in memory for the life of the process.
 */
#include <string.h>
#include <stdlib.h>

#define MFCES_ERROR_SUCCESS 0
#define MFCES_ERROR_INI_NOT_FOUND 6
#define MFCES_ERROR_BLOCKSIZE 3
#define MFCES_ERROR_END_OF_COLLECTION 13
#define MFCES_ERROR_IPC_FAIL 31
#define MFCES_VLS_NO_SERVER_RUNNING 1029

#define MAX_SETTINGS 64

static char *names[MAX_SETTINGS];
static char *values[MAX_SETTINGS];
static int count;

int MFCESDyn_LoadExtnPtrs(void) { return MFCES_ERROR_SUCCESS; }

void MFCESDyn_SetAutoHandleErrors(int autoHandle) { (void)autoHandle; }

int MFCESDyn_Initialize(const char *product) { (void)product; return MFCES_VLS_NO_SERVER_RUNNING; }

int MFCESDyn_CleanUp(void) { return MFCES_ERROR_SUCCESS; }

/* No message texts: a length of 0 makes the caller build its own text. */
int MFCESDyn_GetErrorMsgLen(const char *context, int err, int *len)
{
    (void)context; (void)err;
    *len = 0;
    return MFCES_ERROR_SUCCESS;
}

int MFCESDyn_GetErrorMsg(const char *context, int err, char *msg)
{
    (void)context; (void)err;
    msg[0] = '\0';
    return MFCES_ERROR_SUCCESS;
}

static int find(const char *name)
{
    int i;
    for (i = 0; i < count; i++)
        if (strcmp(names[i], name) == 0)
            return i;
    return -1;
}

int MFCESDyn_cesGetIni(const char *name, char *value, size_t size)
{
    int i = find(name);
    if (i < 0)
        return MFCES_ERROR_INI_NOT_FOUND;
    if (strlen(values[i]) >= size)
        return MFCES_ERROR_BLOCKSIZE;
    strcpy(value, values[i]);
    return MFCES_ERROR_SUCCESS;
}

int MFCESDyn_cesSetIni(const char *name, const char *value)
{
    int i = find(name);
    if (i < 0) {
        if (count == MAX_SETTINGS)
            return MFCES_ERROR_INI_NOT_FOUND;
        i = count++;
        names[i] = strdup(name);
    } else {
        free(values[i]);
    }
    values[i] = strdup(value);
    return MFCES_ERROR_SUCCESS;
}

/* There is no admin service to talk to. */
int MFCESDyn_cesSendRecvData(unsigned char *buffer, int size)
{
    (void)buffer; (void)size;
    return MFCES_ERROR_IPC_FAIL;
}

/* The local licence list is empty. */
int MFCESDyn_GetFeatureInfo(int *index, void *info)
{
    (void)index; (void)info;
    return MFCES_ERROR_END_OF_COLLECTION;
}
