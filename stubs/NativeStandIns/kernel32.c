/*
 * Stand-in for the Windows kernel32 calls that the parts make:
 * - AttachConsole (the Admin Tool, at start): a program run by Mono already writes to the console it
 *   was started from, so attaching succeeds with nothing to do.
 * - GetPrivateProfileStringW / WritePrivateProfileStringW (the OpenESQL settings page): read and write
 *   one key of one section of an INI file. Strings are UTF-16 as the W calls take them; the file is
 *   UTF-8 text. Section and key names match without regard to case.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

int AttachConsole(int processId) { (void)processId; return 1; }

typedef uint16_t WCHAR;

static char *to_utf8(const WCHAR *w)
{
    size_t n = 0, i = 0;
    while (w[n]) n++;
    char *s = malloc(3 * n + 1), *p = s;
    for (; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

/* Copies the UTF-8 text s..e into out as UTF-16, at most max units and a closing 0; returns the units. */
static int to_utf16(const unsigned char *s, const unsigned char *e, WCHAR *out, int max)
{
    int n = 0;
    while (s < e && n < max) {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- && s < e) c = c << 6 | (*s++ & 0x3F);
        if (c >= 0x10000) {
            if (n + 2 > max) break;
            out[n++] = 0xD800 + ((c - 0x10000) >> 10);
            c = 0xDC00 + (c & 0x3FF);
        }
        out[n++] = c;
    }
    out[n] = 0;
    return n;
}

static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *buf = NULL;
    *len = 0;
    if (f) {
        fseek(f, 0, SEEK_END);
        *len = ftell(f);
        fseek(f, 0, SEEK_SET);
        buf = malloc(*len + 1);
        *len = fread(buf, 1, *len, f);
        fclose(f);
    }
    if (!buf) buf = malloc(1);
    buf[*len] = 0;
    return buf;
}

static int blank(char c) { return c == ' ' || c == '\t' || c == '\r'; }

/* Where a key stands in a file: its value (trimmed), or else the end of its section's last line. */
struct spot { long sect_end, val_start, val_end; };

static void find(const char *buf, size_t len, const char *app, const char *key, struct spot *sp)
{
    size_t ln = 0, end, a, b;
    int in_sect = 0;
    sp->sect_end = sp->val_start = -1;
    for (; ln < len; ln = end + 1) {
        const char *nl = memchr(buf + ln, '\n', len - ln);
        end = nl ? (size_t)(nl - buf) : len;
        for (a = ln; a < end && blank(buf[a]); a++);
        for (b = end; b > a && blank(buf[b - 1]); b--);
        if (a == b) continue;
        if (buf[a] == '[') {
            const char *close = memchr(buf + a, ']', b - a);
            for (a++; a < b && blank(buf[a]); a++);
            for (b = close ? (size_t)(close - buf) : b; b > a && blank(buf[b - 1]); b--);
            in_sect = strlen(app) == b - a && strncasecmp(buf + a, app, b - a) == 0;
            if (in_sect) sp->sect_end = nl ? end + 1 : end;
            continue;
        }
        if (!in_sect) continue;
        sp->sect_end = nl ? end + 1 : end;
        const char *eq = memchr(buf + a, '=', b - a);
        size_t k = eq ? (size_t)(eq - buf) : b, v = k + 1;
        while (k > a && blank(buf[k - 1])) k--;
        if (!eq || strlen(key) != k - a || strncasecmp(buf + a, key, k - a) != 0) continue;
        while (v < b && blank(buf[v])) v++;
        sp->val_start = v;
        sp->val_end = b;
        return;
    }
}

/* The value of key in section app, else the default (its trailing blanks dropped), cut to size - 1
 * characters; returns the characters copied. */
int GetPrivateProfileStringW(const WCHAR *appName, const WCHAR *keyName, const WCHAR *deflt,
                             WCHAR *returned, int size, const WCHAR *fileName)
{
    static const WCHAR none[1] = { 0 };
    char *path = to_utf8(fileName), *app = to_utf8(appName), *key = to_utf8(keyName);
    size_t len, n = 0;
    char *buf = read_file(path, &len);
    struct spot sp;
    int copied;
    if (size <= 0) copied = 0;
    else if (find(buf, len, app, key, &sp), sp.val_start >= 0) {
        long s = sp.val_start, e = sp.val_end;
        if (e - s >= 2 && (buf[s] == '"' || buf[s] == '\'') && buf[e - 1] == buf[s]) { s++; e--; }
        copied = to_utf16((unsigned char *)buf + s, (unsigned char *)buf + e, returned, size - 1);
    } else {
        if (!deflt) deflt = none;
        while (deflt[n]) n++;
        while (n > 0 && deflt[n - 1] == ' ') n--;
        copied = n < (size_t)size ? (int)n : size - 1;
        memcpy(returned, deflt, copied * sizeof(WCHAR));
        returned[copied] = 0;
    }
    free(buf); free(path); free(app); free(key);
    return copied;
}

/* Sets key in section app to value: the value is replaced where the key stands, else the key is added
 * at the end of its section, else the section is added at the end of the file (made if missing).
 * Returns nonzero when the file was written. */
int WritePrivateProfileStringW(const WCHAR *appName, const WCHAR *keyName, const WCHAR *value,
                               const WCHAR *fileName)
{
    char *path = to_utf8(fileName), *app = to_utf8(appName), *key = to_utf8(keyName), *val = to_utf8(value);
    size_t len;
    char *buf = read_file(path, &len);
    struct spot sp;
    long cut_from, cut_to;
    FILE *f;
    int ok = 0;
    find(buf, len, app, key, &sp);
    if (sp.val_start >= 0) { cut_from = sp.val_start; cut_to = sp.val_end; }
    else cut_from = cut_to = sp.sect_end >= 0 ? sp.sect_end : (long)len;
    if ((f = fopen(path, "wb")) != NULL) {
        fwrite(buf, 1, cut_from, f);
        if (sp.val_start >= 0) fputs(val, f);
        else {
            if (cut_from > 0 && buf[cut_from - 1] != '\n') fputc('\n', f);
            if (sp.sect_end < 0) fprintf(f, "[%s]\n", app);
            fprintf(f, "%s=%s\n", key, val);
        }
        fwrite(buf + cut_to, 1, len - cut_to, f);
        ok = fclose(f) == 0;
    }
    free(buf); free(path); free(app); free(key); free(val);
    return ok;
}
