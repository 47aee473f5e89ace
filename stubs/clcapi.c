/*
 * STAND-IN, not the real product. The native card-payment library CLCAPIW2.dll, its processor host
 * and its PIN pad can't be had here, so this one C source plays them for the ClcCs wrappers:
 *  - built with -shared it is libCLCAPIW2.so, which Mono loads for "CLCAPIW2.dll" (and, through the
 *    ClcCs.dll.config dllmap, for kernel32's GetPrivateProfileString, a working INI reader);
 *  - built with -DCLC_BRIDGE it is Bridge.exe, the socket helper on 127.0.0.1:911.
 * Every export and every Bridge request goes through one dispatcher, so both ways give the same
 * answers. Journal, balances, stored cards, batch numbers and counters live in clcapi.dat in the
 * current directory. The host set-up (merchants, processors, config) is a small table below, and
 * the PIN pad reads the keyed PIN from PINPAD_PIN and a swiped track from PINPAD_TRACK.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <time.h>
#include <strings.h>
#ifdef CLC_BRIDGE
#include <unistd.h>
#include <fcntl.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <arpa/inet.h>
#endif

#define EXPORT __attribute__((visibility("default")))
#define MAXSES 64
#define MAXKV 160
#define MAXT 2000
#define MAXA 500
#define MAXC 500
#define NCT 15
#define DATAFILE "clcapi.dat"

/* ---- sessions: one set of typed fields per handle, kept as text ---- */
typedef struct { char key[48]; char *val; } Kv;
typedef struct { int used; int nkv; Kv kv[MAXKV]; } Session;
static Session ses[MAXSES];

static const char *getf(Session *s, const char *k)
{
    int i;
    for (i = 0; i < s->nkv; i++)
        if (!strcmp(s->kv[i].key, k))
            return s->kv[i].val;
    return "";
}

static void setf(Session *s, const char *k, const char *v)
{
    int i;
    if (!v) v = "";
    for (i = 0; i < s->nkv; i++)
        if (!strcmp(s->kv[i].key, k))
            break;
    if (i == s->nkv)
    {
        if (i == MAXKV) return;
        snprintf(s->kv[i].key, sizeof s->kv[i].key, "%s", k);
        s->kv[i].val = NULL;
        s->nkv++;
    }
    free(s->kv[i].val);
    s->kv[i].val = strdup(v);
}

static long geti(Session *s, const char *k) { return atol(getf(s, k)); }
static void seti(Session *s, const char *k, long v) { char b[32]; snprintf(b, sizeof b, "%ld", v); setf(s, k, b); }
static int isTrue(const char *v) { return v && (!strcmp(v, "True") || !strcmp(v, "true") || !strcmp(v, "1")); }
static void setb(Session *s, const char *k, int v) { setf(s, k, v ? "True" : "False"); }

/* ---- what lasts on disk ---- */
typedef struct
{
    unsigned id, date, time, invoice;
    int batch, type, ctype, exp, amount, tip, tax, oper, pending, finalized, selected, voided;
    char acct[32], auth[8], trace[8], holder[64];
} Trans;
typedef struct { char acct[32]; long balance, points, lifetime; } Account;
typedef struct { char tag[64], acct[32]; int exp; char vals[1024]; } Card;
static struct
{
    unsigned nextId, trace, ksn;
    int bnum[NCT];
    int nt, na, nc;
    Trans t[MAXT];
    Account a[MAXA];
    Card c[MAXC];
} db;

/* splits a line on '|' in place, keeping empty fields */
static int split(char *line, char **f, int max)
{
    int n = 0;
    f[n++] = line;
    for (; *line && n < max; line++)
        if (*line == '|')
        {
            *line = 0;
            f[n++] = line + 1;
        }
    return n;
}

static void copy(char *dst, size_t size, const char *src)
{
    size_t i;
    for (i = 0; src && src[i] && i + 1 < size; i++)
        dst[i] = (src[i] == '|' || src[i] == '\n' || src[i] == '\r') ? ' ' : src[i];
    dst[i] = 0;
}

static void load(void)
{
    char line[2048], *f[24];
    FILE *fp = fopen(DATAFILE, "r");
    memset(&db, 0, sizeof db);
    db.nextId = 1001;
    db.trace = 1;
    if (!fp) return;
    while (fgets(line, sizeof line, fp))
    {
        int n;
        line[strcspn(line, "\r\n")] = 0;
        n = split(line, f, 24);
        if (!strcmp(f[0], "K") && n >= 4)
        {
            db.nextId = strtoul(f[1], NULL, 10);
            db.trace = strtoul(f[2], NULL, 10);
            db.ksn = strtoul(f[3], NULL, 10);
        }
        else if (!strcmp(f[0], "N") && n >= 3 && atoi(f[1]) >= 0 && atoi(f[1]) < NCT)
            db.bnum[atoi(f[1])] = atoi(f[2]);
        else if (!strcmp(f[0], "T") && n >= 21 && db.nt < MAXT)
        {
            Trans *t = &db.t[db.nt++];
            t->id = strtoul(f[1], NULL, 10); t->batch = atoi(f[2]); t->type = atoi(f[3]);
            t->ctype = atoi(f[4]); copy(t->acct, sizeof t->acct, f[5]); t->exp = atoi(f[6]);
            t->amount = atoi(f[7]); t->tip = atoi(f[8]); t->tax = atoi(f[9]);
            copy(t->auth, sizeof t->auth, f[10]); t->date = strtoul(f[11], NULL, 10);
            t->time = strtoul(f[12], NULL, 10); copy(t->trace, sizeof t->trace, f[13]);
            t->invoice = strtoul(f[14], NULL, 10); t->oper = atoi(f[15]); t->pending = atoi(f[16]);
            t->finalized = atoi(f[17]); t->selected = atoi(f[18]); t->voided = atoi(f[19]);
            copy(t->holder, sizeof t->holder, f[20]);
        }
        else if (!strcmp(f[0], "A") && n >= 5 && db.na < MAXA)
        {
            Account *a = &db.a[db.na++];
            copy(a->acct, sizeof a->acct, f[1]);
            a->balance = atol(f[2]); a->points = atol(f[3]); a->lifetime = atol(f[4]);
        }
        else if (!strcmp(f[0], "C") && n >= 5 && db.nc < MAXC)
        {
            Card *c = &db.c[db.nc++];
            copy(c->tag, sizeof c->tag, f[1]); copy(c->acct, sizeof c->acct, f[2]);
            c->exp = atoi(f[3]); snprintf(c->vals, sizeof c->vals, "%s", f[4]);
        }
    }
    fclose(fp);
}

static void save(void)
{
    int i;
    FILE *fp = fopen(DATAFILE, "w");
    if (!fp) return;
    fprintf(fp, "K|%u|%u|%u\n", db.nextId, db.trace, db.ksn);
    for (i = 0; i < NCT; i++)
        if (db.bnum[i]) fprintf(fp, "N|%d|%d\n", i, db.bnum[i]);
    for (i = 0; i < db.nt; i++)
    {
        Trans *t = &db.t[i];
        fprintf(fp, "T|%u|%d|%d|%d|%s|%d|%d|%d|%d|%s|%u|%u|%s|%u|%d|%d|%d|%d|%d|%s\n", t->id, t->batch,
            t->type, t->ctype, t->acct, t->exp, t->amount, t->tip, t->tax, t->auth, t->date, t->time,
            t->trace, t->invoice, t->oper, t->pending, t->finalized, t->selected, t->voided, t->holder);
    }
    for (i = 0; i < db.na; i++)
        fprintf(fp, "A|%s|%ld|%ld|%ld\n", db.a[i].acct, db.a[i].balance, db.a[i].points, db.a[i].lifetime);
    for (i = 0; i < db.nc; i++)
        fprintf(fp, "C|%s|%s|%d|%s\n", db.c[i].tag, db.c[i].acct, db.c[i].exp, db.c[i].vals);
    fclose(fp);
}

static Trans *findTrans(unsigned id, int batch)
{
    int i;
    for (i = 0; i < db.nt; i++)
        if (db.t[i].id == id && (batch < 0 || db.t[i].batch == batch))
            return &db.t[i];
    return NULL;
}

/* a gift or loyalty account not seen before opens with this test balance, in cents */
#define TEST_BALANCE 10000
static Account *account(const char *acct)
{
    int i;
    for (i = 0; i < db.na; i++)
        if (!strcmp(db.a[i].acct, acct))
            return &db.a[i];
    if (db.na == MAXA) return NULL;
    memset(&db.a[db.na], 0, sizeof db.a[0]);
    copy(db.a[db.na].acct, sizeof db.a[0].acct, acct);
    db.a[db.na].balance = TEST_BALANCE;
    return &db.a[db.na++];
}

static Card *findCard(const char *tag)
{
    int i;
    for (i = 0; i < db.nc; i++)
        if (!strcmp(db.c[i].tag, tag))
            return &db.c[i];
    return NULL;
}

/* ---- the host set-up table ---- */
enum { CT_UNKNOWN, CT_VISA, CT_MC, CT_AMEX, CT_DISCOVER, CT_DINERS, CT_JCB, CT_DEBIT, CT_GIFT, CT_LOYALTY };
static const char *cardCode[NCT] = { "", "VI", "MC", "AX", "DS", "DC", "JC", "DB", "GC", "LY", "EB", "CK", "PL", "FL", "PC" };
static const int accepted[] = { CT_VISA, CT_MC, CT_AMEX, CT_DISCOVER, CT_DEBIT, CT_GIFT, CT_LOYALTY };
#define NACCEPTED ((int)(sizeof accepted / sizeof accepted[0]))
static const char *processor[NCT] = { "", "TestHost Credit", "TestHost Credit", "TestHost Credit",
    "TestHost Credit", "", "", "TestHost Debit", "TestHost Gift", "TestHost Loyalty", "", "", "", "", "" };
static const struct { unsigned short index; const char *id, *name; } merchants[] = {
    { 1, "000000000101", "Test Merchant One" }, { 2, "000000000102", "Test Merchant Two" } };
#define NMERCHANTS ((int)(sizeof merchants / sizeof merchants[0]))
/* config values by config type: boolean, integer, string */
static const struct { int flag; unsigned short number; const char *text; } config[] = {
    { 0, 0, "" }, { 1, 1, "TESTHOST" }, { 1, 30, "USD" }, { 0, 2, "840" }, { 1, 3, "EN" } };
#define NCONFIG ((int)(sizeof config / sizeof config[0]))
static const char *params[][2] = { { "MerchantName", "Test Merchant One" }, { "TerminalId", "T0001" },
    { "Currency", "USD" }, { "HostName", "TESTHOST" } };
static const char *testAccounts[] = { "4111111111111111", "4788250000028291", "5454545454545454",
    "5555555555554444", "378282246310005", "6011111111111117", "4012888888881881" };

static int isAccepted(int ct)
{
    int i;
    for (i = 0; i < NACCEPTED; i++)
        if (accepted[i] == ct) return 1;
    return 0;
}

static int cardTypeOf(const char *a)
{
    int n2 = isdigit((unsigned char)a[0]) && isdigit((unsigned char)a[1]) ? (a[0] - '0') * 10 + a[1] - '0' : 0;
    if (!strncmp(a, "6036", 4)) return CT_LOYALTY;
    if (a[0] == '7') return CT_GIFT;
    if (a[0] == '4') return CT_VISA;
    if (n2 >= 51 && n2 <= 55) return CT_MC;
    if (n2 == 34 || n2 == 37) return CT_AMEX;
    if (!strncmp(a, "6011", 4) || n2 == 65) return CT_DISCOVER;
    if (n2 == 36 || n2 == 38 || n2 == 30) return CT_DINERS;
    if (n2 == 35) return CT_JCB;
    return CT_UNKNOWN;
}

/* ---- field rules ---- */
static void setExp(Session *s, int month, int year)
{
    if (year < 100) year += 2000;
    seti(s, "ExpMonth", month);
    seti(s, "ExpYear", year);
    seti(s, "ExpDate", month * 100 + year % 100);
}

static void setAccount(Session *s, const char *a)
{
    setf(s, "AccountNum", a);
    seti(s, "CardType", cardTypeOf(a));
    setf(s, "CardCode", cardCode[cardTypeOf(a)]);
}

/* %B<pan>^<name>^<YYMM>...?;<pan>=<YYMM>...? ; either track alone also works */
static void setTrack(Session *s, const char *t)
{
    char pan[32] = "", name[64] = "", yymm[5] = "";
    const char *p = t, *q;
    setf(s, "TrackData", t);
    if (*p == '%' && (p[1] == 'B' || p[1] == 'b'))
    {
        p += 2;
        q = strchr(p, '^');
        if (!q) return;
        snprintf(pan, sizeof pan, "%.*s", (int)(q - p), p);
        p = q + 1;
        q = strchr(p, '^');
        if (!q) return;
        snprintf(name, sizeof name, "%.*s", (int)(q - p), p);
        snprintf(yymm, sizeof yymm, "%.4s", q + 1);
    }
    else if ((p = strchr(t, ';')) != NULL && (q = strchr(p, '=')) != NULL)
    {
        snprintf(pan, sizeof pan, "%.*s", (int)(q - p - 1), p + 1);
        snprintf(yymm, sizeof yymm, "%.4s", q + 1);
    }
    else
        return;
    setAccount(s, pan);
    setf(s, "HolderName", name);
    if (strlen(yymm) == 4)
        setExp(s, atoi(yymm + 2), (yymm[0] - '0') * 10 + (yymm[1] - '0'));
}

/* ---- transactions ---- */
enum { TT_AUTH = 1, TT_SALE, TT_FORCE, TT_CREDIT, TT_PREAUTH, TT_REAUTH, TT_INQUIRE, TT_ACTIVATE, TT_DEACTIVATE,
    TT_ADJUST, TT_REDEEM, TT_REDEMPTION, TT_ISSUANCE, TT_ACCOUNT_ACTIVITY, TT_MERCHANT_ACTIVITY };

static int fail(Session *s, int code, const char *text)
{
    setf(s, "ErrText", text);
    seti(s, "ErrStage", 1);
    setb(s, "TransactionResult", 0);
    setb(s, "LastTransactionSuccessful", 0);
    return code;
}

static void succeed(Session *s)
{
    setf(s, "ErrText", "");
    seti(s, "ErrStage", 0);
    setb(s, "TransactionResult", 1);
    setb(s, "LastTransactionSuccessful", 1);
}

/* money taken (+1) or given back (-1) by a journaled transaction, for batch totals */
static int sign(int type)
{
    if (type == TT_CREDIT) return -1;
    return type == TT_AUTH || type == TT_SALE || type == TT_FORCE || type == TT_PREAUTH || type == TT_REAUTH
        || type == TT_REDEEM || type == TT_REDEMPTION;
}

static void newAuth(Trans *t)
{
    snprintf(t->auth, sizeof t->auth, "%06u", (t->id * 104729u + db.trace++ * 7919u) % 1000000u);
}

static void balanceFields(Session *s, Account *a)
{
    seti(s, "BalanceAmount", a->balance);
    seti(s, "CustomerPoints", a->points);
    seti(s, "CustomerLifetimePoints", a->lifetime);
}

static int storeCard(Session *s, const char *tag);

static int transact(Session *s, int type)
{
    const char *acct = getf(s, "AccountNum");
    int amount = (int)geti(s, "Amount"), ct = (int)geti(s, "CardType");
    int debit = geti(s, "PaymentType") == 2 || *getf(s, "DUKPTValue") || *getf(s, "PINBlock");
    int moves = type != TT_INQUIRE && type != TT_DEACTIVATE && type != TT_ACTIVATE
        && type != TT_ACCOUNT_ACTIVITY && type != TT_MERCHANT_ACTIVITY;
    int giftOp = type >= TT_INQUIRE && type <= TT_ACCOUNT_ACTIVITY;
    Account *a = NULL;
    Trans tr;
    time_t now = time(NULL);
    struct tm *tm = localtime(&now);

    if (type != TT_MERCHANT_ACTIVITY && !*acct)
        return fail(s, 1, "No account number");
    if (moves && (type == TT_ADJUST ? amount == 0 : amount <= 0))
        return fail(s, 2, "Amount must be above 0");
    if (type == TT_FORCE && !*getf(s, "AuthCode"))
        return fail(s, 3, "Force needs an auth code");
    if (debit)
    {
        if (!*getf(s, "PINBlock"))
            return fail(s, 4, "Debit needs a PIN block");
        ct = CT_DEBIT;
    }
    if (type != TT_MERCHANT_ACTIVITY && !isAccepted(ct))
        return fail(s, 5, "Card type not accepted");
    load();
    if (type != TT_MERCHANT_ACTIVITY && (giftOp || ct == CT_GIFT || ct == CT_LOYALTY))
        a = account(acct);
    if (a)
    {
        long change = 0;
        if (type == TT_SALE || type == TT_REDEEM || type == TT_REDEMPTION) change = -amount;
        if (type == TT_CREDIT || type == TT_ACTIVATE || type == TT_ADJUST || type == TT_ISSUANCE) change = amount;
        if (type == TT_DEACTIVATE) change = -a->balance;
        if (a->balance + change < 0)
        {
            balanceFields(s, a);
            return fail(s, 6, "Declined: insufficient balance");
        }
        a->balance += change;
        if (type == TT_ISSUANCE)
        {
            a->points += geti(s, "MoneyAmount");
            a->lifetime += geti(s, "MoneyAmount");
            seti(s, "TotalBenefit", amount);
        }
        balanceFields(s, a);
    }

    memset(&tr, 0, sizeof tr);
    tr.id = db.nextId++;
    tr.type = type;
    tr.ctype = ct;
    copy(tr.acct, sizeof tr.acct, acct);
    tr.exp = (int)geti(s, "ExpDate");
    tr.amount = amount;
    tr.tip = (int)geti(s, "Tip");
    tr.tax = (int)geti(s, "TaxAmount");
    tr.date = (unsigned)((tm->tm_year + 1900) * 10000 + (tm->tm_mon + 1) * 100 + tm->tm_mday);
    tr.time = (unsigned)(tm->tm_hour * 10000 + tm->tm_min * 100 + tm->tm_sec);
    snprintf(tr.trace, sizeof tr.trace, "%06u", db.trace++ % 1000000u);
    tr.invoice = (unsigned)geti(s, "InvoiceId");
    tr.oper = (int)geti(s, "OperatorId");
    tr.pending = type == TT_AUTH;
    tr.finalized = type != TT_AUTH && type != TT_PREAUTH;
    copy(tr.holder, sizeof tr.holder, getf(s, "HolderName"));
    if (type == TT_FORCE)
        copy(tr.auth, sizeof tr.auth, getf(s, "AuthCode"));
    else
        newAuth(&tr);
    if (type != TT_INQUIRE && type != TT_ACCOUNT_ACTIVITY && type != TT_MERCHANT_ACTIVITY && db.nt < MAXT)
        db.t[db.nt++] = tr;

    seti(s, "TransId", tr.id);
    setf(s, "AuthCode", tr.auth);
    seti(s, "AuthDate", tr.date);
    seti(s, "AuthTime", tr.time);
    seti(s, "TransType", type);
    setf(s, "TraceNumber", tr.trace);
    seti(s, "SeqNum", (unsigned short)db.trace);
    seti(s, "CardType", ct);
    setb(s, "OfflineFlag", tr.pending);
    succeed(s);
    save();
    if (isTrue(getf(s, "StoreCardAfterTrans")))
    {
        setb(s, "StoreCardAfterTrans", 0);
        storeCard(s, *getf(s, "Tag") ? getf(s, "Tag") : getf(s, "TransId"));
    }
    return 0;
}

/* a current-batch transaction that tips, edits, finalize, void and reAuth may change */
static Trans *journaled(Session *s, unsigned id)
{
    Trans *t;
    load();
    t = findTrans(id, 0);
    if (!t || t->voided)
    {
        fail(s, 7, "Transaction not found");
        return NULL;
    }
    return t;
}

static int changed(Session *s, Trans *t)
{
    seti(s, "TransId", t->id);
    setf(s, "AuthCode", t->auth);
    seti(s, "Amount", t->amount);
    seti(s, "Tip", t->tip);
    setb(s, "OfflineFlag", t->pending);
    succeed(s);
    save();
    return 1;
}

static int loadTrans(Session *s, unsigned id, int current)
{
    Trans *t;
    load();
    t = findTrans(id, current ? 0 : 1);
    if (!t)
        return fail(s, 7, "Transaction not found"), 0;
    setf(s, "AccountNum", t->acct);
    setExp(s, t->exp / 100, t->exp % 100);
    seti(s, "TaxAmount", t->tax);
    seti(s, "TransType", t->type);
    seti(s, "CardType", t->ctype);
    seti(s, "AuthDate", t->date);
    seti(s, "AuthTime", t->time);
    setf(s, "TraceNumber", t->trace);
    seti(s, "InvoiceId", t->invoice);
    seti(s, "OperatorId", t->oper);
    setf(s, "HolderName", t->holder);
    seti(s, "TransId", t->id);
    setf(s, "AuthCode", t->auth);
    seti(s, "Amount", t->amount);
    seti(s, "Tip", t->tip);
    setb(s, "OfflineFlag", t->pending);
    succeed(s);
    return 1;
}

static long batchTotal(int ct, int batch, int *count)
{
    long sum = 0;
    int i;
    *count = 0;
    for (i = 0; i < db.nt; i++)
        if (db.t[i].batch == batch && db.t[i].ctype == ct && !db.t[i].voided)
        {
            sum += sign(db.t[i].type) * (db.t[i].amount + db.t[i].tip);
            (*count)++;
        }
    return sum;
}

/* closes the current batch (ct < 0: every card type) into the previous one */
static int closeBatch(Session *s, int ct, int selectedOnly)
{
    int closing[NCT] = { 0 }, i, n = 0;
    load();
    /* the closing ones are marked 2, then take the place of the previous batch of their card types */
    for (i = 0; i < db.nt; i++)
        if (!db.t[i].batch && (ct < 0 || db.t[i].ctype == ct) && (!selectedOnly || db.t[i].selected))
        {
            closing[db.t[i].ctype] = 1;
            db.t[i].batch = 2;
            db.t[i].selected = 0;
        }
    for (i = 0; i < db.nt; i++)
        if (db.t[i].batch != 1 || !closing[db.t[i].ctype])
        {
            db.t[n] = db.t[i];
            if (db.t[n].batch == 2)
                db.t[n].batch = 1;
            n++;
        }
    db.nt = n;
    for (i = 0; i < NCT; i++)
        if (closing[i])
            db.bnum[i]++;
    succeed(s);
    save();
    return 1;
}

/* totals, counts and ids of the current batch's finalized or unfinalized transactions */
static void journalInfo(int finalized, long *total, int *count, char *ids, size_t size)
{
    int i;
    *total = 0;
    *count = 0;
    ids[0] = 0;
    load();
    for (i = 0; i < db.nt; i++)
        if (!db.t[i].batch && !db.t[i].voided && db.t[i].finalized == finalized)
        {
            *total += db.t[i].amount + db.t[i].tip;
            snprintf(ids + strlen(ids), size - strlen(ids), "%s%u", (*count)++ ? "," : "", db.t[i].id);
        }
}

/* ---- card store ---- */
static int storeCard(Session *s, const char *tag)
{
    Card *c;
    int i;
    if (!*tag || !*getf(s, "AccountNum"))
        return fail(s, 8, !*tag ? "No tag" : "No account number"), 0;
    load();
    c = findCard(tag);
    if (!c)
    {
        if (db.nc == MAXC)
            return fail(s, 9, "Card store is full"), 0;
        c = &db.c[db.nc++];
    }
    copy(c->tag, sizeof c->tag, tag);
    copy(c->acct, sizeof c->acct, getf(s, "AccountNum"));
    c->exp = (int)geti(s, "ExpDate");
    c->vals[0] = 0;
    for (i = 0; i < s->nkv; i++)
        if (s->kv[i].key[0] == '$')
        {
            char v[256];
            copy(v, sizeof v, s->kv[i].val);
            snprintf(c->vals + strlen(c->vals), sizeof c->vals - strlen(c->vals), "%s=%s\036", s->kv[i].key + 1, v);
        }
    setf(s, "Tag", tag);
    succeed(s);
    save();
    return 1;
}

static int loadCard(Session *s, const char *tag)
{
    Card *c;
    char vals[1024], *p, *e, *eq, key[64];
    load();
    c = findCard(tag);
    if (!c)
        return fail(s, 10, "Card not found"), 0;
    setAccount(s, c->acct);
    setExp(s, c->exp / 100, c->exp % 100);
    snprintf(vals, sizeof vals, "%s", c->vals);
    for (p = vals; (e = strchr(p, '\036')) != NULL; p = e + 1)
    {
        *e = 0;
        if ((eq = strchr(p, '=')) == NULL) continue;
        *eq = 0;
        snprintf(key, sizeof key, "$%s", p);
        setf(s, key, eq + 1);
    }
    setf(s, "Tag", tag);
    succeed(s);
    return 1;
}

static int deleteCard(Session *s, const char *tag)
{
    Card *c;
    load();
    c = findCard(tag);
    if (!c)
        return fail(s, 10, "Card not found"), 0;
    *c = db.c[--db.nc];
    setf(s, "Tag", tag);
    succeed(s);
    save();
    return 1;
}

/* ---- PIN pad ---- */
static int cancelled, timedOut;

/* ISO 9564 format 0: PIN field XOR the 12 rightmost PAN digits before the check digit */
static void pinBlock(const char *pin, const char *pan, char *out)
{
    char pf[17], af[17] = "0000000000000000";
    size_t m = strlen(pan) ? strlen(pan) - 1 : 0, take = m > 12 ? 12 : m, i;
    snprintf(pf, sizeof pf, "0%X%sFFFFFFFFFFFFFF", (unsigned)strlen(pin), pin);
    memcpy(af + 16 - take, pan + m - take, take);
    for (i = 0; i < 16; i++)
    {
        int x = (isdigit((unsigned char)pf[i]) ? pf[i] - '0' : pf[i] - 'A' + 10) ^ (af[i] - '0');
        out[i] = "0123456789ABCDEF"[x];
    }
    out[16] = 0;
}

static int pinpadEntry(Session *s, const char *acct)
{
    const char *pin = getenv("PINPAD_PIN");
    char block[17], ksn[32];
    size_t i, n = pin ? strlen(pin) : 0;
    setf(s, "PinpadPINBlock", "");
    setf(s, "PinpadDUKPTValue", "");
    setf(s, "PinpadKeyPointer", "");
    if (cancelled)
    {
        cancelled = 0;
        return fail(s, 11, "PIN entry cancelled"), 0;
    }
    timedOut = !pin;
    if (!pin)
        return fail(s, 12, "No PIN entered at the PIN pad"), 0;
    for (i = 0; i < n; i++)
        if (!isdigit((unsigned char)pin[i])) break;
    if (n < 4 || n > 12 || i < n)
        return fail(s, 13, "PIN must be 4 to 12 digits"), 0;
    pinBlock(pin, acct ? acct : "", block);
    load();
    db.ksn = (db.ksn + 1) & 0x1FFFFF;
    snprintf(ksn, sizeof ksn, "FFFF9876543210%06X", db.ksn);
    save();
    setf(s, "PinpadPINBlock", block);
    setf(s, "PinpadDUKPTValue", ksn);
    setf(s, "PinpadKeyPointer", "1");
    succeed(s);
    return 1;
}

/* ---- encrypt/decrypt: a keyed reversible transform, as hex ---- */
static int transform(const char *key, const char *in, int encrypt, char *out, size_t size)
{
    size_t k = key ? strlen(key) : 0, i, n = in ? strlen(in) : 0;
    out[0] = 0;
    if (!k || (!encrypt && n % 2))
        return 0;
    for (i = 0; encrypt ? i < n : i < n / 2; i++)
    {
        unsigned x;
        if (encrypt)
        {
            if (2 * i + 3 > size) return 0;
            sprintf(out + 2 * i, "%02X", ((unsigned char)in[i] ^ (unsigned char)key[i % k] ^ (unsigned)(i * 31)) & 0xFF);
        }
        else
        {
            if (i + 2 > size || !isxdigit((unsigned char)in[2 * i]) || !isxdigit((unsigned char)in[2 * i + 1])
                || sscanf(in + 2 * i, "%2x", &x) != 1) return 0;
            out[i] = (char)((x ^ (unsigned char)key[i % k] ^ (unsigned)(i * 31)) & 0xFF);
            out[i + 1] = 0;
        }
    }
    return 1;
}

/* ---- the dispatcher: one request by name, its parameters and its result as text ---- */
static char res[4096];
static int lastOk;

#define IS(name) (!strcmp(fn, name))
#define RESULT(...) snprintf(res, sizeof res, __VA_ARGS__)
#define RBOOL(v) RESULT("%s", (lastOk = (v)) ? "True" : "False")
/* a transaction answers its result code, and a dialog whether it went through */
#define TRANS(type) do { int code = transact(s, type); if (!strncmp(fn, "clcUI", 5)) RBOOL(!code); else RESULT("%d", code); } while (0)

/* the plain getters that give a number or a flag: unset, they answer 0 or False */
static const char *numbers = " AccountType Amount AuthDate AuthTime BalanceAmount CVCNum CardType CustomerLifetimePoints"
    " CustomerPoints ErrStage ExpDate ExpMonth ExpYear GuestCount InvoiceId LogLevel MerchantIndex OperatorId PaymentType"
    " ScanType SeqNum StationId TableNum TaxAmount Timeout Tip TotalBenefit TransId TransType ";
static const char *flags = " CanForce CanRetry OfflineFlag TransactionResult LastTransactionSuccessful ";

static Session *session(int h)
{
    return h > 0 && h < MAXSES && ses[h].used ? &ses[h] : &ses[0];
}

static int openSession(const char *client, const char *server)
{
    int h;
    for (h = 1; h < MAXSES; h++)
        if (!ses[h].used)
        {
            ses[h].used = 1;
            ses[h].nkv = 0;
            setf(&ses[h], "ClientName", client);
            setf(&ses[h], "ServerName", server);
            seti(&ses[h], "LogLevel", 0);
            seti(&ses[h], "MerchantIndex", merchants[0].index);
            return h;
        }
    return 0;
}

static void closeSession(int h)
{
    int i;
    if (h <= 0 || h >= MAXSES || !ses[h].used) return;
    for (i = 0; i < ses[h].nkv; i++)
        free(ses[h].kv[i].val);
    ses[h].used = 0;
    ses[h].nkv = 0;
}

static const char *call(int h, const char *fn, const char *a, const char *b, const char *c)
{
    Session *s = session(h);
    unsigned ua = a ? (unsigned)strtoul(a, NULL, 10) : 0, ub = b ? (unsigned)strtoul(b, NULL, 10) : 0;
    int ia = a ? atoi(a) : 0, ib = b ? atoi(b) : 0, ic = c ? atoi(c) : 0, i;
    char key[64], ids[1024];
    long total;
    int count;
    res[0] = 0;
    lastOk = 1;
    if (!a) a = "";
    if (!b) b = "";
    if (!c) c = "";

    /* set-up and teardown */
    if (IS("clcInit") || IS("clcInit2")) RESULT("%d", openSession(a, b));
    else if (IS("clcTerm")) closeSession(h);
    else if (IS("clcReload")) load();
    else if (IS("clcTest")) RESULT("%d", 0);
    else if (IS("clcGetVersion")) RESULT("%d", 200);
    else if (IS("clcGetInstanceId")) RESULT("%d", h);
    /* fields with rules of their own */
    else if (IS("clcSetAccountNum")) setAccount(s, a);
    else if (IS("clcSetTrackData")) setTrack(s, a);
    else if (IS("clcSetExpDate")) setExp(s, ia / 100, ia % 100);
    else if (IS("clcSetExpDate2")) setExp(s, ib, ia);
    else if (IS("clcSetExpYear")) setExp(s, (int)geti(s, "ExpMonth"), ia);
    else if (IS("clcSetExpMonth")) setExp(s, ia, (int)geti(s, "ExpYear"));
    else if (IS("clcSetOfflineFlag") || IS("clcSetIsPrevaluedFlag") || IS("clcSetIsCommercialCardFlag")
        || IS("clcSetIsReturnFlag")) setb(s, fn + 6, 1);
    else if (IS("clcAddProductId"))
    {
        snprintf(ids, sizeof ids, "%s%s%u:%u:%s", getf(s, "ProductIds"), *getf(s, "ProductIds") ? "," : "", ua, ub, c);
        setf(s, "ProductIds", ids);
    }
    else if (IS("clcSetBatchNum"))
    {
        load();
        if (ia >= 0 && ia < NCT) db.bnum[ia] = ib;
        save();
    }
    else if (IS("clcGetTotalAmount"))
        RESULT("%ld", geti(s, "Amount") + geti(s, "Tip") + geti(s, "CashBackAmount") + geti(s, "SurchargeAmount"));
    else if (IS("clcGetPartialPAN"))
    {
        size_t n = strlen(getf(s, "AccountNum"));
        for (i = 0; i < (int)n && i < (int)sizeof res - 1; i++)
            res[i] = i + 4 < (int)n ? '*' : getf(s, "AccountNum")[i];
        res[i] = 0;
    }
    else if (IS("clcGetMerchantId"))
    {
        for (i = 0; i < NMERCHANTS; i++)
            if (merchants[i].index == geti(s, "MerchantIndex")) RESULT("%s", merchants[i].id);
    }
    else if (IS("clcGetIsTestMode")) RBOOL(1);
    else if (IS("clcGetIsTestAccount"))
    {
        int test = 0;
        for (i = 0; i < (int)(sizeof testAccounts / sizeof testAccounts[0]); i++)
            test |= !strcmp(testAccounts[i], getf(s, "AccountNum"));
        RBOOL(test);
    }
    else if (IS("clcGetIsPrepaid")) RBOOL(geti(s, "CardType") == CT_GIFT);
    else if (IS("clcGetAVSResult")) RBOOL(*getf(s, "AVSZip") || *getf(s, "AVSData"));
    else if (IS("clcGetAVSMessage")) RESULT("%s", *getf(s, "AVSZip") || *getf(s, "AVSData") ? "AVS data sent" : "No AVS data");
    else if (IS("clcGetMACFieldData"))
        RESULT("AccountNum=%s;Amount=%s;TransId=%s", getf(s, "AccountNum"), getf(s, "Amount"), getf(s, "TransId"));
    else if (IS("clcGetSecurityExpDays")) RESULT("%d", 90);
    else if (IS("clcGetTestResponse")) RESULT("%s", getf(s, "TestRequest"));
    else if (IS("clcResetTransData"))
    {
        static const char *keep[] = { "ClientName", "ServerName", "JournalDir", "MessageDir", "LogDir", "LogLevel",
            "StationId", "Timeout", "MerchantIndex" };
        int n = 0, k;
        for (i = 0; i < s->nkv; i++)
        {
            for (k = 0; k < (int)(sizeof keep / sizeof keep[0]) && strcmp(keep[k], s->kv[i].key); k++);
            if (k < (int)(sizeof keep / sizeof keep[0]) || s->kv[i].key[0] == '$') s->kv[n++] = s->kv[i];
            else free(s->kv[i].val);
        }
        s->nkv = n;
    }
    /* host set-up */
    else if (IS("clcIsServerOnline") || IS("clcEnsureServerOnline") || IS("clcRetrieveInfo")
        || IS("clcGetServerInitResult")) RBOOL(1);
    else if (IS("clcGetServerInitErrorCode")) RESULT("%d", 0);
    else if (IS("clcGetServerInitErrorMessage")) RESULT("%s", "");
    else if (IS("clcDial")) RESULT("%d", 0);
    else if (IS("clcDownload"))
    {
        static const char *keys[] = { "MACKey", "PINKey", "FieldKey" };
        srand((unsigned)time(NULL) ^ (unsigned)h);
        for (i = 0; i < 3; i++)
        {
            int k;
            for (k = 0; k < 32; k++) ids[k] = "0123456789ABCDEF"[rand() % 16];
            ids[32] = 0;
            setf(s, keys[i], ids);
        }
        RESULT("%d", 0);
    }
    else if (IS("clcIsCardAccepted")) RBOOL(isAccepted(ia));
    else if (IS("clcGetProcessorName")) RESULT("%s", ua < NCT ? processor[ua] : "");
    else if (IS("clcGetMerchantListCount")) RESULT("%d", NMERCHANTS);
    else if (IS("clcGetMerchantListData")) RESULT("%d", ua < (unsigned)NMERCHANTS ? merchants[ua].index : 0);
    else if (IS("clcGetMerchantInfo"))
    {
        for (i = 0; i < NMERCHANTS; i++)
            if (merchants[i].index == ua) RESULT("%s", merchants[i].name);
    }
    else if (IS("clcGetConfigBoolean")) RBOOL(ua < (unsigned)NCONFIG && config[ua].flag);
    else if (IS("clcGetConfigInteger")) RESULT("%d", ua < (unsigned)NCONFIG ? config[ua].number : 0);
    else if (IS("clcGetConfigString")) RESULT("%s", ua < (unsigned)NCONFIG ? config[ua].text : "");
    else if (IS("clcGetParam"))
    {
        for (i = 0; i < (int)(sizeof params / sizeof params[0]); i++)
            if (!strcmp(params[i][0], a)) RESULT("%s", params[i][1]);
    }
    /* transactions */
    else if (IS("clcAuth") || IS("clcUIAuth")) TRANS(TT_AUTH);
    else if (IS("clcSale") || IS("clcUISale")) TRANS(TT_SALE);
    else if (IS("clcForce")) TRANS(TT_FORCE);
    else if (IS("clcCredit") || IS("clcUICredit")) TRANS(TT_CREDIT);
    else if (IS("clcInquire") || IS("clcUIInquire")) TRANS(TT_INQUIRE);
    else if (IS("clcActivate") || IS("clcUIActivate")) TRANS(TT_ACTIVATE);
    else if (IS("clcDeactivate") || IS("clcUIDeactivate")) TRANS(TT_DEACTIVATE);
    else if (IS("clcAdjustBalance") || IS("clcUIAdjustBalance")) TRANS(TT_ADJUST);
    else if (IS("clcRedeem")) TRANS(TT_REDEEM);
    else if (IS("clcRedemption")) TRANS(TT_REDEMPTION);
    else if (IS("clcIssuance")) TRANS(TT_ISSUANCE);
    else if (IS("clcPreAuth")) RBOOL(transact(s, TT_PREAUTH) == 0);
    else if (IS("clcInquireAccountActivity") || IS("clcUIAccountActivity")) RBOOL(transact(s, TT_ACCOUNT_ACTIVITY) == 0);
    else if (IS("clcInquireMerchantActivity")) RBOOL(transact(s, TT_MERCHANT_ACTIVITY) == 0);
    else if (IS("clcUIStoreCard")) RBOOL(storeCard(s, getf(s, "Tag")));
    else if (IS("clcUISearchCard") || IS("clcSearchCard"))
    {
        const char *number = IS("clcSearchCard") ? a : getf(s, "AccountNum");
        load();
        for (i = 0; i < db.nc; i++)
            if (!strcmp(db.c[i].acct, number)) RESULT("%s", db.c[i].tag);
    }
    /* journal */
    else if (IS("clcAddTip") || IS("clcAddTip2") || IS("clcEdit") || IS("clcFinalize") || IS("clcUIAddTip"))
    {
        Trans *t = journaled(s, IS("clcUIAddTip") ? (unsigned)geti(s, "TransId") : ua);
        if (t)
        {
            t->tip = IS("clcUIAddTip") ? (int)geti(s, "Tip") : ib;
            if (IS("clcAddTip2") || IS("clcEdit") || IS("clcFinalize")) t->amount = ic;
            if (IS("clcFinalize")) t->finalized = 1;
        }
        RBOOL(t && changed(s, t));
    }
    else if (IS("clcVoid") || IS("clcUIVoid"))
    {
        Trans *t = journaled(s, IS("clcVoid") ? ua : (unsigned)geti(s, "TransId"));
        if (t)
        {
            t->voided = 1;
            t->pending = 0;
        }
        RBOOL(t && changed(s, t));
    }
    else if (IS("clcReAuth"))
    {
        Trans *t = journaled(s, ua);
        if (t && ib <= 0)
            t = NULL, fail(s, 2, "Amount must be above 0");
        if (t)
        {
            t->amount = ib;
            newAuth(t);
        }
        RBOOL(t && changed(s, t));
    }
    else if (IS("clcRealAuth"))
    {
        Trans *t = journaled(s, ua);
        if (t && !t->pending)
            t = NULL, fail(s, 14, "No rush approval pending for this transaction");
        if (t)
        {
            t->pending = 0;
            newAuth(t);
        }
        RBOOL(t && changed(s, t));
    }
    else if (IS("clcGetRushApprovalTransIdString") || IS("clcCopyRushApprovalTransIdString"))
    {
        load();
        for (i = 0; i < db.nt; i++)
            if (db.t[i].pending && !db.t[i].batch)
                snprintf(res + strlen(res), sizeof res - strlen(res), "%s%u", *res ? "," : "", db.t[i].id);
    }
    else if (IS("clcLoadTransactionByTransId")) RBOOL(loadTrans(s, ua, isTrue(b)));
    else if (IS("clcMarkSelected"))
    {
        Trans *t = journaled(s, ua);
        if (t) t->selected = isTrue(b), save();
        RBOOL(t != NULL);
    }
    else if (IS("clcMarkAllSelected") || IS("clcMarkSelectedByCardType"))
    {
        load();
        for (i = 0; i < db.nt; i++)
            if (!db.t[i].batch && (IS("clcMarkAllSelected") || db.t[i].ctype == ia))
                db.t[i].selected = isTrue(IS("clcMarkAllSelected") ? a : b);
        save();
        RBOOL(1);
    }
    else if (IS("clcFindTransIdByInvoiceId"))
    {
        unsigned found = 0;
        load();
        for (i = 0; i < db.nt; i++)
            if (db.t[i].invoice == ua && db.t[i].batch == !isTrue(b)) found = db.t[i].id;
        RESULT("%u", found);
    }
    else if (IS("clcGetJournalInfo")) RBOOL(1);
    else if (!strncmp(fn, "clcGetUnFinalized", 17) || !strncmp(fn, "clcGetFinalized", 15))
    {
        journalInfo(fn[6] != 'U', &total, &count, ids, sizeof ids);
        if (strstr(fn, "Total")) RESULT("%ld", total);
        else if (strstr(fn, "Count")) RESULT("%d", count);
        else RESULT("%s", ids);
    }
    /* batch */
    else if (IS("clcBatch")) RBOOL(closeBatch(s, -1, 0));
    else if (IS("clcBatch2")) RBOOL(closeBatch(s, ia ? ia : -1, isTrue(b)));
    else if (IS("clcBatchByCardTypeOnly")) RBOOL(closeBatch(s, ia, 0));
    else if (IS("clcGetBatchCardTypeCount")) RESULT("%d", NACCEPTED);
    else if (IS("clcGetBatchCardType")) RESULT("%d", ua < (unsigned)NACCEPTED ? accepted[ua] : 0);
    else if (IS("clcGetBatchTotal") || IS("clcGetPreviousBatchTotal") || IS("clcGetPreviousBatchCardClassTypeCount"))
    {
        load();
        total = batchTotal(ia, !IS("clcGetBatchTotal"), &count);
        RESULT("%ld", IS("clcGetPreviousBatchCardClassTypeCount") ? (long)count : total);
    }
    else if (IS("clcGetBatchNum") || IS("clcGetLastBatchNumByCardType"))
    {
        int ct = IS("clcGetBatchNum") ? (int)geti(s, "CardType") : ia;
        load();
        RESULT("%d", ct >= 0 && ct < NCT ? db.bnum[ct] : 0);
    }
    /* session values */
    else if (!strncmp(fn, "clcSesSet", 9))
    {
        snprintf(key, sizeof key, "$%s", a);
        if (strstr(fn, "Boolean")) setb(s, key, isTrue(b));
        else setf(s, key, b);
    }
    else if (!strncmp(fn, "clcSesGet", 9))
    {
        snprintf(key, sizeof key, "$%s", a);
        if (strstr(fn, "Boolean")) RBOOL(isTrue(getf(s, key)));
        else if (strstr(fn, "Integer")) RESULT("%ld", geti(s, key));
        else if (strstr(fn, "Date")) RESULT("%lu", strtoul(getf(s, key), NULL, 10));
        else RESULT("%s", getf(s, key));
    }
    /* card store */
    else if (IS("clcStoreCard")) RBOOL(storeCard(s, a));
    else if (IS("clcLoadCard")) RBOOL(loadCard(s, a));
    else if (IS("clcDeleteCard")) RBOOL(deleteCard(s, a));
    /* PIN pad and card reader */
    else if (IS("clcPinpadRequestEntry")) RBOOL(pinpadEntry(s, a));
    else if (IS("clcPinpadRequestSwipe"))
    {
        const char *track = getenv("PINPAD_TRACK");
        timedOut = !track || !*track;
        if (timedOut)
            fail(s, 15, "No card swiped");
        else
            setTrack(s, track), succeed(s);
        RBOOL(!timedOut && *getf(s, "AccountNum"));
    }
    else if (!strncmp(fn, "clcPinpadGet", 12))
    {
        snprintf(key, sizeof key, "Pinpad%s", fn + 12);
        RESULT("%s", getf(s, key));
    }
    else if (IS("clcPinpadShowDone")) RBOOL(1);
    else if (IS("clcOTIPinpadCancelTransaction") || IS("clcCancelTrans")) { cancelled = 1; RBOOL(1); }
    else if (IS("clcOTIIsProcessing")) RBOOL(0);
    else if (IS("clcGetHasTimedOut")) RBOOL(timedOut);
    else if (IS("clcOTIUseEncryption")) setf(s, "OTIUseEncryption", a);
    /* dialogs' INI fields, encrypt and decrypt */
    else if (IS("clcUISetIniField") || IS("clcUIGetIniField"))
    {
        snprintf(key, sizeof key, "ini:%s", a);
        if (IS("clcUISetIniField")) setb(&ses[0], key, isTrue(b));
        else RBOOL(isTrue(getf(&ses[0], key)));
    }
    else if (IS("clcEncryptData") || IS("clcDecryptData"))
        lastOk = transform(a, b, IS("clcEncryptData"), res, 1000);
    /* every other clcSetX keeps its value and clcGetX gives it back */
    else if (!strncmp(fn, "clcSet", 6)) setf(s, fn + 6, a);
    else if (!strncmp(fn, "clcGet", 6) || !strncmp(fn, "clcIs", 5))
    {
        const char *name = fn + (fn[3] == 'G' ? 6 : 5), *v = getf(s, name);
        snprintf(key, sizeof key, " %s ", name);
        RESULT("%s", *v ? v : strstr(numbers, key) ? "0" : strstr(flags, key) ? "False" : "");
    }
    return res;
}

/* ---- conversions for the exports ---- */
static char texts[4][32];
static int nextText;
static const char *I(long v) { char *t = texts[nextText++ % 4]; snprintf(t, 32, "%ld", v); return t; }
static const char *U(unsigned long v) { char *t = texts[nextText++ % 4]; snprintf(t, 32, "%lu", v); return t; }
static const char *B(int v) { return v ? "True" : "False"; }
static char *result(const char *r) { return strdup(r ? r : ""); }
/* writes a result into the caller's StringBuilder, at most 511 characters */
static const char *out(const char *r, char *buffer)
{
    if (buffer) snprintf(buffer, 512, "%s", r);
    return r;
}

/* ---- the entry points that ClcCs imports, each handing on to the dispatcher ---- */
EXPORT unsigned int clcActivate(int h)
{
    return (unsigned int)strtoul(call(h, "clcActivate", NULL, NULL, NULL), NULL, 10);
}
EXPORT void clcAddProductId(int h, unsigned short format, unsigned short quantity, const char *productId)
{
    call(h, "clcAddProductId", U(format), U(quantity), productId);
}
EXPORT int clcAddTip(int h, unsigned int transId, int newTip)
{
    return isTrue(call(h, "clcAddTip", U(transId), I(newTip), NULL));
}
EXPORT int clcAddTip2(int h, unsigned int transId, int newTip, int newBase)
{
    return isTrue(call(h, "clcAddTip2", U(transId), I(newTip), I(newBase)));
}
EXPORT unsigned int clcAdjustBalance(int h)
{
    return (unsigned int)strtoul(call(h, "clcAdjustBalance", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned int clcAuth(int h)
{
    return (unsigned int)strtoul(call(h, "clcAuth", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcBatch(int h)
{
    return isTrue(call(h, "clcBatch", NULL, NULL, NULL));
}
EXPORT int clcBatch2(int h, unsigned short cardType, int selectedOnly)
{
    return isTrue(call(h, "clcBatch2", U(cardType), B(selectedOnly), NULL));
}
EXPORT int clcBatchByCardTypeOnly(int h, unsigned short cardType)
{
    return isTrue(call(h, "clcBatchByCardTypeOnly", U(cardType), NULL, NULL));
}
EXPORT int clcCancelTrans(int h)
{
    return isTrue(call(h, "clcCancelTrans", NULL, NULL, NULL));
}
EXPORT int clcCopyRushApprovalTransIdString(int h, char *transIdString)
{
    /* with no buffer: the length needed */
    const char *r = call(h, "clcCopyRushApprovalTransIdString", NULL, NULL, NULL);
    if (transIdString) strcpy(transIdString, r);
    return (int)strlen(r);
}
EXPORT unsigned int clcCredit(int h)
{
    return (unsigned int)strtoul(call(h, "clcCredit", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned int clcDeactivate(int h)
{
    return (unsigned int)strtoul(call(h, "clcDeactivate", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcDecryptData(int h, const char *sKey, const char *sInput, char *sOutput) { out(call(h, "clcDecryptData", sKey, sInput, NULL), sOutput); return lastOk; }
EXPORT int clcDeleteCard(int h, const char *tag)
{
    return isTrue(call(h, "clcDeleteCard", tag, NULL, NULL));
}
EXPORT unsigned int clcDial(int h)
{
    return (unsigned int)strtoul(call(h, "clcDial", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned int clcDownload(int h)
{
    return (unsigned int)strtoul(call(h, "clcDownload", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcEdit(int h, unsigned int transId, int newTip, int newBase)
{
    return isTrue(call(h, "clcEdit", U(transId), I(newTip), I(newBase)));
}
EXPORT int clcEncryptData(int h, const char *sKey, const char *sInput, char *sOutput) { out(call(h, "clcEncryptData", sKey, sInput, NULL), sOutput); return lastOk; }
EXPORT int clcEnsureServerOnline(int h)
{
    return isTrue(call(h, "clcEnsureServerOnline", NULL, NULL, NULL));
}
EXPORT int clcFinalize(int h, unsigned int transId, int newTip, int newBase)
{
    return isTrue(call(h, "clcFinalize", U(transId), I(newTip), I(newBase)));
}
EXPORT unsigned int clcFindTransIdByInvoiceId(int h, unsigned int transId, int isCurrentJor)
{
    return (unsigned int)strtoul(call(h, "clcFindTransIdByInvoiceId", U(transId), B(isCurrentJor), NULL), NULL, 10);
}
EXPORT unsigned int clcForce(int h)
{
    return (unsigned int)strtoul(call(h, "clcForce", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetAVSData(int h)
{
    return result(call(h, "clcGetAVSData", NULL, NULL, NULL));
}
EXPORT char *clcGetAVSMessage(int h)
{
    return result(call(h, "clcGetAVSMessage", NULL, NULL, NULL));
}
EXPORT int clcGetAVSResult(int h)
{
    return isTrue(call(h, "clcGetAVSResult", NULL, NULL, NULL));
}
EXPORT char *clcGetAVSResultCode(int h)
{
    return result(call(h, "clcGetAVSResultCode", NULL, NULL, NULL));
}
EXPORT char *clcGetAVSZip(int h)
{
    return result(call(h, "clcGetAVSZip", NULL, NULL, NULL));
}
EXPORT char *clcGetAccountNum(int h)
{
    return result(call(h, "clcGetAccountNum", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetAccountType(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetAccountType", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetAmount(int h)
{
    return atoi(call(h, "clcGetAmount", NULL, NULL, NULL));
}
EXPORT char *clcGetAuthCode(int h)
{
    return result(call(h, "clcGetAuthCode", NULL, NULL, NULL));
}
EXPORT unsigned int clcGetAuthDate(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetAuthDate", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned int clcGetAuthTime(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetAuthTime", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetBalanceAmount(int h)
{
    return atoi(call(h, "clcGetBalanceAmount", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetBatchCardType(int h, unsigned short index)
{
    return (unsigned short)strtoul(call(h, "clcGetBatchCardType", U(index), NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetBatchCardTypeCount(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetBatchCardTypeCount", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetBatchNum(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetBatchNum", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetBatchTotal(int h, unsigned short cardType)
{
    return atoi(call(h, "clcGetBatchTotal", U(cardType), NULL, NULL));
}
EXPORT unsigned short clcGetCVCNum(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetCVCNum", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetCanForce(int h)
{
    return isTrue(call(h, "clcGetCanForce", NULL, NULL, NULL));
}
EXPORT int clcGetCanRetry(int h)
{
    return isTrue(call(h, "clcGetCanRetry", NULL, NULL, NULL));
}
EXPORT char *clcGetCardCode(int h)
{
    return result(call(h, "clcGetCardCode", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetCardType(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetCardType", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetClientName(int h)
{
    return result(call(h, "clcGetClientName", NULL, NULL, NULL));
}
EXPORT int clcGetConfigBoolean(int h, unsigned short configType)
{
    return isTrue(call(h, "clcGetConfigBoolean", U(configType), NULL, NULL));
}
EXPORT unsigned short clcGetConfigInteger(int h, unsigned short configType)
{
    return (unsigned short)strtoul(call(h, "clcGetConfigInteger", U(configType), NULL, NULL), NULL, 10);
}
EXPORT char *clcGetConfigString(int h, unsigned short configType, char *pResult)
{
    return result(out(call(h, "clcGetConfigString", U(configType), NULL, NULL), pResult));
}
EXPORT char *clcGetCustomerAddress(int h, char *address)
{
    return result(out(call(h, "clcGetCustomerAddress", NULL, NULL, NULL), address));
}
EXPORT char *clcGetCustomerCity(int h, char *city)
{
    return result(out(call(h, "clcGetCustomerCity", NULL, NULL, NULL), city));
}
EXPORT char *clcGetCustomerCountry(int h, char *country)
{
    return result(out(call(h, "clcGetCustomerCountry", NULL, NULL, NULL), country));
}
EXPORT char *clcGetCustomerFirstName(int h, char *firstname)
{
    return result(out(call(h, "clcGetCustomerFirstName", NULL, NULL, NULL), firstname));
}
EXPORT char *clcGetCustomerLastName(int h, char *lastName)
{
    return result(out(call(h, "clcGetCustomerLastName", NULL, NULL, NULL), lastName));
}
EXPORT unsigned int clcGetCustomerLifetimePoints(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetCustomerLifetimePoints", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetCustomerPhoneNumber(int h, char *phoneNumber)
{
    return result(out(call(h, "clcGetCustomerPhoneNumber", NULL, NULL, NULL), phoneNumber));
}
EXPORT unsigned int clcGetCustomerPoints(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetCustomerPoints", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetCustomerState(int h, char *state)
{
    return result(out(call(h, "clcGetCustomerState", NULL, NULL, NULL), state));
}
EXPORT char *clcGetCustomerZipCode(int h, char *zipCode)
{
    return result(out(call(h, "clcGetCustomerZipCode", NULL, NULL, NULL), zipCode));
}
EXPORT short clcGetErrStage(int h)
{
    return (short)atoi(call(h, "clcGetErrStage", NULL, NULL, NULL));
}
EXPORT char *clcGetErrText(int h)
{
    return result(call(h, "clcGetErrText", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetExpDate(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetExpDate", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetExpMonth(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetExpMonth", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetExpYear(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetExpYear", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetFieldKey(int h)
{
    return result(call(h, "clcGetFieldKey", NULL, NULL, NULL));
}
EXPORT int clcGetFinalizedCount(int h)
{
    return atoi(call(h, "clcGetFinalizedCount", NULL, NULL, NULL));
}
EXPORT int clcGetFinalizedTotal(int h)
{
    return atoi(call(h, "clcGetFinalizedTotal", NULL, NULL, NULL));
}
EXPORT char *clcGetFinalizedTransIdString(int h)
{
    return result(call(h, "clcGetFinalizedTransIdString", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetGuestCount(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetGuestCount", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetHasTimedOut(void)
{
    return isTrue(call(0, "clcGetHasTimedOut", NULL, NULL, NULL));
}
EXPORT char *clcGetHolderName(int h)
{
    return result(call(h, "clcGetHolderName", NULL, NULL, NULL));
}
EXPORT unsigned int clcGetInstanceId(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetInstanceId", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned int clcGetInvoiceId(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetInvoiceId", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetIsPrepaid(int h)
{
    return isTrue(call(h, "clcGetIsPrepaid", NULL, NULL, NULL));
}
EXPORT int clcGetIsTestAccount(int h)
{
    return isTrue(call(h, "clcGetIsTestAccount", NULL, NULL, NULL));
}
EXPORT int clcGetIsTestMode(int h)
{
    return isTrue(call(h, "clcGetIsTestMode", NULL, NULL, NULL));
}
EXPORT char *clcGetJournalDir(int h)
{
    return result(call(h, "clcGetJournalDir", NULL, NULL, NULL));
}
EXPORT int clcGetJournalInfo(int h)
{
    return isTrue(call(h, "clcGetJournalInfo", NULL, NULL, NULL));
}
EXPORT void clcGetLastBatchNumByCardType(int h, unsigned short cardType, char *batchID)
{
    out(call(h, "clcGetLastBatchNumByCardType", U(cardType), batchID, NULL), batchID);
}
EXPORT char *clcGetLogDir(int h)
{
    return result(call(h, "clcGetLogDir", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetLogLevel(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetLogLevel", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetMACData(int h)
{
    return result(call(h, "clcGetMACData", NULL, NULL, NULL));
}
EXPORT char *clcGetMACFieldData(int h)
{
    return result(call(h, "clcGetMACFieldData", NULL, NULL, NULL));
}
EXPORT char *clcGetMACKey(int h)
{
    return result(call(h, "clcGetMACKey", NULL, NULL, NULL));
}
EXPORT char *clcGetMerchantId(int h)
{
    return result(call(h, "clcGetMerchantId", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetMerchantIndex(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetMerchantIndex", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetMerchantInfo(int h, unsigned short merchantIndex, char *merchantDescription)
{
    return result(out(call(h, "clcGetMerchantInfo", U(merchantIndex), NULL, NULL), merchantDescription));
}
EXPORT unsigned short clcGetMerchantListCount(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetMerchantListCount", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetMerchantListData(int h, unsigned short index)
{
    return (unsigned short)strtoul(call(h, "clcGetMerchantListData", U(index), NULL, NULL), NULL, 10);
}
EXPORT char *clcGetMessageDir(int h)
{
    return result(call(h, "clcGetMessageDir", NULL, NULL, NULL));
}
EXPORT int clcGetOfflineFlag(int h)
{
    return isTrue(call(h, "clcGetOfflineFlag", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetOperatorId(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetOperatorId", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetPINBlock(int h)
{
    return result(call(h, "clcGetPINBlock", NULL, NULL, NULL));
}
EXPORT char *clcGetPINKey(int h)
{
    return result(call(h, "clcGetPINKey", NULL, NULL, NULL));
}
EXPORT char *clcGetParam(int h, const char *paramKey)
{
    return result(call(h, "clcGetParam", paramKey, NULL, NULL));
}
EXPORT char *clcGetPartialPAN(int h)
{
    return result(call(h, "clcGetPartialPAN", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetPaymentType(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetPaymentType", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetPosTraceNum(int h)
{
    return result(call(h, "clcGetPosTraceNum", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetPreviousBatchCardClassTypeCount(int h, unsigned short CardClassType)
{
    return (unsigned short)strtoul(call(h, "clcGetPreviousBatchCardClassTypeCount", U(CardClassType), NULL, NULL), NULL, 10);
}
EXPORT int clcGetPreviousBatchTotal(int h, unsigned short cardType)
{
    return atoi(call(h, "clcGetPreviousBatchTotal", U(cardType), NULL, NULL));
}
EXPORT char *clcGetProcessorName(int h, unsigned short cardType, char *processorName)
{
    return result(out(call(h, "clcGetProcessorName", U(cardType), NULL, NULL), processorName));
}
EXPORT char *clcGetProductIds(int h)
{
    return result(call(h, "clcGetProductIds", NULL, NULL, NULL));
}
EXPORT char *clcGetRushApprovalTransIdString(int h, char *transIdString)
{
    return result(out(call(h, "clcGetRushApprovalTransIdString", NULL, NULL, NULL), transIdString));
}
EXPORT unsigned int clcGetScanType(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetScanType", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetSecurityExpDays(int h, const char *User)
{
    return (unsigned short)strtoul(call(h, "clcGetSecurityExpDays", User, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetSeqNum(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetSeqNum", NULL, NULL, NULL), NULL, 10);
}
EXPORT long long clcGetServerInitErrorCode(int h)
{
    return strtoll(call(h, "clcGetServerInitErrorCode", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetServerInitErrorMessage(int h)
{
    return result(call(h, "clcGetServerInitErrorMessage", NULL, NULL, NULL));
}
EXPORT int clcGetServerInitResult(int h)
{
    return isTrue(call(h, "clcGetServerInitResult", NULL, NULL, NULL));
}
EXPORT char *clcGetServerName(int h)
{
    return result(call(h, "clcGetServerName", NULL, NULL, NULL));
}
EXPORT unsigned short clcGetStationId(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetStationId", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetTableNum(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetTableNum", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetTag(int h)
{
    return result(call(h, "clcGetTag", NULL, NULL, NULL));
}
EXPORT int clcGetTaxAmount(int h)
{
    return atoi(call(h, "clcGetTaxAmount", NULL, NULL, NULL));
}
EXPORT char *clcGetTestResponse(int h)
{
    return result(call(h, "clcGetTestResponse", NULL, NULL, NULL));
}
EXPORT unsigned int clcGetTimeout(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetTimeout", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetTip(int h)
{
    return atoi(call(h, "clcGetTip", NULL, NULL, NULL));
}
EXPORT int clcGetTotalAmount(int h)
{
    return atoi(call(h, "clcGetTotalAmount", NULL, NULL, NULL));
}
EXPORT unsigned int clcGetTotalBenefit(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetTotalBenefit", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcGetTraceNumber(int h)
{
    return result(call(h, "clcGetTraceNumber", NULL, NULL, NULL));
}
EXPORT char *clcGetTrackData(int h)
{
    return result(call(h, "clcGetTrackData", NULL, NULL, NULL));
}
EXPORT unsigned int clcGetTransId(int h)
{
    return (unsigned int)strtoul(call(h, "clcGetTransId", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned short clcGetTransType(int h)
{
    return (unsigned short)strtoul(call(h, "clcGetTransType", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcGetTransactionResult(int h)
{
    return isTrue(call(h, "clcGetTransactionResult", NULL, NULL, NULL));
}
EXPORT int clcGetUnFinalizedCount(int h)
{
    return atoi(call(h, "clcGetUnFinalizedCount", NULL, NULL, NULL));
}
EXPORT int clcGetUnFinalizedTotal(int h)
{
    return atoi(call(h, "clcGetUnFinalizedTotal", NULL, NULL, NULL));
}
EXPORT char *clcGetUnFinalizedTransIdString(int h)
{
    return result(call(h, "clcGetUnFinalizedTransIdString", NULL, NULL, NULL));
}
EXPORT int clcGetVersion(void)
{
    return atoi(call(0, "clcGetVersion", NULL, NULL, NULL));
}
EXPORT int clcInit(const char *clientName, const char *serverName)
{
    return atoi(call(0, "clcInit", clientName, serverName, NULL));
}
EXPORT int clcInit2(const char *clientName, const char *serverName, int isDistributed)
{
    return atoi(call(0, "clcInit2", clientName, serverName, B(isDistributed)));
}
EXPORT unsigned int clcInquire(int h)
{
    return (unsigned int)strtoul(call(h, "clcInquire", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcInquireAccountActivity(int h)
{
    return isTrue(call(h, "clcInquireAccountActivity", NULL, NULL, NULL));
}
EXPORT int clcInquireMerchantActivity(int h)
{
    return isTrue(call(h, "clcInquireMerchantActivity", NULL, NULL, NULL));
}
EXPORT int clcIsCardAccepted(int h, unsigned short cardType)
{
    return isTrue(call(h, "clcIsCardAccepted", U(cardType), NULL, NULL));
}
EXPORT int clcIsLastTransactionSuccessful(int h)
{
    return isTrue(call(h, "clcIsLastTransactionSuccessful", NULL, NULL, NULL));
}
EXPORT int clcIsServerOnline(int h)
{
    return isTrue(call(h, "clcIsServerOnline", NULL, NULL, NULL));
}
EXPORT unsigned int clcIssuance(int h)
{
    return (unsigned int)strtoul(call(h, "clcIssuance", NULL, NULL, NULL), NULL, 10);
}
EXPORT int clcLoadCard(int h, const char *tag)
{
    return isTrue(call(h, "clcLoadCard", tag, NULL, NULL));
}
EXPORT int clcLoadTransactionByTransId(int h, unsigned int transId, int isCurrentJor)
{
    return isTrue(call(h, "clcLoadTransactionByTransId", U(transId), B(isCurrentJor), NULL));
}
EXPORT int clcMarkAllSelected(int h, int selected)
{
    return isTrue(call(h, "clcMarkAllSelected", B(selected), NULL, NULL));
}
EXPORT int clcMarkSelected(int h, unsigned int transId, int selected)
{
    return isTrue(call(h, "clcMarkSelected", U(transId), B(selected), NULL));
}
EXPORT int clcMarkSelectedByCardType(int h, unsigned short cardType, int selected)
{
    return isTrue(call(h, "clcMarkSelectedByCardType", U(cardType), B(selected), NULL));
}
EXPORT int clcOTIIsProcessing(void)
{
    return isTrue(call(0, "clcOTIIsProcessing", NULL, NULL, NULL));
}
EXPORT void clcOTIPinpadCancelTransaction(void)
{
    call(0, "clcOTIPinpadCancelTransaction", NULL, NULL, NULL);
}
EXPORT void clcOTIUseEncryption(int h, int useEncryption)
{
    call(h, "clcOTIUseEncryption", B(useEncryption), NULL, NULL);
}
EXPORT char *clcPinpadGetDUKPTValue(int h)
{
    return result(call(h, "clcPinpadGetDUKPTValue", NULL, NULL, NULL));
}
EXPORT char *clcPinpadGetKeyPointer(int h)
{
    return result(call(h, "clcPinpadGetKeyPointer", NULL, NULL, NULL));
}
EXPORT char *clcPinpadGetPINBlock(int h)
{
    return result(call(h, "clcPinpadGetPINBlock", NULL, NULL, NULL));
}
EXPORT int clcPinpadRequestEntry(int h, const char *accountNum, int amount, int isRefund)
{
    return isTrue(call(h, "clcPinpadRequestEntry", accountNum, I(amount), B(isRefund)));
}
EXPORT int clcPinpadRequestSwipe(int h)
{
    return isTrue(call(h, "clcPinpadRequestSwipe", NULL, NULL, NULL));
}
EXPORT int clcPinpadShowDone(int h)
{
    return isTrue(call(h, "clcPinpadShowDone", NULL, NULL, NULL));
}
EXPORT int clcPreAuth(int h)
{
    return isTrue(call(h, "clcPreAuth", NULL, NULL, NULL));
}
EXPORT int clcReAuth(int h, unsigned int transId, int newAmount)
{
    return isTrue(call(h, "clcReAuth", U(transId), I(newAmount), NULL));
}
EXPORT int clcRealAuth(int h, unsigned int transId)
{
    return isTrue(call(h, "clcRealAuth", U(transId), NULL, NULL));
}
EXPORT unsigned int clcRedeem(int h)
{
    return (unsigned int)strtoul(call(h, "clcRedeem", NULL, NULL, NULL), NULL, 10);
}
EXPORT unsigned int clcRedemption(int h)
{
    return (unsigned int)strtoul(call(h, "clcRedemption", NULL, NULL, NULL), NULL, 10);
}
EXPORT void clcReload(int h)
{
    call(h, "clcReload", NULL, NULL, NULL);
}
EXPORT char *clcResetTransData(int h)
{
    return result(call(h, "clcResetTransData", NULL, NULL, NULL));
}
EXPORT int clcRetrieveInfo(int h)
{
    return isTrue(call(h, "clcRetrieveInfo", NULL, NULL, NULL));
}
EXPORT unsigned int clcSale(int h)
{
    return (unsigned int)strtoul(call(h, "clcSale", NULL, NULL, NULL), NULL, 10);
}
EXPORT char *clcSearchCard(int h, const char *CardNumber)
{
    return result(call(h, "clcSearchCard", CardNumber, NULL, NULL));
}
EXPORT int clcSesGetBooleanValue(int h, const char *key)
{
    return isTrue(call(h, "clcSesGetBooleanValue", key, NULL, NULL));
}
EXPORT unsigned int clcSesGetDateValue(int h, const char *key)
{
    return (unsigned int)strtoul(call(h, "clcSesGetDateValue", key, NULL, NULL), NULL, 10);
}
EXPORT int clcSesGetIntegerValue(int h, const char *key)
{
    return atoi(call(h, "clcSesGetIntegerValue", key, NULL, NULL));
}
EXPORT char *clcSesGetStringValue(int h, const char *key)
{
    return result(call(h, "clcSesGetStringValue", key, NULL, NULL));
}
EXPORT void clcSesSetBooleanValue(int h, const char *key, int value)
{
    call(h, "clcSesSetBooleanValue", key, B(value), NULL);
}
EXPORT void clcSesSetDateValue(int h, const char *key, unsigned int value)
{
    call(h, "clcSesSetDateValue", key, U(value), NULL);
}
EXPORT void clcSesSetIntegerValue(int h, const char *key, int value)
{
    call(h, "clcSesSetIntegerValue", key, I(value), NULL);
}
EXPORT void clcSesSetStringValue(int h, const char *key, const char *value)
{
    call(h, "clcSesSetStringValue", key, value, NULL);
}
EXPORT void clcSesSetValue(int h, const char *key, const char *value)
{
    call(h, "clcSesSetValue", key, value, NULL);
}
EXPORT void clcSetAVSData(int h, const char *avsData)
{
    call(h, "clcSetAVSData", avsData, NULL, NULL);
}
EXPORT void clcSetAVSResultCode(int h, const char *szResultCode)
{
    call(h, "clcSetAVSResultCode", szResultCode, NULL, NULL);
}
EXPORT void clcSetAVSZip(int h, const char *avsZip)
{
    call(h, "clcSetAVSZip", avsZip, NULL, NULL);
}
EXPORT void clcSetAccountNum(int h, const char *accountNum)
{
    call(h, "clcSetAccountNum", accountNum, NULL, NULL);
}
EXPORT void clcSetAccountType(int h, unsigned short accountType)
{
    call(h, "clcSetAccountType", U(accountType), NULL, NULL);
}
EXPORT void clcSetAmount(int h, int amount)
{
    call(h, "clcSetAmount", I(amount), NULL, NULL);
}
EXPORT void clcSetAuthCode(int h, const char *authCode)
{
    call(h, "clcSetAuthCode", authCode, NULL, NULL);
}
EXPORT void clcSetBatchNum(int h, unsigned short BatchCardType, unsigned short BatchNum)
{
    call(h, "clcSetBatchNum", U(BatchCardType), U(BatchNum), NULL);
}
EXPORT void clcSetCVCNum(int h, unsigned short cvcNum)
{
    call(h, "clcSetCVCNum", U(cvcNum), NULL, NULL);
}
EXPORT void clcSetCardNotPresent(int h, int cardNotPresent)
{
    call(h, "clcSetCardNotPresent", B(cardNotPresent), NULL, NULL);
}
EXPORT void clcSetCashBackAmount(int h, int amount)
{
    call(h, "clcSetCashBackAmount", I(amount), NULL, NULL);
}
EXPORT void clcSetCheckInDate(int h, unsigned int checkInDate)
{
    call(h, "clcSetCheckInDate", U(checkInDate), NULL, NULL);
}
EXPORT void clcSetCheckOutDate(int h, unsigned int checkOutDate)
{
    call(h, "clcSetCheckOutDate", U(checkOutDate), NULL, NULL);
}
EXPORT void clcSetClientName(int h, const char *clientName)
{
    call(h, "clcSetClientName", clientName, NULL, NULL);
}
EXPORT void clcSetCustomerAddress(int h, const char *address)
{
    call(h, "clcSetCustomerAddress", address, NULL, NULL);
}
EXPORT void clcSetCustomerCity(int h, const char *city)
{
    call(h, "clcSetCustomerCity", city, NULL, NULL);
}
EXPORT void clcSetCustomerCountry(int h, const char *country)
{
    call(h, "clcSetCustomerCountry", country, NULL, NULL);
}
EXPORT void clcSetCustomerFirstName(int h, const char *firstName)
{
    call(h, "clcSetCustomerFirstName", firstName, NULL, NULL);
}
EXPORT void clcSetCustomerLastName(int h, const char *lastName)
{
    call(h, "clcSetCustomerLastName", lastName, NULL, NULL);
}
EXPORT void clcSetCustomerPhoneNumber(int h, const char *phoneNumber)
{
    call(h, "clcSetCustomerPhoneNumber", phoneNumber, NULL, NULL);
}
EXPORT void clcSetCustomerState(int h, const char *state)
{
    call(h, "clcSetCustomerState", state, NULL, NULL);
}
EXPORT void clcSetCustomerZipCode(int h, const char *zipCode)
{
    call(h, "clcSetCustomerZipCode", zipCode, NULL, NULL);
}
EXPORT void clcSetDUKPTValue(int h, const char *dukptValue)
{
    call(h, "clcSetDUKPTValue", dukptValue, NULL, NULL);
}
EXPORT void clcSetExpDate(int h, unsigned short expDate)
{
    call(h, "clcSetExpDate", U(expDate), NULL, NULL);
}
EXPORT void clcSetExpDate2(int h, unsigned short expYear, unsigned short expMonth)
{
    call(h, "clcSetExpDate2", U(expYear), U(expMonth), NULL);
}
EXPORT void clcSetExpMonth(int h, unsigned short expMonth)
{
    call(h, "clcSetExpMonth", U(expMonth), NULL, NULL);
}
EXPORT void clcSetExpYear(int h, unsigned short expYear)
{
    call(h, "clcSetExpYear", U(expYear), NULL, NULL);
}
EXPORT void clcSetExtraCharges(int h, const char *extraCharges)
{
    call(h, "clcSetExtraCharges", extraCharges, NULL, NULL);
}
EXPORT void clcSetGuestCount(int h, unsigned short guestCount)
{
    call(h, "clcSetGuestCount", U(guestCount), NULL, NULL);
}
EXPORT void clcSetInvoiceId(int h, unsigned int invoiceId)
{
    call(h, "clcSetInvoiceId", U(invoiceId), NULL, NULL);
}
EXPORT void clcSetInvoiceNum(int h, const char *invoiceNum)
{
    call(h, "clcSetInvoiceNum", invoiceNum, NULL, NULL);
}
EXPORT void clcSetIsCommercialCardFlag(int h)
{
    call(h, "clcSetIsCommercialCardFlag", NULL, NULL, NULL);
}
EXPORT void clcSetIsContactless(int h, int isContactless)
{
    call(h, "clcSetIsContactless", B(isContactless), NULL, NULL);
}
EXPORT void clcSetIsPrevaluedFlag(int h)
{
    call(h, "clcSetIsPrevaluedFlag", NULL, NULL, NULL);
}
EXPORT void clcSetIsReturnFlag(int h)
{
    call(h, "clcSetIsReturnFlag", NULL, NULL, NULL);
}
EXPORT void clcSetJournalDir(int h, const char *journalDir)
{
    call(h, "clcSetJournalDir", journalDir, NULL, NULL);
}
EXPORT void clcSetKeyPointer(int h, const char *keyPointer)
{
    call(h, "clcSetKeyPointer", keyPointer, NULL, NULL);
}
EXPORT void clcSetLaneID(int h, const char *LaneID)
{
    call(h, "clcSetLaneID", LaneID, NULL, NULL);
}
EXPORT void clcSetLogDir(int h, const char *dir)
{
    call(h, "clcSetLogDir", dir, NULL, NULL);
}
EXPORT void clcSetLogLevel(int h, unsigned short level)
{
    call(h, "clcSetLogLevel", U(level), NULL, NULL);
}
EXPORT void clcSetMACData(int h, const char *macData)
{
    call(h, "clcSetMACData", macData, NULL, NULL);
}
EXPORT void clcSetMerchantIndex(int h, unsigned short merchantIndex)
{
    call(h, "clcSetMerchantIndex", U(merchantIndex), NULL, NULL);
}
EXPORT void clcSetMessageDir(int h, const char *messageDir)
{
    call(h, "clcSetMessageDir", messageDir, NULL, NULL);
}
EXPORT void clcSetMoneyAmount(int h, unsigned int MoneyAmount)
{
    call(h, "clcSetMoneyAmount", U(MoneyAmount), NULL, NULL);
}
EXPORT void clcSetNonTaxable(int h, int bNonTaxable)
{
    call(h, "clcSetNonTaxable", B(bNonTaxable), NULL, NULL);
}
EXPORT void clcSetOfflineFlag(int h)
{
    call(h, "clcSetOfflineFlag", NULL, NULL, NULL);
}
EXPORT void clcSetOperatorId(int h, unsigned short operatorId)
{
    call(h, "clcSetOperatorId", U(operatorId), NULL, NULL);
}
EXPORT void clcSetOperatorName(int h, const char *operatorName)
{
    call(h, "clcSetOperatorName", operatorName, NULL, NULL);
}
EXPORT void clcSetPINBlock(int h, const char *pinBlock)
{
    call(h, "clcSetPINBlock", pinBlock, NULL, NULL);
}
EXPORT void clcSetPaymentType(int h, unsigned short paymentType)
{
    call(h, "clcSetPaymentType", U(paymentType), NULL, NULL);
}
EXPORT void clcSetPosTraceNum(int h, const char *TraceNum)
{
    call(h, "clcSetPosTraceNum", TraceNum, NULL, NULL);
}
EXPORT void clcSetProductIds(int h, const char *productIds)
{
    call(h, "clcSetProductIds", productIds, NULL, NULL);
}
EXPORT void clcSetProgramIndicator(int h, unsigned short programIndicator)
{
    call(h, "clcSetProgramIndicator", U(programIndicator), NULL, NULL);
}
EXPORT void clcSetPromoCode(int h, unsigned int PromoCode)
{
    call(h, "clcSetPromoCode", U(PromoCode), NULL, NULL);
}
EXPORT void clcSetRefundOrgTransDate(int h, unsigned int nDate)
{
    call(h, "clcSetRefundOrgTransDate", U(nDate), NULL, NULL);
}
EXPORT void clcSetRefundOrgTransTime(int h, unsigned int timeWithSS)
{
    call(h, "clcSetRefundOrgTransTime", U(timeWithSS), NULL, NULL);
}
EXPORT void clcSetRefundOrgTransTraceNum(int h, const char *traceNum)
{
    call(h, "clcSetRefundOrgTransTraceNum", traceNum, NULL, NULL);
}
EXPORT void clcSetRoomRate(int h, int roomRate)
{
    call(h, "clcSetRoomRate", I(roomRate), NULL, NULL);
}
EXPORT void clcSetSKU(int h, const char *SKU)
{
    call(h, "clcSetSKU", SKU, NULL, NULL);
}
EXPORT void clcSetServerName(int h, const char *serverName)
{
    call(h, "clcSetServerName", serverName, NULL, NULL);
}
EXPORT void clcSetStationId(int h, unsigned short stationId)
{
    call(h, "clcSetStationId", U(stationId), NULL, NULL);
}
EXPORT void clcSetStationIdString(int h, const char *stationIdString)
{
    call(h, "clcSetStationIdString", stationIdString, NULL, NULL);
}
EXPORT void clcSetStoreCardAfterTrans(int h, int bStoreCard)
{
    call(h, "clcSetStoreCardAfterTrans", B(bStoreCard), NULL, NULL);
}
EXPORT void clcSetSurchargeAmount(int h, int amount)
{
    call(h, "clcSetSurchargeAmount", I(amount), NULL, NULL);
}
EXPORT void clcSetTableNum(int h, unsigned short tableNum)
{
    call(h, "clcSetTableNum", U(tableNum), NULL, NULL);
}
EXPORT void clcSetTableNumString(int h, const char *tableNumString)
{
    call(h, "clcSetTableNumString", tableNumString, NULL, NULL);
}
EXPORT void clcSetTag(int h, const char *tag)
{
    call(h, "clcSetTag", tag, NULL, NULL);
}
EXPORT void clcSetTaxAmount(int h, int taxAmount)
{
    call(h, "clcSetTaxAmount", I(taxAmount), NULL, NULL);
}
EXPORT void clcSetTestRequest(int h, const char *testRequest)
{
    call(h, "clcSetTestRequest", testRequest, NULL, NULL);
}
EXPORT void clcSetTimeout(int h, unsigned int timeout)
{
    call(h, "clcSetTimeout", U(timeout), NULL, NULL);
}
EXPORT void clcSetTip(int h, int tip)
{
    call(h, "clcSetTip", I(tip), NULL, NULL);
}
EXPORT void clcSetTrackData(int h, const char *TrackData)
{
    call(h, "clcSetTrackData", TrackData, NULL, NULL);
}
EXPORT void clcSetUnits(int h, unsigned int Units)
{
    call(h, "clcSetUnits", U(Units), NULL, NULL);
}
EXPORT int clcStoreCard(int h, const char *tag)
{
    return isTrue(call(h, "clcStoreCard", tag, NULL, NULL));
}
EXPORT void clcTerm(int h)
{
    call(h, "clcTerm", NULL, NULL, NULL);
}
EXPORT int clcTest(int h, int nTest)
{
    return atoi(call(h, "clcTest", I(nTest), NULL, NULL));
}
EXPORT int clcUIAccountActivity(int h)
{
    return isTrue(call(h, "clcUIAccountActivity", NULL, NULL, NULL));
}
EXPORT int clcUIActivate(int h)
{
    return isTrue(call(h, "clcUIActivate", NULL, NULL, NULL));
}
EXPORT int clcUIAddTip(int h)
{
    return isTrue(call(h, "clcUIAddTip", NULL, NULL, NULL));
}
EXPORT int clcUIAdjustBalance(int h)
{
    return isTrue(call(h, "clcUIAdjustBalance", NULL, NULL, NULL));
}
EXPORT int clcUIAuth(int h)
{
    return isTrue(call(h, "clcUIAuth", NULL, NULL, NULL));
}
EXPORT int clcUICredit(int h)
{
    return isTrue(call(h, "clcUICredit", NULL, NULL, NULL));
}
EXPORT int clcUIDeactivate(int h)
{
    return isTrue(call(h, "clcUIDeactivate", NULL, NULL, NULL));
}
EXPORT int clcUIGetIniField(int h, const char *lpszkey)
{
    return isTrue(call(h, "clcUIGetIniField", lpszkey, NULL, NULL));
}
EXPORT int clcUIInquire(int h)
{
    return isTrue(call(h, "clcUIInquire", NULL, NULL, NULL));
}
EXPORT int clcUISale(int h)
{
    return isTrue(call(h, "clcUISale", NULL, NULL, NULL));
}
EXPORT char *clcUISearchCard(int h)
{
    return result(call(h, "clcUISearchCard", NULL, NULL, NULL));
}
EXPORT char *clcUISetIniField(int h, const char *lpszKey, int bValue)
{
    return result(call(h, "clcUISetIniField", lpszKey, B(bValue), NULL));
}
EXPORT int clcUIStoreCard(int h)
{
    return isTrue(call(h, "clcUIStoreCard", NULL, NULL, NULL));
}
EXPORT int clcUIVoid(int h)
{
    return isTrue(call(h, "clcUIVoid", NULL, NULL, NULL));
}
EXPORT int clcVoid(int h, unsigned int transId)
{
    return isTrue(call(h, "clcVoid", U(transId), NULL, NULL));
}

/* ---- kernel32's GetPrivateProfileString: reads [section] key=value; backslashes in the path read as '/' ---- */
EXPORT int GetPrivateProfileString(const char *section, const char *key, const char *def, char *result, int size,
    const char *file)
{
    char path[1024], line[1024], *p, *e, *eq;
    int inSection = 0;
    const char *value = def ? def : "";
    FILE *fp;
    snprintf(path, sizeof path, "%s", file ? file : "");
    for (p = path; *p; p++)
        if (*p == '\\') *p = '/';
    fp = fopen(path, "r");
    while (fp && fgets(line, sizeof line, fp))
    {
        for (p = line; isspace((unsigned char)*p); p++);
        for (e = p + strlen(p); e > p && isspace((unsigned char)e[-1]); *--e = 0);
        if (*p == '[')
        {
            inSection = (e = strchr(p, ']')) != NULL && (*e = 0, !strcasecmp(p + 1, section));
            continue;
        }
        if (!inSection || *p == ';' || (eq = strchr(p, '=')) == NULL) continue;
        for (e = eq; e > p && isspace((unsigned char)e[-1]); e--);
        *e = 0;
        if (strcasecmp(p, key)) continue;
        for (p = eq + 1; isspace((unsigned char)*p); p++);
        value = p;
        break;
    }
    if (size <= 0)
    {
        if (fp) fclose(fp);
        return 0;
    }
    snprintf(result, (size_t)size, "%s", value);
    if (fp) fclose(fp);
    return (int)strlen(result);
}

#ifdef CLC_BRIDGE
/* ---- Bridge: answers |func|p1|p2|p3| on 127.0.0.1:911 with the result text and one NUL byte ---- */

#define BRIDGE_PORT 911
static int bridgeHandle;

/* handles one request; Bridge keeps a single session for all its clients */
static const char *bridgeCall(char *request)
{
    char *f[6];
    if (split(request, f, 6) < 6)
        return "";
    if (!strcmp(f[1], "clcInit") || !strcmp(f[1], "clcInit2"))
    {
        if (!bridgeHandle)
            bridgeHandle = openSession(f[2], f[3]);
        setf(session(bridgeHandle), "ClientName", f[2]);
        setf(session(bridgeHandle), "ServerName", f[3]);
        return "";
    }
    if (!strcmp(f[1], "clcTerm"))
        return "";
    return call(bridgeHandle, f[1], f[2], f[3], f[4]);
}

int main(void)
{
    int server, one = 1, null = open("/dev/null", O_RDWR);
    struct sockaddr_in addr;
    /* let go of the starter's terminal and pipes, so that nobody waits on them */
    dup2(null, 0);
    dup2(null, 1);
    dup2(null, 2);
    server = socket(AF_INET, SOCK_STREAM, 0);
    setsockopt(server, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(BRIDGE_PORT);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (bind(server, (struct sockaddr *)&addr, sizeof addr) || listen(server, 8))
        return 1;
    for (;;)
    {
        char buf[8192];
        size_t len = 0;
        int client = accept(server, NULL, NULL);
        static const char greeting[] = "Bridge stand-in ready";
        if (client < 0) continue;
        send(client, greeting, sizeof greeting - 1, 0);
        for (;;)
        {
            char *end, *start;
            int bars = 0;
            ssize_t n = recv(client, buf + len, sizeof buf - 1 - len, 0);
            if (n <= 0) break;
            len += (size_t)n;
            buf[len] = 0;
            /* a request is complete at its fifth '|' */
            for (start = buf, end = buf; *end; end++)
                if (*end == '|' && ++bars == 5)
                {
                    char request[8192];
                    const char *reply;
                    snprintf(request, sizeof request, "%.*s", (int)(end - start + 1), start);
                    reply = bridgeCall(request);
                    send(client, reply, strlen(reply) + 1, 0);
                    start = end + 1;
                    bars = 0;
                }
            len = strlen(start);
            memmove(buf, start, len + 1);
            if (len == sizeof buf - 1) len = 0;
        }
        close(client);
    }
}
#endif
