/* The document model of the Chain Preset Editor, called from Document.cs and Enumerator.cs as
   "doc.dll" (libdoc.so). A chain is a header and an ordered list of child presets; a preset is
   its ordered "Key=Value" lines, so lines the editor does not know are written back unchanged.
   The file format is described in the README. */
#define _GNU_SOURCE
#include <ctype.h>
#include <errno.h>
#include <limits.h>
#include <math.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char **line; int n; } Preset;
/* One state of the document, with the selection kept with it for undo and redo. */
typedef struct { Preset head; Preset *kid; int n; int *sel; int nsel; long id; } State;
typedef struct { State cur; State *undo, *redo; int nundo, nredo, nret; long saved, ids; char *file, *base, *ret[32]; } Doc;
typedef struct { char **name; int i, n; } Enum;

static void addline(Preset *p, int at, const char *s)
{
    p->line = realloc(p->line, (p->n + 1) * sizeof(char *));
    memmove(p->line + at + 1, p->line + at, (p->n++ - at) * sizeof(char *));
    p->line[at] = strdup(s);
}

static void freepreset(Preset *p)
{
    for (int i = 0; i < p->n; i++)
        free(p->line[i]);
    free(p->line);
}

static Preset copypreset(Preset *p)
{
    Preset c = { malloc((p->n + 1) * sizeof(char *)), p->n };
    for (int i = 0; i < p->n; i++)
        c.line[i] = strdup(p->line[i]);
    return c;
}

static int *copyints(int *l, int n)
{
    return memcpy(malloc((n + 1) * sizeof(int)), l, n * sizeof(int));
}

static void freestate(State *s)
{
    freepreset(&s->head);
    for (int i = 0; i < s->n; i++)
        freepreset(&s->kid[i]);
    free(s->kid);
    free(s->sel);
}

static State copystate(State *s, int *sel, int nsel)
{
    State c = { copypreset(&s->head), malloc((s->n + 1) * sizeof(Preset)), s->n, copyints(sel, nsel), nsel, s->id };
    for (int i = 0; i < s->n; i++)
        c.kid[i] = copypreset(&s->kid[i]);
    return c;
}

static void push(State **stack, int *n, State s)
{
    *stack = realloc(*stack, (*n + 1) * sizeof(State));
    (*stack)[(*n)++] = s;
}

static void clear(State *stack, int *n)
{
    while (*n > 0)
        freestate(&stack[--*n]);
}

static void keepsel(State *s, int *sel, int nsel)
{
    free(s->sel);
    s->sel = copyints(sel, nsel);
    s->nsel = nsel;
}

/* Keeps the state before a change, with the selection passed in, as one undo step. */
static void change(Doc *d, int *sel, int nsel)
{
    push(&d->undo, &d->nundo, copystate(&d->cur, sel, nsel));
    clear(d->redo, &d->nredo);
    keepsel(&d->cur, sel, nsel);
    d->cur.id = ++d->ids;
}

/* A string handed back stays valid for the next 31 such calls on the document, since the window
   reads every field of the selection before it converts the strings. */
static const char *ret(Doc *d, const char *s)
{
    free(d->ret[d->nret % 32]);
    return d->ret[d->nret++ % 32] = strdup(s);
}

static int fail(char *err, int len, const char *fmt, ...)
{
    va_list ap;
    memset(err, 0, len);
    va_start(ap, fmt);
    vsnprintf(err, len, fmt, ap);
    va_end(ap);
    return 0;
}

static int valid(Doc *d, int *l, int n)
{
    for (int i = 0; i < n; i++)
        if (l[i] < 0 || l[i] >= d->cur.n)
            return 0;
    return n > 0;
}

/* The index of the key's line, or -1. */
static int lineof(Preset *p, const char *key)
{
    size_t k = strlen(key);
    for (int i = 0; i < p->n; i++)
        if (strncmp(p->line[i], key, k) == 0 && p->line[i][k] == '=')
            return i;
    return -1;
}

static char *find(Preset *p, const char *key)
{
    int i = lineof(p, key);
    return i < 0 ? NULL : p->line[i] + strlen(key) + 1;
}

/* Replaces the key's line, or adds one before the program lines. */
static void put(Preset *p, const char *key, const char *val)
{
    char *s;
    int at = lineof(p, key);
    if (asprintf(&s, "%s=%s", key, val) < 0)
        return;
    if (at >= 0) {
        free(p->line[at]);
        p->line[at] = s;
        return;
    }
    for (at = 0; at < p->n && strncmp(p->line[at], "Loaded_Programs=", 16) != 0; at++);
    addline(p, at, s);
    free(s);
}

static double getd(Preset *p, const char *key, double def)
{
    char *v = find(p, key);
    return v ? strtod(v, NULL) : def;
}

static int geti(Preset *p, const char *key, int def)
{
    char *v = find(p, key);
    return v ? (int)strtol(v, NULL, 10) : def;
}

static const char *getstr(Preset *p, const char *key)
{
    char *v = find(p, key);
    return v ? v : "";
}

/* The value the selected children share: NaN, INT_MIN or "" where they differ. */
static double kidsd(Doc *d, const char *key, double def, int *l, int n)
{
    double v = def;
    for (int i = 0, first = 1; i < n; i++)
        if (l[i] >= 0 && l[i] < d->cur.n) {
            double x = getd(&d->cur.kid[l[i]], key, def);
            if (!first && x != v)
                return NAN;
            v = x, first = 0;
        }
    return v;
}

static int kidsi(Doc *d, const char *key, int def, int *l, int n)
{
    double v = kidsd(d, key, def, l, n);
    return isnan(v) ? INT_MIN : (int)v;
}

static const char *kidss(Doc *d, const char *key, int *l, int n)
{
    const char *v = "";
    for (int i = 0, first = 1; i < n; i++)
        if (l[i] >= 0 && l[i] < d->cur.n) {
            const char *x = getstr(&d->cur.kid[l[i]], key);
            if (!first && strcmp(x, v) != 0)
                return ret(d, "");
            v = x, first = 0;
        }
    return ret(d, v);
}

/* Sets the value in each selected child, or in the header; one undo step. */
static int set(Doc *d, const char *key, const char *val, int *l, int n, int head)
{
    if (!valid(d, l, n))
        return 0;
    change(d, l, n);
    if (head)
        put(&d->cur.head, key, val);
    for (int i = 0; i < n && !head; i++)
        put(&d->cur.kid[l[i]], key, val);
    return 1;
}

/* A number in its shortest exact form, in plain decimal (10, not 1e+01). */
static const char *numd(char *b, double v)
{
    for (int p = 0; p < 30; p++) {
        snprintf(b, 32, "%.*f", p, v);
        if (strtod(b, NULL) == v)
            break;
    }
    return b;
}

static const char *numi(char *b, int v)
{
    snprintf(b, 32, "%d", v);
    return b;
}

#define D(g, c, s, key, def) \
    double doc_##g(Doc *d) { return getd(&d->cur.head, key, def); } \
    double doc_##c(Doc *d, int *l, int n) { return kidsd(d, key, def, l, n); } \
    int doc_##s(Doc *d, double v, int *l, int n) { char b[32]; return set(d, key, numd(b, v), l, n, 0); }
#define I(g, c, s, key, def) \
    int doc_##g(Doc *d) { return geti(&d->cur.head, key, def); } \
    int doc_##c(Doc *d, int *l, int n) { return kidsi(d, key, def, l, n); } \
    int doc_##s(Doc *d, int v, int *l, int n) { char b[32]; return set(d, key, numi(b, v), l, n, 0); }
#define S(g, c, s, key) \
    const char *doc_##g(Doc *d) { return ret(d, getstr(&d->cur.head, key)); } \
    const char *doc_##c(Doc *d, int *l, int n) { return kidss(d, key, l, n); } \
    int doc_##s(Doc *d, const char *v, int *l, int n) { return set(d, key, v, l, n, 0); }

D(amplitude, amplitudechildren, setamplitude, "Out1_Amplitude", 0)
D(amplitude2, amplitude2children, setamplitude2, "Out2_Amplitude", 0)
D(duty, dutychildren, setduty, "duty", 0)
D(duplicate_tolerance, duplicate_tolerance_children, setduplicate_tolerance, "duplicate_tolerance", 0)
D(dwellmultiplier, dwellmultiplierchildren, setdwellmultiplier, "dwellmultiplier", 1)
D(frequencymultiplier, frequencymultiplierchildren, setfrequencymultiplier, "frequencymultiplier", 1)
D(gate, gatechildren, setgate, "gate", 0)
D(gate_ms_off, gate_ms_off_children, set_gate_ms_off, "gate_ms_off", 0)
D(gate_ms_on, gate_ms_on_children, set_gate_ms_on, "gate_ms_on", 0)
D(out1fixedhz, out1fixedhzchildren, setout1fixedhz, "out1fixedhz", 0)
D(out2constant, out2constantchildren, setout2constant, "out2constant", 0)
D(out2factor, out2factorchildren, setout2factor, "out2factor", 0)
D(phase1, phase1children, setphase1, "phase1", 0)
D(phase2, phase2children, setphase2, "phase2", 0)
D(ramp_down_rate, ramp_down_rate_children, set_ramp_down_rate, "ramp_down_rate", 0)
D(ramp_up_rate, ramp_up_rate_children, set_ramp_up_rate, "ramp_up_rate", 0)
D(runfor, runforchildren, setrunfor, "runfor", 0)
D(shadowconstant, shadowconstantchildren, setshadowconstant, "shadowconstant", 0)
D(shadowfactor, shadowfactorchildren, setshadowfactor, "shadowfactor", 0)
D(spacerdwell, spacerdwellchildren, setspacerdwell, "spacerdwell", 0)
D(spacerfreq, spacerfreqchildren, setspacerfreq, "spacerfreq", 0)
D(wobble_freq_percent, wobble_freq_percentchildren, setwobble_freq_percent, "wobble_freq_percent", 0)
D(wobble_amp_percent, wobble_amp_percentchildren, setwobble_amp_percent, "wobble_amp_percent", 0)
D(packing_out1, packing_out1_children, set_packing_out1, "packing_out1", 0)
D(packing_out2, packing_out2_children, set_packing_out2, "packing_out2", 0)
I(applydisintegrative, applydisintegrativechildren, setapplydisintegrative, "applydisintegrative", 0)
I(delay_days, delay_days_children, set_delay_days, "delay_days", 0)
I(delay_hours, delay_hours_children, set_delay_hours, "delay_hours", 0)
I(delay_minutes, delay_minutes_children, set_delay_minutes, "delay_minutes", 0)
I(freqmax1, freqmax1children, setfreqmax1, "freqmax1", 0)
I(freqmax2, freqmax2children, setfreqmax2, "freqmax2", 0)
I(freqmin1, freqmin1children, setfreqmin1, "freqmin1", 0)
I(freqmin2, freqmin2children, setfreqmin2, "freqmin2", 0)
I(modulate, modulatechildren, setmodulate, "modulate", 0)
I(gate_on_off, gate_on_off_children, set_gate_on_off, "gate_on_off", 0)
I(gate1, gate1children, setgate1, "gate1", 0)
I(gate2, gate2children, setgate2, "gate2", 0)
I(lock, lockchildren, setlock, "lock", 0)
I(gate_hz, gate_hz_children, set_gate_hz, "gate_hz", 0)
I(offset1, offset1children, setoffset1, "Out1_Offset", 0)
I(offset2, offset2children, setoffset2, "Out2_Offset", 0)
I(out1fixed, out1fixedchildren, setout1fixed, "out1fixed", 0)
I(out2follow, out2followchildren, setout2follow, "out2follow", 0)
I(out2_program, out2_program_children, set_out2_program, "out2_program", 0)
I(out2_2nd_freq, out2_2nd_freq_children, set_out2_2nd_freq, "out2_2nd_freq", 0)
I(out2subtract, out2subtractchildren, setout2subtract, "out2subtract", 0)
I(ramp1, ramp1children, setramp1, "ramp1", 0)
I(ramp2, ramp2children, setramp2, "ramp2", 0)
I(reduce, reducechildren, setreduce, "reduce", 0)
I(reducelimit, reducelimitchildren, setreducelimit, "reducelimit", 0)
I(removeduplicate, removeduplicatechildren, setremoveduplicate, "removeduplicate", 0)
I(repeatsequence, repeatsequencechildren, setrepeatsequence, "repeatsequence", 1)
I(shadowgen, shadowgenchildren, setshadowgen, "shadowgen", 0)
I(spacercheck, spacercheckchildren, setspacercheck, "spacercheck", 0)
I(stopwhencomplete, stopwhencompletechildren, setstopwhencomplete, "stopwhencomplete", 0)
I(swapfreqamp, swapfreqampchildren, setswapfreqamp, "swapfreqamp", 0)
I(swapwaveformtime, swapwaveformtimechildren, setswapwaveformtime, "swapwaveformtime", 0)
I(repeat_frequency, repeat_frequency_children, set_repeat_frequency, "repeat_frequency", 1)
I(repeat_program, repeat_program_children, set_repeat_program, "repeat_program", 1)
I(mw_tissue, mw_tissue_children, set_mw_tissue, "mw_tissue", 0)
I(dna_tissue, dna_tissue_children, set_dna_tissue, "dna_tissue", 0)
I(wobble_amp_steps, wobble_amp_stepschildren, setwobble_amp_steps, "wobble_amp_steps", 0)
I(wobble_freq_steps, wobble_freq_stepschildren, setwobble_freq_steps, "wobble_freq_steps", 0)
S(harmonictype, harmonictypechildren, setharmonictype, "harmonictype")
S(name, namechildren, setname, "PresetName")
S(runfrom, runfromchildren, setrunfrom, "runfrom")
S(runto, runtochildren, setrunto, "runto")
S(sortfrequencies, sortfrequencieschildren, setsortfrequencies, "sortfrequencies")
S(wobble_amp, wobble_ampchildren, setwobble_amp, "wobble_amp")
S(wobble_freq, wobble_freqchildren, setwobble_freq, "wobble_freq")
S(wobble_harm, wobble_harmchildren, setwobble_harm, "wobble_harm")
S(out1_harmonic, out1_harmonic_children, set_out1_harmonic, "out1_harmonic")
S(out2_harmonic, out2_harmonic_children, set_out2_harmonic, "out2_harmonic")

const char *doc_comment(Doc *d) { return ret(d, getstr(&d->cur.head, "Preset_Notes")); }
const char *doc_commentchildren(Doc *d, int *l, int n) { return kidss(d, "Preset_Notes", l, n); }

/* The notes box breaks lines with CR/LF; the file keeps each break as '|'. */
int doc_setcomment(Doc *d, const char *v, int *l, int n)
{
    char *s = strdup(v), *o = s;
    for (; *v; v++)
        if (*v == '\r' || *v == '\n') {
            *o++ = '|';
            v += v[0] == '\r' && v[1] == '\n';
        } else
            *o++ = *v;
    *o = 0;
    int r = set(d, "Preset_Notes", s, l, n, 0);
    free(s);
    return r;
}

int doc_setramp(Doc *d, double v, int *l, int n) { char b[32]; return set(d, "ramp", numd(b, v), l, n, 0); }
int doc_repeatchain(Doc *d) { return geti(&d->cur.head, "repeatchain", 1); }
int doc_setrepeatchain(Doc *d, int v, int *l, int n) { char b[32]; return set(d, "repeatchain", numi(b, v), l, n, 1); }

/* A preset's run time in seconds, or -1 for forever. */
static double ptime(Preset *p)
{
    double runfor = getd(p, "runfor", 0), tol = getd(p, "duplicate_tolerance", 0), total = 0, *seen = NULL;
    double each = getd(p, "dwellmultiplier", 1) * fmax(geti(p, "repeat_frequency", 1), 1);
    double spacer = geti(p, "spacercheck", 0) ? getd(p, "spacerdwell", 0) : 0;
    int nseen = 0, repeat = geti(p, "repeatsequence", 1);
    if (runfor > 0)
        return runfor * 3600;
    for (int i = 0; i < p->n; i++) {
        if (strncmp(p->line[i], "Loaded_Frequencies=", 19) != 0)
            continue;
        char *list = strdup(p->line[i] + 19), *save, *e, *eq;
        double prog = 0;
        for (char *t = strtok_r(list, ",", &save); t; t = strtok_r(NULL, ",", &save)) {
            while (isalpha((unsigned char)*t))
                t++;
            double f = strtod(t, &e);
            int dup = 0;
            if (e == t)
                continue;
            for (int k = 0; k < nseen && tol > 0; k++)
                dup |= fabs(f - seen[k]) <= fabs(seen[k]) * tol / 100;
            if (dup)
                continue;
            seen = realloc(seen, (nseen + 1) * sizeof(double));
            seen[nseen++] = f;
            eq = strchr(t, '=');
            prog += (eq ? strtod(eq + 1, NULL) : 180) * each + spacer;
        }
        free(list);
        if (geti(p, "out2_2nd_freq", 0))
            prog /= 2;
        total += prog * fmax(geti(p, "repeat_program", 1), 1);
    }
    free(seen);
    return repeat == 0 ? -1 : total * repeat;
}

static const char *fmttime(char *b, double t)
{
    long long s = llround(t);
    if (t < 0)
        return strcpy(b, "forever");
    sprintf(b, "%lld:%02lld:%02lld", s / 3600, s / 60 % 60, s % 60);
    return b;
}

static double sumtime(Doc *d, int *l, int n)
{
    double total = 0;
    for (int i = 0; i < n; i++) {
        double t = l[i] >= 0 && l[i] < d->cur.n ? ptime(&d->cur.kid[l[i]]) : 0;
        if (t < 0)
            return -1;
        total += t;
    }
    return total;
}

const char *doc_time(Doc *d) { char b[64]; return ret(d, fmttime(b, ptime(&d->cur.head))); }
const char *doc_timechildren(Doc *d, int *l, int n) { char b[64]; return ret(d, fmttime(b, sumtime(d, l, n))); }

char *doc_runtimestr(Doc *d, char *buf)
{
    int *all = malloc((d->cur.n + 1) * sizeof(int)), repeat = doc_repeatchain(d);
    for (int i = 0; i < d->cur.n; i++)
        all[i] = i;
    double t = sumtime(d, all, d->cur.n);
    free(all);
    fmttime(buf, repeat == 0 || t < 0 ? -1 : t * repeat);
    return buf;
}

/* Reads the text's [Chain] section into the header and each [Preset] section into a child;
   nonzero when it holds either. */
static int parse(char *text, State *s)
{
    Preset *in = NULL;
    int found = 0;
    for (char *save, *line = strtok_r(text, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save)) {
        size_t len = strlen(line);
        if (len >= 2 && line[0] == '"' && line[len - 1] == '"')
            line[len - 1] = 0, line++;
        if (strcmp(line, "[Chain]") == 0)
            in = &s->head, found = 1;
        else if (strcmp(line, "[Preset]") == 0) {
            s->kid = realloc(s->kid, (s->n + 1) * sizeof(Preset));
            s->kid[s->n] = (Preset){ NULL, 0 };
            in = &s->kid[s->n++], found = 1;
        } else if (line[0] == '[' && line[1] == '/')
            in = NULL;
        else if (in && *line)
            addline(in, in->n, line);
    }
    return found;
}

static char *resolve(Doc *d, const char *path)
{
    char *s;
    if (path[0] == '/' || !d->base[0] || asprintf(&s, "%s/%s", d->base, path) < 0)
        return strdup(path);
    return s;
}

/* The file's text, or NULL with errno set. */
static char *slurp(const char *path)
{
    FILE *f = fopen(path, "rb");
    char *text = NULL;
    size_t len = 0, got;
    if (!f)
        return NULL;
    do {
        text = realloc(text, len + 4097);
        len += got = fread(text + len, 1, 4096, f);
    } while (got > 0);
    text[len] = 0;
    if (ferror(f)) {
        int e = errno;
        free(text);
        text = NULL;
        errno = e;
    }
    fclose(f);
    return text;
}

/* Reads a file into s; a message in err when it can't be read or holds no section. */
static int load(Doc *d, const char *path, State *s, char *err, int errlen)
{
    char *name = resolve(d, path), *text = slurp(name);
    int r = text ? parse(text, s) : 0;
    if (!text)
        fail(err, errlen, "Can't open %s: %s", path, strerror(errno));
    else if (!r)
        fail(err, errlen, "%s: no presets found", path);
    free(text);
    free(name);
    return r;
}

static void emit(FILE *f, const char *section, Preset *p)
{
    fprintf(f, "\"[%s]\"\r\n", section);
    for (int i = 0; i < p->n; i++)
        fprintf(f, "\"%s\"\r\n", p->line[i]);
    fprintf(f, "\"[/%s]\"\r\n", section);
}

static int writefile(Doc *d, const char *path, char *err, int errlen)
{
    FILE *f = fopen(path, "wb");
    if (!f)
        return fail(err, errlen, "Can't save %s: %s", path, strerror(errno));
    emit(f, "Chain", &d->cur.head);
    for (int i = 0; i < d->cur.n; i++)
        emit(f, "Preset", &d->cur.kid[i]);
    if (fclose(f) != 0)
        return fail(err, errlen, "Can't save %s: %s", path, strerror(errno));
    d->saved = d->cur.id;
    return 1;
}

/* Moves the presets into the chain at pos (-1: at the end). */
static void insert(Doc *d, int pos, Preset *p, int n)
{
    State *c = &d->cur;
    if (pos < 0 || pos > c->n)
        pos = c->n;
    c->kid = realloc(c->kid, (c->n + n + 1) * sizeof(Preset));
    memmove(c->kid + pos + n, c->kid + pos, (c->n - pos) * sizeof(Preset));
    memcpy(c->kid + pos, p, n * sizeof(Preset));
    c->n += n;
}

Doc *doc_new(const char *base)
{
    Doc *d = calloc(1, sizeof(Doc));
    d->base = strdup(base ? base : "");
    return d;
}

void doc_free(Doc *d)
{
    freestate(&d->cur);
    clear(d->undo, &d->nundo);
    clear(d->redo, &d->nredo);
    free(d->undo);
    free(d->redo);
    free(d->file);
    free(d->base);
    for (int i = 0; i < 32; i++)
        free(d->ret[i]);
    free(d);
}

int doc_childrencount(Doc *d) { return d->cur.n; }
const char *doc_filename(Doc *d) { return d->file ? d->file : ""; }
int doc_canundo(Doc *d) { return d->nundo > 0; }
int doc_canredo(Doc *d) { return d->nredo > 0; }

Enum *doc_enum_names(Doc *d)
{
    Enum *e = calloc(1, sizeof(Enum));
    e->name = malloc((d->cur.n + 1) * sizeof(char *));
    for (e->n = 0; e->n < d->cur.n; e->n++)
        e->name[e->n] = strdup(getstr(&d->cur.kid[e->n], "PresetName"));
    return e;
}

const char *enum_next(Enum *e) { return e->i < e->n ? e->name[e->i++] : NULL; }

void enum_free(Enum *e)
{
    for (int i = 0; i < e->n; i++)
        free(e->name[i]);
    free(e->name);
    free(e);
}

int doc_openfile(Doc *d, const char *path, char *err, int errlen, int *sel, int n)
{
    State s = { { NULL, 0 }, NULL, 0, NULL, 0, ++d->ids };
    if (!load(d, path, &s, err, errlen)) {
        freestate(&s);
        return 0;
    }
    freestate(&d->cur);
    d->cur = s;
    d->saved = s.id;
    clear(d->undo, &d->nundo);
    clear(d->redo, &d->nredo);
    free(d->file);
    d->file = resolve(d, path);
    return 1;
}

int doc_save(Doc *d, char *err, int errlen, int *sel, int n)
{
    if (!d->file)
        return fail(err, errlen, "No file name to save to");
    return writefile(d, d->file, err, errlen);
}

int doc_saveas(Doc *d, const char *path, char *err, int errlen, int *sel, int n)
{
    char *name = resolve(d, path);
    if (!writefile(d, name, err, errlen)) {
        free(name);
        return 0;
    }
    free(d->file);
    d->file = name;
    return 1;
}

int doc_importfiles(Doc *d, const char **files, int nfiles, int pos, char *err, int errlen,
                    int *sel, int n, int before, int *added)
{
    Preset *got = malloc((nfiles + 1) * sizeof(Preset));
    char *msg = NULL, one[1024];
    size_t len = 0;
    FILE *m = open_memstream(&msg, &len);
    *added = 0;
    for (int i = 0; i < nfiles; i++) {
        State s = { { NULL, 0 } };
        if (load(d, files[i], &s, one, sizeof one) && s.n == 0)
            fail(one, sizeof one, "%s: no presets found", files[i]);
        if (s.n > 0) {
            got[(*added)++] = s.kid[0];
            s.kid[0] = (Preset){ NULL, 0 };
        } else
            fprintf(m, "%s%s", len ? "; " : "", one);
        freestate(&s);
        fflush(m);
    }
    fclose(m);
    if (*added > 0) {
        change(d, sel, n);
        insert(d, pos, got, *added);
    }
    if (len)
        fail(err, errlen, "%s", msg);
    free(msg);
    free(got);
    return len == 0;
}

int doc_paste(Doc *d, const char *text, int pos, char *err, int errlen, int *sel, int n)
{
    char *t = strdup(text);
    State s = { { NULL, 0 } };
    parse(t, &s);
    free(t);
    int count = s.n;
    if (count == 0)
        fail(err, errlen, "No presets found to paste");
    else {
        change(d, sel, n);
        insert(d, pos, s.kid, count);
        s.n = 0;
    }
    freestate(&s);
    return count;
}

int doc_getcopydata(Doc *d, int *sel, int n, void (*callback)(int, const char *), int id)
{
    char *text = NULL;
    size_t len = 0;
    int count = 0;
    FILE *m = open_memstream(&text, &len);
    for (int i = 0; i < n; i++)
        if (sel[i] >= 0 && sel[i] < d->cur.n) {
            emit(m, "Preset", &d->cur.kid[sel[i]]);
            count++;
        }
    fclose(m);
    if (count)
        callback(id, text);
    free(text);
    return count > 0;
}

int doc_deletechildren(Doc *d, int *sel, int n)
{
    State *c = &d->cur;
    int k = 0;
    if (!valid(d, sel, n))
        return 0;
    change(d, sel, n);
    for (int i = 0; i < c->n; i++) {
        int gone = 0;
        for (int j = 0; j < n; j++)
            gone |= sel[j] == i;
        if (gone)
            freepreset(&c->kid[i]);
        else
            c->kid[k++] = c->kid[i];
    }
    c->n = k;
    return 1;
}

/* Each selected child moves one place (step -1: up, +1: down); one at the edge, or pressed
   against such a one, stays. The selection comes in ascending order. */
static int move(Doc *d, int *sel, int n, int step)
{
    int moved = 0;
    if (!valid(d, sel, n))
        return 0;
    for (int i = 0; i < n; i++)
        moved |= step < 0 ? sel[i] > i : sel[n - 1 - i] < d->cur.n - 1 - i;
    if (!moved)
        return 0;
    change(d, sel, n);
    for (int i = 0; i < n; i++) {
        int j = step < 0 ? sel[i] : sel[n - 1 - i];
        if (step < 0 ? j > i : j < d->cur.n - 1 - i) {
            Preset t = d->cur.kid[j];
            d->cur.kid[j] = d->cur.kid[j + step];
            d->cur.kid[j + step] = t;
        }
    }
    return 1;
}

int doc_move_up(Doc *d, int *sel, int n) { return move(d, sel, n, -1); }
int doc_move_down(Doc *d, int *sel, int n) { return move(d, sel, n, 1); }

int doc_undo(Doc *d, int *sel, int n)
{
    if (d->nundo == 0)
        return 0;
    keepsel(&d->cur, sel, n);
    push(&d->redo, &d->nredo, d->cur);
    d->cur = d->undo[--d->nundo];
    return 1;
}

int doc_redo(Doc *d)
{
    if (d->nredo == 0)
        return 0;
    push(&d->undo, &d->nundo, d->cur);
    d->cur = d->redo[--d->nredo];
    return 1;
}

/* The selection kept with the state just restored, and whether it differs from the file. */
int *doc_appstate(Doc *d, int *edited, int *selcount, int *canundo, int *canredo)
{
    *edited = d->cur.id != d->saved;
    *selcount = d->cur.nsel;
    *canundo = d->nundo > 0;
    *canredo = d->nredo > 0;
    return d->cur.sel;
}
