/*
 * Stand-in for the native ODBC embedded-SQL runtime (ODBCRW32.DLL / ODBCRW64.DLL), which cannot be
 * had. It exports only what a job runs through here:
 *   CleanUpSessData - LOADRTS's run-unit exit hook (013/047): frees a session's data.
 *   ILOGINTP        - message text for an SQLCA (008 DSNTIAR, odbcintp of the bridges).
 * The session-start, host-variable and statement entries (ILOASTRT, ILOAALOC, ILOACALL, ...) are the
 * ESQL engine itself and are not rebuilt; the README says how far the bridges run.
 */
#include <stdio.h>
#include <string.h>
#include <stdint.h>

/* SQLCA layout: SQLCODE at 12 (4 bytes), SQLERRML at 16 (2), SQLERRMC at 18 (70), SQLSTATE at 131 (5). */

/* The stand-in keeps no data for a session, so there is nothing to free: always 0 (done). */
int CleanUpSessData(int64_t sessionId)
{
    (void)sessionId;
    return 0;
}

int ILOASTRT(const unsigned char *startArea, unsigned char *local, unsigned char *sqlca, int64_t sessionId)
{
    int32_t zero = 0;
    (void)startArea; (void)local; (void)sessionId;
    if (sqlca != NULL)
        memcpy(sqlca + 12, &zero, 4);
    return 0;
}

int ILOASTOP(const unsigned char *spare, int64_t sessionId)
{
    (void)spare; (void)sessionId;
    return 0;
}

/*
 * Writes the message for the SQLCA into buffer (at most bufferSize - 1 bytes and a NUL):
 * "SQLCODE=n SQLSTATE=sssss errmc". Lines are not broken when lineWidth is 0; otherwise a
 * line feed replaces the blank before a word that would pass lineWidth. Returns the length
 * written, or -1 for a bad buffer.
 */
int ILOGINTP(uint16_t bufferSize, uint16_t lineWidth, const unsigned char *sqlca, char *buffer, int64_t sessionId)
{
    int32_t sqlcode;
    int16_t errml;
    char text[160];
    int n, i, column, lastBlank;

    if (buffer == NULL || sqlca == NULL || bufferSize < 2)
        return -1;
    memcpy(&sqlcode, sqlca + 12, 4);
    memcpy(&errml, sqlca + 16, 2);
    if (errml < 0) errml = 0;
    if (errml > 70) errml = 70;
    n = snprintf(text, sizeof text, "SQLCODE=%d SQLSTATE=%.5s%s%.*s", sqlcode, (const char *)sqlca + 131,
                 errml > 0 ? " " : "", errml, (const char *)sqlca + 18);
    while (n > 0 && (text[n - 1] == ' ' || text[n - 1] == '\n')) n--;
    if (n > bufferSize - 1) n = bufferSize - 1;
    memcpy(buffer, text, n);
    buffer[n] = 0;
    if (lineWidth > 0) {
        column = 0; lastBlank = -1;
        for (i = 0; i < n; i++, column++) {
            if (buffer[i] == ' ') lastBlank = i;
            if (column >= lineWidth && lastBlank >= 0) {
                buffer[lastBlank] = '\n';
                column = i - lastBlank;
                lastBlank = -1;
            }
        }
    }
    return n;
}
