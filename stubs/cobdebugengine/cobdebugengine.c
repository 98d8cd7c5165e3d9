/*
 * Stand-in for the native COBOL debug engine (cobdebugengine64 / cobdebugengine), which cannot be
 * had. It exports only the functions that the debugger's managed wrapper (015) calls on a launch
 * session, with the same record layouts (Pack 1, COMP-X items big-endian).
 *
 * It does not run compiled COBOL. The "program" given to DEBUGSTART is a COBOL source file: the
 * engine reads its WORKING-STORAGE items (level, name, PIC, VALUE) and its PROCEDURE DIVISION
 * statements, and walks the statements in order on its own thread, one run unit with one thread
 * and one frame. It carries out MOVE, ADD and SUBTRACT on the items, ends at STOP RUN or GOBACK
 * and treats any other statement as having no effect. A breakpoint whose location style is an
 * expression (0x80) is a watchpoint on the data item it names; one that names a program (0x40)
 * stops at that program's first statement. Events go to the front end's callback as
 * the real engine sends them: process create, thread create, the entry step, breakpoint bound /
 * error / hit, step complete, stop run and process destroy. A program that cannot be read fails to
 * start as a debuggee does: start failed (its reason served by EVENTGETFAILCODE), then process destroy.
 */
#include <ctype.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct { uint64_t id; } DBID;
typedef void (*EventCallBack)(unsigned char type, unsigned char style, DBID *eventId, int64_t *processHandle, DBID *threadId);

#pragma pack(push, 1)
typedef struct { unsigned char versionMajor, versionMinor; } Handshake;
typedef struct { unsigned char b[4]; } COMP4X;
typedef struct { unsigned char b[8]; } COMP8X;
typedef struct { DBID programContext, instanceID, threadID; unsigned char pad[16]; } CobolExpressionContext;
typedef struct {
    uint64_t progName; COMP4X rowNum, colNum; unsigned char enabledFlag, locationStyle, filler1, filler2;
    COMP4X passCountStyle, passCount; DBID threadIdFilter, processIdFilter;
} PendingBPContext;
typedef struct {
    DBID parentPendingDBID; COMP4X lineNumber, startCol, endCol; DBID boundID;
    uint64_t sourceFileName, address, dataName; unsigned char locationStyle, boundType;
} BoundContext;
typedef struct { DBID PendingDBID; COMP4X errorCode; } BindErrorContext;
typedef struct {
    DBID frameId; uint64_t sourceFileName, programName, paraName; COMP4X lineNumber, startCol, endCol;
    uint64_t address; COMP4X frameLevel, statementId; CobolExpressionContext context;
    unsigned char programType, systemProgramType; unsigned char filler[2]; uint64_t mainSourceName; COMP4X sequenceNumber;
} FrameContext2;
typedef struct { int64_t osThreadId; DBID threadEnumFrame; unsigned char threadState, threadCurrent; } ThreadDetails;
typedef struct { unsigned char familyFlags, sectionType, pointerType, expressionType; } ExpressionTypeAttribs;
#pragma pack(pop)

/* Event types (015 EVTTYPE) and handle kinds. */
enum { EVT_PROCESS_CREATE = 1, EVT_THREAD_CREATE = 2, EVT_STEP_COMPLETE = 4, EV_PROCESS_DESTROY = 9,
       EVT_BREAKPOINT_BOUND = 10, EVT_BREAKPOINT_ERROR = 11, EVT_BREAKPOINT_HIT = 12, EVT_BREAK_INTERRUPT = 13,
       EVT_START_FAILED = 17, EVT_STOPRUNHIT = 23 };
#define H_EVENT 0x1000000000ULL
#define H_THREAD 0x2000000000ULL
#define H_FRAMEENUM 0x3000000000ULL
#define H_FRAME 0x4000000000ULL
#define H_ITEM 0x5000000000ULL
#define H_PENDING 0x6000000000ULL
#define H_BOUND 0x7000000000ULL
#define H_EXPRENUM 0x8000000000ULL
#define KIND(h) ((h) & 0xF000000000ULL)
#define INDEX(h) ((int)((h) & 0xFFFFFFFULL))

#define MAX_ITEMS 256
#define MAX_STMTS 1024
#define MAX_BPS 256
#define MAX_EVENTS 256

typedef struct { int level; char name[64]; char pic[32]; int length; int numeric; int group; char value[256]; } Item;
typedef struct { int line; char text[256]; char para[64]; } Stmt;
/* A line breakpoint (item < 0) or a watchpoint on a data item, which is hit when the item's value changes. */
typedef struct { int used, enabled, bound, line, stmt, item, hits, style; char file[1024]; char last[256]; } Breakpoint;

static EventCallBack g_callback;
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_resume = PTHREAD_COND_INITIALIZER;
static char g_path[1024], g_programId[64] = "", g_address[] = "0";
static Item g_items[MAX_ITEMS];
static int g_itemCount;
static Stmt g_stmts[MAX_STMTS];
static int g_stmtCount, g_pc, g_go, g_stepping, g_stop, g_interrupt, g_failCode;
static char g_failText[265];
static Breakpoint g_bps[MAX_BPS];
static int g_eventBp[MAX_EVENTS];
static uint64_t g_nextEvent;
static char g_typeText[MAX_ITEMS][48];
static char g_formatted[8192];

static void put4(COMP4X *c, uint32_t v) { c->b[0] = v >> 24; c->b[1] = v >> 16; c->b[2] = v >> 8; c->b[3] = v; }
static uint32_t get4(const COMP4X *c) { return ((uint32_t)c->b[0] << 24) | (c->b[1] << 16) | (c->b[2] << 8) | c->b[3]; }
static void put8(COMP8X *c, uint64_t v) { for (int i = 7; i >= 0; i--, v >>= 8) c->b[i] = (unsigned char)v; }

static void upcase(char *s) { for (; *s; s++) *s = toupper((unsigned char)*s); }

static int findItem(const char *name)
{
    for (int i = 0; i < g_itemCount; i++)
        if (strcasecmp(g_items[i].name, name) == 0) return i;
    return -1;
}

/* PIC X(n) / 9(n) / XXX / 999, with an optional S; gives the length and whether it is numeric. */
static void parsePic(Item *it, const char *pic)
{
    snprintf(it->pic, sizeof it->pic, "%s", pic);
    it->numeric = strchr("9Ss", pic[0]) != NULL;
    it->length = 0;
    for (const char *p = pic; *p; p++) {
        if (*p == '(') { it->length += atoi(p + 1) - 1; p = strchr(p, ')'); if (!p) break; }
        else if (strchr("XxAa9", *p)) it->length++;
    }
    if (it->length <= 0) it->length = 1;
}

static void storeValue(Item *it, const char *src)
{
    if (it->numeric) {
        long v = atol(src);
        snprintf(it->value, sizeof it->value, "%0*ld", it->length, v < 0 ? -v : v);
        if ((int)strlen(it->value) > it->length) memmove(it->value, it->value + strlen(it->value) - it->length, it->length + 1);
    } else {
        snprintf(it->value, sizeof it->value, "%-*.*s", it->length, it->length, src);
    }
}

/* A literal ('..', "..", or a number) or the current value of a data item. */
static const char *operand(const char *tok, char *buf, size_t size)
{
    int i;
    if (tok[0] == '\'' || tok[0] == '"') {
        snprintf(buf, size, "%s", tok + 1);
        char *end = strrchr(buf, tok[0]);
        if (end) *end = 0;
        return buf;
    }
    if ((i = findItem(tok)) >= 0) return g_items[i].value;
    return tok;
}

static int loadProgram(const char *path)
{
    FILE *f = fopen(path, "r");
    char line[512];
    int lineNo = 0, mode = 0;
    char para[64] = "";
    if (!f) return 2;
    g_itemCount = g_stmtCount = 0;
    snprintf(g_path, sizeof g_path, "%s", path);
    while (fgets(line, sizeof line, f)) {
        lineNo++;
        char *p = line, *e;
        if (strlen(line) > 6 && line[6] == '*') continue;
        while (*p && isspace((unsigned char)*p)) p++;
        for (e = p + strlen(p); e > p && isspace((unsigned char)e[-1]); ) *--e = 0;
        if (!*p || p[0] == '*') continue;
        char upper[512];
        snprintf(upper, sizeof upper, "%s", p);
        upcase(upper);
        if (strncmp(upper, "PROGRAM-ID.", 11) == 0) {
            sscanf(p + 11, " %63[^. ]", g_programId);
            upcase(g_programId);
        } else if (strstr(upper, "WORKING-STORAGE SECTION")) mode = 1;
        else if (strstr(upper, "PROCEDURE DIVISION")) mode = 2;
        else if (mode == 1 && isdigit((unsigned char)p[0]) && g_itemCount < MAX_ITEMS) {
            Item *it = &g_items[g_itemCount++];
            char pic[32] = "", *q;
            memset(it, 0, sizeof *it);
            sscanf(p, "%d %63[^ .]", &it->level, it->name);
            upcase(it->name);
            if ((q = strstr(upper, " PIC ")) != NULL) sscanf(p + (q - upper) + 5, "%31[^ .]", pic);
            if (pic[0]) parsePic(it, pic); else it->group = 1;
            storeValue(it, it->numeric ? "0" : "");
            if ((q = strstr(upper, " VALUE ")) != NULL) {
                char buf[256], tok[256];
                sscanf(p + (q - upper) + 7, "%255[^.]", tok);
                storeValue(it, operand(tok, buf, sizeof buf));
            }
        } else if (mode == 2 && g_stmtCount < MAX_STMTS) {
            if (!strchr(p, ' ') && e[-1] == '.') { snprintf(para, sizeof para, "%.*s", (int)(e - p - 1), p); upcase(para); continue; }
            Stmt *s = &g_stmts[g_stmtCount++];
            s->line = lineNo;
            snprintf(s->text, sizeof s->text, "%s", p);
            snprintf(s->para, sizeof s->para, "%s", para);
        }
    }
    fclose(f);
    return 0;
}

/* Carries out one statement; returns 1 at STOP RUN or GOBACK. */
static int execute(const Stmt *s)
{
    char verb[32] = "", a[256] = "", kw[32] = "", b[64] = "", buf[256];
    char text[256];
    snprintf(text, sizeof text, "%s", s->text);
    char *dot = text + strlen(text);
    if (dot > text && dot[-1] == '.') dot[-1] = 0;
    if (text[0] == '\0') return 0;
    if (sscanf(text, "%31s", verb) != 1) return 0;
    upcase(verb);
    const char *rest = text + strlen(verb);
    while (*rest == ' ') rest++;
    if (strcmp(verb, "STOP") == 0 || strcmp(verb, "GOBACK") == 0) return 1;
    if (rest[0] == '\'' || rest[0] == '"') {
        const char *end = strchr(rest + 1, rest[0]);
        if (!end) return 0;
        snprintf(a, sizeof a, "%.*s", (int)(end - rest + 1), rest);
        sscanf(end + 1, " %31s %63s", kw, b);
    } else if (sscanf(rest, "%255s %31s %63s", a, kw, b) != 3) return 0;
    upcase(kw);
    upcase(b);
    int target = findItem(b);
    if (target < 0 || strcmp(kw, strcmp(verb, "SUBTRACT") == 0 ? "FROM" : "TO") != 0) return 0;
    const char *src = operand(a, buf, sizeof buf);
    if (strcmp(verb, "MOVE") == 0) storeValue(&g_items[target], src);
    else if (strcmp(verb, "ADD") == 0 || strcmp(verb, "SUBTRACT") == 0) {
        char sum[32];
        long v = atol(g_items[target].value) + (verb[0] == 'A' ? atol(src) : -atol(src));
        snprintf(sum, sizeof sum, "%ld", v);
        storeValue(&g_items[target], sum);
    }
    return 0;
}

static DBID newEvent(int bp)
{
    DBID d;
    pthread_mutex_lock(&g_lock);
    d.id = H_EVENT | ++g_nextEvent;
    g_eventBp[g_nextEvent % MAX_EVENTS] = bp;
    pthread_mutex_unlock(&g_lock);
    return d;
}

static void sendEvent(int type, int bp)
{
    DBID ev = newEvent(bp), thread = { H_THREAD | 1 };
    int64_t ph = 1;
    g_callback((unsigned char)type, 0, &ev, &ph, &thread);
}

/* Sends a stopping event and waits until the front end resumes (execute, step or stop). */
static void stopWith(int type, int bp)
{
    pthread_mutex_lock(&g_lock);
    g_go = 0;
    pthread_mutex_unlock(&g_lock);
    sendEvent(type, bp);
    pthread_mutex_lock(&g_lock);
    while (!g_go) pthread_cond_wait(&g_resume, &g_lock);
    pthread_mutex_unlock(&g_lock);
}

static int bpAt(int stmt)
{
    for (int i = 0; i < MAX_BPS; i++)
        if (g_bps[i].used && g_bps[i].bound && g_bps[i].enabled && g_bps[i].item < 0 && g_bps[i].stmt == stmt) return i;
    return -1;
}

/* The first watchpoint whose item changed since it was last seen. */
static int changedWatch(void)
{
    for (int i = 0; i < MAX_BPS; i++) {
        Breakpoint *bp = &g_bps[i];
        if (!bp->used || !bp->bound || bp->item < 0 || strcmp(bp->last, g_items[bp->item].value) == 0) continue;
        snprintf(bp->last, sizeof bp->last, "%s", g_items[bp->item].value);
        if (bp->enabled) return i;
    }
    return -1;
}

/* Binds a pending breakpoint to the first statement at or after its line in the program. */
static void bind(int i)
{
    Breakpoint *bp = &g_bps[i];
    const char *base = strrchr(bp->file, '/'), *mine = strrchr(g_path, '/');
    bp->bound = 0;
    if (bp->item >= 0) {
        bp->bound = bp->item < g_itemCount;
        if (bp->bound) snprintf(bp->last, sizeof bp->last, "%s", g_items[bp->item].value);
    } else if ((bp->style & 0x41) == 0x40) {
        /* A program breakpoint names the program; it stops at the program's first statement. */
        const char *name = base ? base + 1 : bp->file;
        bp->stmt = 0;
        bp->bound = g_stmtCount > 0 && strncasecmp(name, g_programId, strlen(g_programId)) == 0
                    && (name[strlen(g_programId)] == 0 || name[strlen(g_programId)] == '.');
    } else if (strcmp(base ? base + 1 : bp->file, mine ? mine + 1 : g_path) == 0)
        for (int s = 0; s < g_stmtCount; s++)
            if (g_stmts[s].line >= bp->line) { bp->stmt = s; bp->bound = 1; break; }
    sendEvent(bp->bound ? EVT_BREAKPOINT_BOUND : EVT_BREAKPOINT_ERROR, i);
}

static void *run(void *arg)
{
    (void)arg;
    sendEvent(EVT_PROCESS_CREATE, -1);
    /* The front end leaves the breakpoints set before this point for the engine to bind. */
    for (int i = 0; i < MAX_BPS; i++)
        if (g_bps[i].used && !g_bps[i].bound) bind(i);
    sendEvent(EVT_THREAD_CREATE, -1);
    g_pc = 0;
    if (g_stmtCount > 0) stopWith(EVT_STEP_COMPLETE, -1);
    /* A statement is checked for a breakpoint before it runs, unless the program has just
       stopped there for a breakpoint, watchpoint, step or interrupt. */
    int stoppedHere = 0;
    while (g_pc < g_stmtCount && !g_stop) {
        int bp = stoppedHere ? -1 : bpAt(g_pc);
        if (bp >= 0) { g_bps[bp].hits++; stopWith(EVT_BREAKPOINT_HIT, bp); stoppedHere = 1; continue; }
        stoppedHere = 0;
        if (execute(&g_stmts[g_pc])) { g_pc = g_stmtCount; break; }
        g_pc++;
        if (g_pc >= g_stmtCount || g_stop) break;
        stoppedHere = 1;
        if ((bp = changedWatch()) >= 0) { g_bps[bp].hits++; stopWith(EVT_BREAKPOINT_HIT, bp); }
        else if (g_stepping) stopWith(EVT_STEP_COMPLETE, -1);
        else if (g_interrupt) { g_interrupt = 0; stopWith(EVT_BREAK_INTERRUPT, -1); }
        else stoppedHere = 0;
    }
    sendEvent(EVT_STOPRUNHIT, -1);
    sendEvent(EV_PROCESS_DESTROY, -1);
    return NULL;
}

static void *startFailed(void *arg)
{
    (void)arg;
    sendEvent(EVT_START_FAILED, -1);
    sendEvent(EV_PROCESS_DESTROY, -1);
    return NULL;
}

static void resume(int stepping, int stop)
{
    pthread_mutex_lock(&g_lock);
    g_stepping = stepping;
    if (stop) g_stop = 1;
    g_go = 1;
    pthread_cond_broadcast(&g_resume);
    pthread_mutex_unlock(&g_lock);
}

/* ---- Exports ---- */

EXPORT void DEBUGINIT(Handshake *hs, EventCallBack cb, void *textCb, void *extraConfig)
{
    (void)textCb; (void)extraConfig;
    g_callback = cb;
    hs->versionMajor = 16;
    hs->versionMinor = 0;
}

EXPORT int DEBUGSTART(const char *exe, const char *params, const char *env, const char *cwd, const char *options,
                      void *rtsBlock, int64_t *processHandle, EventCallBack cb, void *textCb)
{
    pthread_t t;
    (void)params; (void)env; (void)options; (void)rtsBlock; (void)textCb;
    char path[1024];
    if (exe[0] != '/' && cwd && cwd[0]) snprintf(path, sizeof path, "%s/%s", cwd, exe);
    else snprintf(path, sizeof path, "%s", exe);
    int rc = loadProgram(path);
    if ((g_failCode = rc) != 0) snprintf(g_failText, sizeof g_failText, "%.200s: %s", path, strerror(errno));
    memset(g_bps, 0, sizeof g_bps);
    g_callback = cb;
    g_stop = g_stepping = g_interrupt = 0;
    *processHandle = 1;
    pthread_create(&t, NULL, rc != 0 ? startFailed : run, NULL);
    pthread_detach(t);
    return 0;
}

EXPORT int DEBUGEXECUTE(int64_t *ph) { (void)ph; resume(0, 0); return 0; }
EXPORT int DEBUGCONTINUE(int64_t *ph) { (void)ph; return 0; }
EXPORT int DEBUGSTEP(int64_t *ph, DBID *thread, unsigned char kind, unsigned char unit) { (void)ph; (void)thread; (void)kind; (void)unit; resume(1, 0); return 0; }
EXPORT int DEBUGINTERRUPT(int64_t *ph) { (void)ph; g_interrupt = 1; return 0; }
EXPORT int DEBUGSTOP(int64_t *ph, unsigned char exitProcedure) { (void)ph; (void)exitProcedure; resume(0, 1); return 0; }
EXPORT int DEBUGTERMINATE(int maxWait) { (void)maxWait; return 0; }
EXPORT int CLEARSYNCEVENT(DBID *ev) { (void)ev; return 0; }
EXPORT int FREECONTEXTID(DBID *id) { (void)id; return 0; }
EXPORT int SETSYMBOLPATH(int64_t *ph, const char *path, const char *cache, COMP4X *flags) { (void)ph; (void)path; (void)cache; (void)flags; return 0; }

EXPORT int EVENTGETREALPROCESSID(DBID *ev, COMP8X *id) { (void)ev; put8(id, (uint64_t)getpid()); return 0; }
EXPORT int EVENTGETREALTHREADID(DBID *ev, COMP8X *id) { (void)ev; put8(id, 1); return 0; }
EXPORT int EVENTGETFAILCODE(DBID *ev, COMP4X *error, char *failText) { (void)ev; put4(error, (uint32_t)g_failCode); snprintf(failText, 265, "%s", g_failText); return 0; }
EXPORT unsigned char EVENTGETDESTROYREASON2(DBID *ev, unsigned char *reason) { (void)ev; *reason = 0; return 0; }

EXPORT int CREATEPENDINGBP(int64_t *ph, PendingBPContext *ctx, DBID *pending, const char *statement, const char *expression)
{
    (void)ph; (void)statement; (void)expression;
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < MAX_BPS; i++) {
        if (g_bps[i].used) continue;
        memset(&g_bps[i], 0, sizeof g_bps[i]);
        g_bps[i].used = 1;
        g_bps[i].enabled = ctx->enabledFlag;
        g_bps[i].line = (int)get4(&ctx->rowNum);
        g_bps[i].style = ctx->locationStyle;
        g_bps[i].item = (ctx->locationStyle & 0x80) ? findItem(expression) : -1;
        if (g_bps[i].item < 0 && (ctx->locationStyle & 0x80)) g_bps[i].item = MAX_ITEMS;
        snprintf(g_bps[i].file, sizeof g_bps[i].file, "%s", ctx->progName ? (const char *)(uintptr_t)ctx->progName : "");
        pending->id = H_PENDING | (uint64_t)i;
        pthread_mutex_unlock(&g_lock);
        return 0;
    }
    pthread_mutex_unlock(&g_lock);
    return 1;
}

EXPORT int BINDPENDINGBP(int64_t *ph, DBID *pending)
{
    (void)ph;
    if (KIND(pending->id) != H_PENDING || !g_bps[INDEX(pending->id)].used) return 1;
    bind(INDEX(pending->id));
    return 0;
}

EXPORT int ENABLEBP(DBID *pending, int flag)
{
    if (KIND(pending->id) != H_PENDING) return 1;
    g_bps[INDEX(pending->id)].enabled = flag != 0;
    return 0;
}

EXPORT int DELETEPENDINGBP(int64_t *ph, DBID *pending)
{
    (void)ph;
    if (KIND(pending->id) != H_PENDING) return 1;
    g_bps[INDEX(pending->id)].used = 0;
    return 0;
}

EXPORT int GETHITCOUNT(DBID *bp, uint32_t *count)
{
    if ((KIND(bp->id) != H_PENDING && KIND(bp->id) != H_BOUND) || INDEX(bp->id) >= MAX_BPS) return 1;
    *count = (uint32_t)g_bps[INDEX(bp->id)].hits;
    return 0;
}

EXPORT int EVENTGETBPINFO2(DBID *ev, BoundContext *info, unsigned char *flag, char *programName, COMP4X *seqNo)
{
    int i = g_eventBp[(ev->id & 0xFFFFFFF) % MAX_EVENTS];
    *flag = 0;
    if (programName) programName[0] = 0;
    if (seqNo) put4(seqNo, 0xFFFFFFFF);
    if (i < 0) return 1;
    memset(info, 0, sizeof *info);
    info->parentPendingDBID.id = H_PENDING | (uint64_t)i;
    info->boundID.id = H_BOUND | (uint64_t)i;
    put4(&info->lineNumber, g_bps[i].bound && g_bps[i].item < 0 ? (uint32_t)g_stmts[g_bps[i].stmt].line : 0);
    *flag = g_bps[i].item >= 0;
    info->sourceFileName = (uint64_t)(uintptr_t)g_path;
    return 0;
}

EXPORT int EVENTGETBPERRORINFO(DBID *ev, BindErrorContext *info)
{
    int i = g_eventBp[(ev->id & 0xFFFFFFF) % MAX_EVENTS];
    if (i < 0) return 1;
    info->PendingDBID.id = H_PENDING | (uint64_t)i;
    put4(&info->errorCode, 1);
    return 0;
}

EXPORT int THREADGETDETAILS(DBID *thread, ThreadDetails *details)
{
    if (KIND(thread->id) != H_THREAD) return 1;
    details->osThreadId = 1;
    details->threadEnumFrame.id = H_FRAMEENUM | 1;
    details->threadState = 1;
    details->threadCurrent = 1;
    return 0;
}

EXPORT int GETFRAMECOUNT(DBID *frameEnum) { return KIND(frameEnum->id) == H_FRAMEENUM && g_pc < g_stmtCount ? 1 : 0; }

EXPORT int GETNEXTFRAME(DBID *frameEnum, COMP4X *count, FrameContext2 *frames)
{
    if (KIND(frameEnum->id) != H_FRAMEENUM || get4(count) < 1 || g_pc >= g_stmtCount) { put4(count, 0); return 1; }
    const Stmt *s = &g_stmts[g_pc];
    memset(frames, 0, sizeof *frames);
    frames->frameId.id = H_FRAME | 1;
    frames->sourceFileName = frames->mainSourceName = (uint64_t)(uintptr_t)g_path;
    frames->programName = (uint64_t)(uintptr_t)g_programId;
    frames->paraName = (uint64_t)(uintptr_t)s->para;
    frames->address = (uint64_t)(uintptr_t)g_address;
    put4(&frames->lineNumber, (uint32_t)s->line);
    put4(&frames->startCol, 1);
    put4(&frames->endCol, (uint32_t)strlen(s->text));
    put4(&frames->statementId, (uint32_t)g_pc);
    frames->context.threadID.id = H_THREAD | 1;
    put4(&frames->sequenceNumber, (uint32_t)s->line);
    put4(count, 1);
    return 0;
}

/* The locals of the one frame are the level 01 and 77 items. */
EXPORT int NEWEXPRESSIONENUM(DBID *frame, DBID *exprEnum, COMP4X *cookie)
{
    int n = 0;
    (void)cookie;
    if (KIND(frame->id) != H_FRAME) return 0;
    exprEnum->id = H_EXPRENUM | 1;
    for (int i = 0; i < g_itemCount; i++) if (g_items[i].level == 1 || g_items[i].level == 77) n++;
    return n;
}

EXPORT int GETEXPRESSIONCOUNT(DBID *exprEnum) { (void)exprEnum; return NEWEXPRESSIONENUM(&(DBID){ H_FRAME | 1 }, &(DBID){ 0 }, NULL); }

EXPORT int GETNEXTEXPRESSION(DBID *exprEnum, COMP4X *count, DBID *vars)
{
    uint32_t max = get4(count), n = 0;
    (void)exprEnum;
    for (int i = 0; i < g_itemCount && n < max; i++)
        if (g_items[i].level == 1 || g_items[i].level == 77) vars[n++].id = H_ITEM | (uint64_t)i;
    put4(count, n);
    return 0;
}

/* A group's value is its children's values one after another. */
static void groupValue(int i, char *out, size_t size)
{
    out[0] = 0;
    for (int c = i + 1; c < g_itemCount && g_items[c].level > g_items[i].level; c++)
        if (!g_items[c].group) strncat(out, g_items[c].value, size - strlen(out) - 1);
}

EXPORT int EVALUATEEXPRALLOCDATA2(DBID *h, char **name, uint32_t *rawSize, unsigned char *raw, uint32_t *formattedSize,
                                  char **formatted, ExpressionTypeAttribs *attribs, char **type, void *subscripts,
                                  uint32_t *rawBufferSize, void *extra)
{
    (void)subscripts; (void)extra;
    if (KIND(h->id) != H_ITEM || INDEX(h->id) >= g_itemCount) return 1;
    int i = INDEX(h->id);
    Item *it = &g_items[i];
    if (it->group) groupValue(i, g_formatted, sizeof g_formatted);
    else snprintf(g_formatted, sizeof g_formatted, "%s", it->value);
    uint32_t len = (uint32_t)strlen(g_formatted);
    *name = it->name;
    *rawSize = len;
    memcpy(raw, g_formatted, len < *rawBufferSize ? len : *rawBufferSize);
    *formattedSize = len;
    *formatted = g_formatted;
    memset(attribs, 0, sizeof *attribs);
    if (it->group) attribs->familyFlags = 0x02;
    if (i > 0 && it->level > 1) attribs->familyFlags |= 0x01;
    snprintf(g_typeText[i], sizeof g_typeText[i], it->group ? "GROUP" : "PIC %s", it->pic);
    *type = g_typeText[i];
    return 0;
}

EXPORT int GETMOREEXPRALLOCDATA2(DBID *h, uint32_t offset, uint32_t *rawSize, unsigned char *raw, uint32_t *formattedSize, char **formatted)
{
    (void)h; (void)offset; (void)raw; (void)formatted;
    *rawSize = 0;
    *formattedSize = 0;
    return 1;
}

EXPORT int CHILDEXPRESSION(DBID *h)
{
    int i = INDEX(h->id);
    if (KIND(h->id) != H_ITEM || i + 1 >= g_itemCount || g_items[i + 1].level <= g_items[i].level) { h->id = 0; return 1; }
    h->id = H_ITEM | (uint64_t)(i + 1);
    return 0;
}

EXPORT int BROTHEREXPRESSION(DBID *h)
{
    int i = INDEX(h->id), level = g_items[i].level;
    for (int b = i + 1; b < g_itemCount && g_items[b].level >= level; b++)
        if (g_items[b].level == level) { h->id = H_ITEM | (uint64_t)b; return 0; }
    h->id = 0;
    return 1;
}

EXPORT int PARSEEXPRESSION(uint32_t flags, uint32_t radix, int64_t *ph, CobolExpressionContext *ctx, const char *text,
                           DBID *h, char *errorText)
{
    char name[64];
    (void)flags; (void)radix; (void)ph; (void)ctx;
    snprintf(name, sizeof name, "%s", text);
    for (char *e = name + strlen(name); e > name && isspace((unsigned char)e[-1]); ) *--e = 0;
    int i = findItem(name);
    if (i < 0) {
        snprintf(errorText, 265, "%s is not a data item", name);
        return 1;
    }
    errorText[0] = 0;
    h->id = H_ITEM | (uint64_t)i;
    return 0;
}

EXPORT int PARSEEXPRESSIONINCONTEXT(uint32_t flags, uint32_t radix, int64_t *ph, CobolExpressionContext *ctx, const char *text,
                                    DBID *h, char *errorText, uint32_t line, uint32_t column)
{
    (void)line; (void)column;
    return PARSEEXPRESSION(flags, radix, ph, ctx, text, h, errorText);
}

EXPORT int UPDATEEXPRESSION(DBID *h, int length, const char *data)
{
    char value[256];
    if (KIND(h->id) != H_ITEM || g_items[INDEX(h->id)].group) return 1;
    snprintf(value, sizeof value, "%.*s", length, data);
    storeValue(&g_items[INDEX(h->id)], value);
    return 0;
}

EXPORT int GETEXPRESSIONDETAIL3(DBID *h, char *sourceFile, uint32_t *line, uint32_t *column, uint64_t *address,
                                unsigned char *encoding, unsigned char *subtype, COMP8X *extra)
{
    (void)h; (void)sourceFile; (void)line; (void)column; (void)address; (void)extra;
    *encoding = 0;
    *subtype = 0;
    return 0;
}
