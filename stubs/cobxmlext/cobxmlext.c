/*
 * Stand-in for cobxmlext.dll, the native XML Extensions library that
 * 077 QuabeVex.COBOL.XMLExtensions calls (the library itself cannot be had).
 * Built with gcc as libcobxmlext.so; it exports only the XMLM* functions
 * 077 imports and does the XML work through libxml2 and libxslt.
 *
 * How far it goes: well-formedness checks, schema validation (XSD), XSLT
 * transforms with stylesheet parameters, reading and writing document text,
 * and file helpers work for real. EXPORT/IMPORT do not read the compiler's
 * model files (their layout is not known here): EXPORT writes the record's
 * bytes as the text of one element named after the model file, IMPORT reads
 * that element's text back into the record (after the stylesheet, if one is
 * given), so a record makes the round trip unchanged.
 *
 * XMLMSetManagedCallbacks (the calling-program lookup the real library uses
 * to find model files) is not exported: the stand-in needs no caller names,
 * and Mono cannot marshal that callback's AnsiBStr arguments. 077 catches the
 * EntryPointNotFoundException and goes on.
 *
 * Status codes: 0 done; 1 a file cannot be read or written; 2 the document is
 * not well-formed; 3 it is not valid against the schema; 4 the stylesheet
 * cannot be read or applied; 5 nothing found. The reason is kept for
 * XMLMGetStatusText.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>
#include <stdint.h>
#include <unistd.h>
#include <dirent.h>
#include <limits.h>
#include <libxml/parser.h>
#include <libxml/tree.h>
#include <libxml/xmlschemas.h>
#include <libxslt/xslt.h>
#include <libxslt/xsltInternals.h>
#include <libxslt/transform.h>
#include <libxslt/xsltutils.h>

#define ST_OK 0
#define ST_FILE 1
#define ST_NOT_WELL_FORMED 2
#define ST_NOT_VALID 3
#define ST_STYLESHEET 4
#define ST_NOT_FOUND 5

#define MAX_LINES 16
#define MAX_PARAMS 42

#pragma pack(push, 1)
typedef struct {
    const char *a_address;
    uint32_t a_length;
    uint16_t a_type;
    uint8_t a_digits;
    int8_t a_scale;
} M_ARG_ENTRY;
#pragma pack(pop)

static char *status_lines[MAX_LINES];
static int status_count, status_next;
static int flags, whitespace_flags, trace_flags;
static char encoding[64] = "UTF-8";
static char *xsl_params[2 * MAX_PARAMS + 1];

static void status_clear(void)
{
    int i;
    for (i = 0; i < status_count; i++)
        free(status_lines[i]);
    status_count = status_next = 0;
}

static void status_add(const char *fmt, ...)
{
    char buf[1024];
    va_list ap;
    size_t n;
    if (status_count >= MAX_LINES)
        return;
    va_start(ap, fmt);
    vsnprintf(buf, sizeof buf, fmt, ap);
    va_end(ap);
    n = strlen(buf);
    while (n > 0 && (buf[n - 1] == '\n' || buf[n - 1] == ' '))
        buf[--n] = 0;
    status_lines[status_count++] = strdup(buf);
}

static void xml_error(void *ctx, const char *msg, ...)
{
    char buf[1024];
    va_list ap;
    (void)ctx;
    va_start(ap, msg);
    vsnprintf(buf, sizeof buf, msg, ap);
    va_end(ap);
    status_add("%s", buf);
}

/* A COBOL field: at most size bytes, trailing spaces and nulls dropped. */
static char *field(const char *s, int size)
{
    int n = 0;
    char *r;
    if (s == NULL)
        s = "";
    while ((size <= 0 || n < size) && s[n])
        n++;
    while (n > 0 && (s[n - 1] == ' ' || s[n - 1] == 0))
        n--;
    r = malloc(n + 1);
    memcpy(r, s, n);
    r[n] = 0;
    return r;
}

static void begin(void)
{
    status_clear();
    xmlSetGenericErrorFunc(NULL, xml_error);
    xsltSetGenericErrorFunc(NULL, xml_error);
}

static int fail(int code, const char *what, const char *name)
{
    status_add("%s: %s", what, name);
    return code;
}

void XMLMSetStatusTextException(const char *s, const char *e)
{
    status_clear();
    status_add("%s: %s", s ? s : "", e ? e : "");
}

void XMLMSetProgramFileNames(const char *names)
{
    (void)names;
}

int XMLMInitialize(int cblVer, int *xmlVer)
{
    (void)cblVer;
    xmlInitParser();
    status_clear();
    *xmlVer = LIBXML_VERSION;
    return 0;
}

int XMLMTerminate(void)
{
    status_clear();
    return 0;
}

int XMLMAllOccurrences(int flag) { (void)flag; return 0; }
int XMLMAttributes(int flag) { (void)flag; return 0; }
int XMLMCaching(int flag) { (void)flag; return 0; }
int XMLMCobolFileName(const char *name, int size) { (void)name; (void)size; return 0; }

int XMLMSetEncoding(const char *enc, int size)
{
    char *e = field(enc, size);
    snprintf(encoding, sizeof encoding, "%s", e);
    free(e);
    return 0;
}

/* One line a call; *more is 1 while further lines wait. */
int XMLMGetStatusText(char *text, int *more, int size)
{
    const char *line = status_next < status_count ? status_lines[status_next++] : "";
    snprintf(text, size > 0 ? size : 1, "%s", line);
    *more = status_next < status_count ? 1 : 0;
    return 0;
}

static int set_params(int count, M_ARG_ENTRY *args)
{
    int i, n = 0;
    for (i = 0; xsl_params[i]; i++)
        free(xsl_params[i]);
    xsl_params[0] = NULL;
    for (i = 0; i + 1 < count && n < 2 * MAX_PARAMS; i += 2) {
        char *name = field(args[i].a_address, (int)args[i].a_length);
        char *value = field(args[i + 1].a_address, (int)args[i + 1].a_length);
        char *quoted = malloc(strlen(value) + 3);
        sprintf(quoted, strchr(value, '\'') ? "\"%s\"" : "'%s'", value);
        free(value);
        xsl_params[n++] = name;
        xsl_params[n++] = quoted;
    }
    xsl_params[n] = NULL;
    return 0;
}

int XMLMSetXSLParameter(int count, M_ARG_ENTRY *args) { return set_params(count, args); }
int XMLMNewSetXSLParameter(int count, M_ARG_ENTRY *args) { return set_params(count, args); }

static int transform(xmlDocPtr doc, const char *style, xmlDocPtr *result, xsltStylesheetPtr *sheet)
{
    *sheet = xsltParseStylesheetFile((const xmlChar *)style);
    if (*sheet == NULL)
        return fail(ST_STYLESHEET, "stylesheet cannot be read", style);
    *result = xsltApplyStylesheet(*sheet, doc, (const char **)xsl_params);
    if (*result == NULL) {
        xsltFreeStylesheet(*sheet);
        return fail(ST_STYLESHEET, "stylesheet cannot be applied", style);
    }
    return ST_OK;
}

/* The result of a transform (or the document itself) as malloc'd text. */
static int to_text(xmlDocPtr doc, xsltStylesheetPtr sheet, char **out, int *len)
{
    xmlChar *buf = NULL;
    int n = 0;
    if (sheet != NULL)
        xsltSaveResultToString(&buf, &n, doc, sheet);
    else
        xmlDocDumpFormatMemoryEnc(doc, &buf, &n, encoding, 1);
    *out = malloc(n + 1);
    memcpy(*out, buf ? (char *)buf : "", n);
    (*out)[n] = 0;
    *len = n;
    xmlFree(buf);
    return ST_OK;
}

int XMLMTransformFile(const char *docName, const char *styleName, const char *outName, int s1, int s2, int s3)
{
    char *d = field(docName, s1), *s = field(styleName, s2), *o = field(outName, s3);
    int rc;
    xmlDocPtr doc, res = NULL;
    xsltStylesheetPtr sheet = NULL;
    begin();
    doc = xmlReadFile(d, NULL, 0);
    if (doc == NULL)
        rc = fail(ST_NOT_WELL_FORMED, "document cannot be read", d);
    else if ((rc = transform(doc, s, &res, &sheet)) == ST_OK) {
        if (xsltSaveResultToFilename(o, res, sheet, 0) < 0)
            rc = fail(ST_FILE, "output cannot be written", o);
        xmlFreeDoc(res);
        xsltFreeStylesheet(sheet);
    }
    if (doc)
        xmlFreeDoc(doc);
    free(d); free(s); free(o);
    return rc;
}

int XMLMTransformText(const char *docText, const char *styleName, char **out, int *outLen, int s1, int s2)
{
    char *s = field(styleName, s2);
    int rc;
    xmlDocPtr doc, res = NULL;
    xsltStylesheetPtr sheet = NULL;
    begin();
    doc = xmlReadMemory(docText, s1, "text.xml", NULL, 0);
    if (doc == NULL)
        rc = fail(ST_NOT_WELL_FORMED, "document is not well-formed", "text");
    else if ((rc = transform(doc, s, &res, &sheet)) == ST_OK) {
        to_text(res, sheet, out, outLen);
        xmlFreeDoc(res);
        xsltFreeStylesheet(sheet);
    }
    if (doc)
        xmlFreeDoc(doc);
    free(s);
    return rc;
}

static int validate(xmlDocPtr doc, const char *schemaName)
{
    xmlSchemaParserCtxtPtr pctx = xmlSchemaNewParserCtxt(schemaName);
    xmlSchemaPtr schema = xmlSchemaParse(pctx);
    int rc;
    xmlSchemaFreeParserCtxt(pctx);
    if (schema == NULL)
        return fail(ST_FILE, "schema cannot be read", schemaName);
    xmlSchemaValidCtxtPtr vctx = xmlSchemaNewValidCtxt(schema);
    xmlSchemaSetValidErrors(vctx, (xmlSchemaValidityErrorFunc)xml_error, (xmlSchemaValidityWarningFunc)xml_error, NULL);
    rc = xmlSchemaValidateDoc(vctx, doc) == 0 ? ST_OK : ST_NOT_VALID;
    xmlSchemaFreeValidCtxt(vctx);
    xmlSchemaFree(schema);
    return rc;
}

int XMLMValidateFile(const char *docName, const char *schemaName, int s1, int s2)
{
    char *d = field(docName, s1), *s = field(schemaName, s2);
    int rc;
    xmlDocPtr doc;
    begin();
    doc = xmlReadFile(d, NULL, 0);
    rc = doc == NULL ? fail(ST_NOT_WELL_FORMED, "document cannot be read", d) : validate(doc, s);
    if (doc)
        xmlFreeDoc(doc);
    free(d); free(s);
    return rc;
}

int XMLMValidateText(const char *docText, const char *schemaName, int s1, int s2)
{
    char *s = field(schemaName, s2);
    int rc;
    xmlDocPtr doc;
    begin();
    doc = xmlReadMemory(docText, s1, "text.xml", NULL, 0);
    rc = doc == NULL ? fail(ST_NOT_WELL_FORMED, "document is not well-formed", "text") : validate(doc, s);
    if (doc)
        xmlFreeDoc(doc);
    free(s);
    return rc;
}

int XMLMWellFormedFile(const char *docName, int s1)
{
    char *d = field(docName, s1);
    xmlDocPtr doc;
    int rc;
    begin();
    doc = xmlReadFile(d, NULL, 0);
    rc = doc == NULL ? fail(ST_NOT_WELL_FORMED, "document is not well-formed", d) : ST_OK;
    if (doc)
        xmlFreeDoc(doc);
    free(d);
    return rc;
}

int XMLMWellFormedText(const char *docText, int s1)
{
    xmlDocPtr doc;
    begin();
    doc = xmlReadMemory(docText, s1, "text.xml", NULL, 0);
    if (doc == NULL)
        return fail(ST_NOT_WELL_FORMED, "document is not well-formed", "text");
    xmlFreeDoc(doc);
    return ST_OK;
}

/* The first file in the directory whose name ends with the extension filter. */
int XMLMFindFile(const char *dirName, char *fileName, const char *ext, int s1, int s2, int s3)
{
    char *d = field(dirName, s1), *e = field(ext, s3);
    DIR *dir;
    struct dirent *ent;
    int rc = ST_NOT_FOUND;
    size_t el = strlen(e);
    begin();
    dir = opendir(d);
    if (dir == NULL)
        rc = fail(ST_FILE, "directory cannot be read", d);
    else {
        while ((ent = readdir(dir)) != NULL) {
            size_t nl = strlen(ent->d_name);
            if (ent->d_name[0] == '.' || nl < el || strcmp(ent->d_name + nl - el, e) != 0)
                continue;
            snprintf(fileName, s2 > 0 ? s2 : 1, "%s", ent->d_name);
            rc = ST_OK;
            break;
        }
        closedir(dir);
    }
    free(d); free(e);
    return rc;
}

int XMLMRemove(const char *fileName, int s1)
{
    char *f = field(fileName, s1);
    int rc;
    begin();
    rc = unlink(f) == 0 ? ST_OK : fail(ST_FILE, "file cannot be removed", f);
    free(f);
    return rc;
}

/* A name that exists is given back as its full path. */
static int resolve(char *name, int size)
{
    char *f = field(name, size), full[PATH_MAX];
    int rc;
    begin();
    if (realpath(f, full) != NULL) {
        snprintf(name, size > 0 ? size : 1, "%s", full);
        rc = ST_OK;
    } else
        rc = fail(ST_NOT_FOUND, "file not found", f);
    free(f);
    return rc;
}

int XMLMResolveDocument(char *name, int size) { return resolve(name, size); }
int XMLMResolveModelFile(char *name, int size) { return resolve(name, size); }
int XMLMResolveSchema(char *name, int size) { return resolve(name, size); }
int XMLMResolveStylesheet(char *name, int size) { return resolve(name, size); }

/* The element that carries the record: named after the model file (no directory, no extension). */
static xmlChar *record_name(const char *model)
{
    const char *base = strrchr(model, '/');
    char *n, *dot;
    base = base ? base + 1 : model;
    if (strrchr(base, '\\'))
        base = strrchr(base, '\\') + 1;
    n = strdup(*base ? base : "record");
    if ((dot = strchr(n, '.')) != NULL && dot != n)
        *dot = 0;
    if (xmlValidateNCName((xmlChar *)n, 0) != 0) {
        free(n);
        n = strdup("record");
    }
    return (xmlChar *)n;
}

static xmlDocPtr export_doc(const char *data, int s1, const char *model)
{
    xmlDocPtr doc = xmlNewDoc((const xmlChar *)"1.0");
    xmlChar *name = record_name(model);
    char *text = malloc(s1 + 1);
    memcpy(text, data, s1);
    text[s1] = 0;
    xmlNodePtr root = xmlNewDocNode(doc, NULL, name, NULL);
    xmlNodeAddContent(root, (xmlChar *)text);
    xmlDocSetRootElement(doc, root);
    free(text);
    free(name);
    return doc;
}

static int export_to(const char *data, int s1, const char *modelName, int s3, const char *styleName, int s4,
                     const char *docName, char **out, int *outLen)
{
    char *m = field(modelName, s3), *s = field(styleName, s4);
    xmlDocPtr doc = export_doc(data, s1, m), res = NULL;
    xsltStylesheetPtr sheet = NULL;
    int rc = ST_OK;
    if (*s)
        rc = transform(doc, s, &res, &sheet);
    if (rc == ST_OK) {
        if (docName != NULL) {
            int n = sheet ? xsltSaveResultToFilename(docName, res, sheet, 0) : xmlSaveFormatFileEnc(docName, doc, encoding, 1);
            if (n < 0)
                rc = fail(ST_FILE, "document cannot be written", docName);
        } else
            to_text(sheet ? res : doc, sheet, out, outLen);
    }
    if (res)
        xmlFreeDoc(res);
    if (sheet)
        xsltFreeStylesheet(sheet);
    xmlFreeDoc(doc);
    free(m); free(s);
    return rc;
}

int XMLMExportFile(const char *data, const char *docName, const char *modelName, const char *styleName,
                   int s1, int s2, int s3, int s4)
{
    char *d = field(docName, s2);
    int rc;
    begin();
    rc = export_to(data, s1, modelName, s3, styleName, s4, d, NULL, NULL);
    free(d);
    return rc;
}

int XMLMExportText(const char *data, char **docPointer, int *docLength, const char *modelName, const char *styleName,
                   int s1, int s4, int s5)
{
    begin();
    return export_to(data, s1, modelName, s4, styleName, s5, NULL, docPointer, docLength);
}

/* The record is the text of the document's root element, padded with spaces to the record size. */
static int import_from(xmlDocPtr doc, char *data, int s1, const char *styleName, int s4)
{
    char *s = field(styleName, s4);
    xmlDocPtr res = NULL;
    xsltStylesheetPtr sheet = NULL;
    int rc = ST_OK, n;
    if (*s)
        rc = transform(doc, s, &res, &sheet);
    if (rc == ST_OK) {
        xmlNodePtr root = xmlDocGetRootElement(res ? res : doc);
        xmlChar *text = root ? xmlNodeGetContent(root) : NULL;
        n = text ? (int)strlen((char *)text) : 0;
        if (n > s1)
            n = s1;
        memcpy(data, text ? (char *)text : "", n);
        memset(data + n, ' ', s1 - n);
        data[s1] = 0;
        xmlFree(text);
    }
    if (res)
        xmlFreeDoc(res);
    if (sheet)
        xsltFreeStylesheet(sheet);
    free(s);
    return rc;
}

int XMLMImportFile(char *data, const char *docName, const char *modelName, const char *styleName,
                   int s1, int s2, int s3, int s4)
{
    char *d = field(docName, s2);
    xmlDocPtr doc;
    int rc;
    (void)modelName; (void)s3;
    begin();
    doc = xmlReadFile(d, NULL, 0);
    rc = doc == NULL ? fail(ST_NOT_WELL_FORMED, "document cannot be read", d) : import_from(doc, data, s1, styleName, s4);
    if (doc)
        xmlFreeDoc(doc);
    free(d);
    return rc;
}

int XMLMImportText(char *data, const char *docText, const char *modelName, const char *styleName,
                   int s1, int s2, int s3, int s4)
{
    xmlDocPtr doc;
    int rc;
    (void)modelName; (void)s3;
    begin();
    doc = xmlReadMemory(docText, s2, "text.xml", NULL, 0);
    rc = doc == NULL ? fail(ST_NOT_WELL_FORMED, "document is not well-formed", "text") : import_from(doc, data, s1, styleName, s4);
    if (doc)
        xmlFreeDoc(doc);
    return rc;
}

int XMLMGetText(char **docPointer, int *docLength, const char *fileName, int s2)
{
    char *f = field(fileName, s2);
    FILE *fp;
    long n;
    begin();
    fp = fopen(f, "rb");
    if (fp == NULL) {
        int rc = fail(ST_FILE, "file cannot be read", f);
        free(f);
        return rc;
    }
    fseek(fp, 0, SEEK_END);
    n = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    *docPointer = malloc(n + 1);
    n = (long)fread(*docPointer, 1, n, fp);
    (*docPointer)[n] = 0;
    *docLength = (int)n;
    fclose(fp);
    free(f);
    return ST_OK;
}

int XMLMPutText(const char *docText, const char *fileName, int s1, int s2)
{
    char *f = field(fileName, s2);
    FILE *fp;
    int rc = ST_OK;
    begin();
    fp = fopen(f, "wb");
    if (fp == NULL || fwrite(docText, 1, s1, fp) != (size_t)s1)
        rc = fail(ST_FILE, "file cannot be written", f);
    if (fp)
        fclose(fp);
    free(f);
    return rc;
}

int XMLMFreeText(char **docPointer)
{
    free(*docPointer);
    *docPointer = NULL;
    return 0;
}

int XMLMGetFlags(int *out) { *out = flags; return 0; }
int XMLMSetFlags(int in) { flags = in; return 0; }
int XMLMGetWhitespaceFlags(int *out) { *out = whitespace_flags; return 0; }
int XMLMSetWhitespaceFlags(int in) { whitespace_flags = in; return 0; }

int XMLMTrace(int in, const char *traceFileName, int size)
{
    (void)traceFileName; (void)size;
    trace_flags = in;
    return 0;
}
