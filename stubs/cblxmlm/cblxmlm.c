/*
 * Stand-in for cblxmlm.dll, the native XML PARSE event parser that 020
 * QuabeVex.COBOL.XmlIO calls through CBL_XMLP_INIT/NEXTEVENT/CLOSE and
 * CBL_XMLPARSE_INTERFACE (the library itself cannot be had). Built with gcc as
 * libcblxmlm.so over libxml2's reader; it exports only the four *_WRAP
 * functions.
 *
 * Each NEXTEVENT gives one event: its name (space-padded to 30 bytes at the
 * event offset), XML-CODE (0, or the parser's error number with the event
 * EXCEPTION) and the event text. Events: START-OF-DOCUMENT,
 * VERSION-INFORMATION, ENCODING-DECLARATION, STANDALONE-DECLARATION,
 * START-OF-ELEMENT, ATTRIBUTE-NAME, ATTRIBUTE-CHARACTERS, CONTENT-CHARACTERS,
 * START-OF-CDATA-SECTION, END-OF-CDATA-SECTION, PROCESSING-INSTRUCTION-TARGET,
 * PROCESSING-INSTRUCTION-DATA, COMMENT, END-OF-ELEMENT, END-OF-DOCUMENT and
 * EXCEPTION. A schema given at init is taken as the path of an XSD file that
 * the document is validated against while it is read.
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <libxml/xmlreader.h>

#define EVENT_LEN 30

typedef struct {
    const char *doc;          /* the caller's pinned document */
    int len;
    char *schema;
    void *gch_doc, *gch_schema;
    xmlTextReaderPtr reader;
    int started, ended;
    int decl;                 /* 1..3: declaration items still to give, 0 none */
    int node;                 /* the reader stands on a node not yet given */
    int attr;                 /* next attribute event of the current element, -1 none */
    int pending;              /* 1 CDATA text, 2 CDATA end, 3 PI data, 4 end of empty element */
    char *text;               /* text of the last event */
    char *name;               /* name of the current element */
} parser;

enum { CDATA_TEXT = 1, CDATA_END, PI_DATA, EMPTY_END };

static const char *with_text(parser *p, const char *s, const char *event_name)
{
    free(p->text);
    p->text = strdup(s ? s : "");
    return event_name;
}

static void event(char *buf, int off, const char *name)
{
    size_t n = strlen(name);
    memset(buf + off, ' ', EVENT_LEN);
    memcpy(buf + off, name, n < EVENT_LEN ? n : EVENT_LEN);
}

/* Whether the XML declaration at the start of the document names the item. */
static int declared(parser *p, const char *item)
{
    const char *end;
    char decl[256];
    size_t n;
    if (p->len < 5 || strncmp(p->doc, "<?xml", 5) != 0)
        return 0;
    end = memchr(p->doc, '>', p->len);
    n = end == NULL ? 0 : (size_t)(end - p->doc);
    if (n >= sizeof decl)
        n = sizeof decl - 1;
    memcpy(decl, p->doc, n);
    decl[n] = 0;
    return strstr(decl, item) != NULL;
}

/* The event for the node the reader stands on; NULL for a node that gives none. */
static const char *node_event(parser *p)
{
    xmlTextReaderPtr r = p->reader;
    switch (xmlTextReaderNodeType(r)) {
    case XML_READER_TYPE_ELEMENT:
        free(p->name);
        p->name = strdup((const char *)xmlTextReaderConstName(r));
        p->attr = xmlTextReaderHasAttributes(r) ? 0 : -1;
        if (xmlTextReaderIsEmptyElement(r))
            p->pending = EMPTY_END;
        return with_text(p, p->name, "START-OF-ELEMENT");
    case XML_READER_TYPE_END_ELEMENT:
        return with_text(p, (const char *)xmlTextReaderConstName(r), "END-OF-ELEMENT");
    case XML_READER_TYPE_TEXT:
    case XML_READER_TYPE_SIGNIFICANT_WHITESPACE:
        return with_text(p, (const char *)xmlTextReaderConstValue(r), "CONTENT-CHARACTERS");
    case XML_READER_TYPE_CDATA:
        p->pending = CDATA_TEXT;
        return with_text(p, "", "START-OF-CDATA-SECTION");
    case XML_READER_TYPE_PROCESSING_INSTRUCTION:
        p->pending = PI_DATA;
        return with_text(p, (const char *)xmlTextReaderConstName(r), "PROCESSING-INSTRUCTION-TARGET");
    case XML_READER_TYPE_COMMENT:
        return with_text(p, (const char *)xmlTextReaderConstValue(r), "COMMENT");
    default:
        return NULL;
    }
}

static const char *next_event(parser *p, int *code)
{
    xmlTextReaderPtr r = p->reader;
    *code = 0;
    if (!p->started) {
        p->started = 1;
        return with_text(p, "", "START-OF-DOCUMENT");
    }
    for (;;) {
        const char *e;
        if (p->ended)
            return with_text(p, "", "END-OF-DOCUMENT");
        if (p->attr >= 0) {
            if (p->attr % 2 == 1) {
                p->attr++;
                return with_text(p, (const char *)xmlTextReaderConstValue(r), "ATTRIBUTE-CHARACTERS");
            }
            if (xmlTextReaderMoveToAttributeNo(r, p->attr / 2) == 1) {
                p->attr++;
                return with_text(p, (const char *)xmlTextReaderConstName(r), "ATTRIBUTE-NAME");
            }
            xmlTextReaderMoveToElement(r);
            p->attr = -1;
        }
        switch (p->pending) {
        case CDATA_TEXT:
            p->pending = CDATA_END;
            return with_text(p, (const char *)xmlTextReaderConstValue(r), "CONTENT-CHARACTERS");
        case CDATA_END:
            p->pending = 0;
            return with_text(p, "", "END-OF-CDATA-SECTION");
        case PI_DATA:
            p->pending = 0;
            return with_text(p, (const char *)xmlTextReaderConstValue(r), "PROCESSING-INSTRUCTION-DATA");
        case EMPTY_END:
            p->pending = 0;
            return with_text(p, p->name, "END-OF-ELEMENT");
        }
        if (p->decl == 1) {
            p->decl = 2;
            return with_text(p, (const char *)xmlTextReaderConstXmlVersion(r), "VERSION-INFORMATION");
        }
        if (p->decl == 2) {
            p->decl = 3;
            if (declared(p, "encoding") && xmlTextReaderConstEncoding(r) != NULL)
                return with_text(p, (const char *)xmlTextReaderConstEncoding(r), "ENCODING-DECLARATION");
        }
        if (p->decl == 3) {
            p->decl = 0;
            if (declared(p, "standalone") && xmlTextReaderStandalone(r) >= 0)
                return with_text(p, xmlTextReaderStandalone(r) ? "yes" : "no", "STANDALONE-DECLARATION");
        }
        if (p->node) {
            p->node = 0;
            if ((e = node_event(p)) != NULL)
                return e;
            continue;
        }
        int rc = xmlTextReaderRead(r);
        if (rc < 0 || (p->schema != NULL && rc == 1 && xmlTextReaderIsValid(r) == 0)) {
            const xmlError *err = xmlGetLastError();
            *code = err != NULL && err->code != 0 ? err->code : 1;
            p->ended = 1;
            return with_text(p, err != NULL ? err->message : "", "EXCEPTION");
        }
        if (rc == 0) {
            p->ended = 1;
            continue;
        }
        if (p->started == 1) {
            p->started = 2;
            if (declared(p, "version")) {
                p->decl = 1;
                p->node = 1;
                continue;
            }
        }
        if ((e = node_event(p)) != NULL)
            return e;
    }
}

static void open_reader(parser *p, int len)
{
    p->len = len;
    p->reader = xmlReaderForMemory(p->doc, len, "document.xml", NULL, XML_PARSE_NONET | XML_PARSE_NOERROR | XML_PARSE_NOWARNING);
    if (p->schema != NULL)
        xmlTextReaderSchemaValidate(p->reader, p->schema);
}

static void free_parser(parser *p)
{
    if (p->reader != NULL)
        xmlFreeTextReader(p->reader);
    free(p->schema);
    free(p->text);
    free(p->name);
    free(p);
}

void CBL_XMLP_INIT_WRAP(void **xdpip, const char *doc, int off, int flag, int encoding,
                        const char *schema, int schema_off, int schema_len, void *gch_doc, void *gch_schema)
{
    parser *p = calloc(1, sizeof *p);
    int n = schema_len;
    (void)flag; (void)encoding;
    p->doc = doc + off;
    p->attr = -1;
    if (schema != NULL && schema_len > 0) {
        while (n > 0 && (schema[schema_off + n - 1] == ' ' || schema[schema_off + n - 1] == 0))
            n--;
        if (n > 0) {
            p->schema = malloc(n + 1);
            memcpy(p->schema, schema + schema_off, n);
            p->schema[n] = 0;
        }
    }
    p->gch_doc = gch_doc;
    p->gch_schema = gch_schema;
    *xdpip = p;
}

void CBL_XMLP_NEXTEVENT_WRAP(void **xdpip, int len, int *code, char *event_buf, int event_off,
                             const char **text, int *text_len, const char **ns, int *ns_len,
                             const char **prefix, int *prefix_len)
{
    parser *p = *xdpip;
    const char *e;
    if (p->reader == NULL)
        open_reader(p, len);
    e = next_event(p, code);
    event(event_buf, event_off, e);
    *text = p->text;
    *text_len = (int)strlen(p->text);
    *ns = *prefix = NULL;
    *ns_len = *prefix_len = 0;
    if (p->reader != NULL && (!strcmp(e, "START-OF-ELEMENT") || !strcmp(e, "END-OF-ELEMENT"))) {
        const char *uri = (const char *)xmlTextReaderConstNamespaceUri(p->reader);
        const char *pre = (const char *)xmlTextReaderConstPrefix(p->reader);
        if (uri != NULL) {
            *ns = uri;
            *ns_len = (int)strlen(uri);
        }
        if (pre != NULL) {
            *prefix = pre;
            *prefix_len = (int)strlen(pre);
        }
    }
}

void CBL_XMLP_CLOSE_WRAP(void **xdpip, void **gch_doc, void **gch_schema)
{
    parser *p = *xdpip;
    *gch_doc = p->gch_doc;
    *gch_schema = p->gch_schema;
    free_parser(p);
    *xdpip = NULL;
}

/* The single-call form: the first call starts the parse of the document, each call gives the
 * next event with its text copied into the output buffer; END-OF-DOCUMENT or EXCEPTION ends it. */
void CBL_XMLPARSE_INTERFACE_WRAP(void **xdpip, const char *doc, int off, int len, char *out,
                                 int *out_len, int *code, char *event_buf, int event_off, int flag)
{
    parser *p = *xdpip;
    const char *e;
    int n;
    (void)flag;
    if (p == NULL) {
        *xdpip = p = calloc(1, sizeof *p);
        p->doc = doc + off;
        p->attr = -1;
        open_reader(p, len);
    }
    e = next_event(p, code);
    event(event_buf, event_off, e);
    n = (int)strlen(p->text);
    if (n > len)
        n = len;
    memcpy(out, p->text, n);
    *out_len = n;
    if (!strcmp(e, "END-OF-DOCUMENT") || !strcmp(e, "EXCEPTION")) {
        free_parser(p);
        *xdpip = NULL;
    }
}
