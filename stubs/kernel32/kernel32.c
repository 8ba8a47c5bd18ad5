/*
 * Stand-in for the two Windows kernel32 INI functions that src/IniFile.cs
 * P/Invokes (GetPrivateProfileString, WritePrivateProfileString), for running
 * under Mono on Linux. Built as libkernel32.so and loaded through
 *   <dllmap dll="kernel32.dll" target="libkernel32.so"/>
 * Strings arrive as UTF-8 char*; bytes are treated opaquely. Sections and keys
 * match case-insensitively (ASCII), keys and values are trimmed, ';' lines are
 * comments, both \n and \r\n are read, new lines are written as \r\n, and every
 * line a write does not touch is kept byte-for-byte.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char *p; size_t n; } Buf;

static char *fix_path(const char *path)
{
    char *s = strdup(path), *c;
    if (s) for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

/* Whole file into memory (NUL-terminated); empty buffer if it cannot be read. */
static Buf read_file(const char *path)
{
    Buf b = { NULL, 0 };
    FILE *f = fopen(path, "rb");
    size_t cap = 0, r;
    if (f) {
        do {
            if (cap - b.n < 4097) {
                char *q = realloc(b.p, cap = cap * 2 + 8192);
                if (!q) break;
                b.p = q;
            }
            r = fread(b.p + b.n, 1, cap - b.n - 1, f);
            b.n += r;
        } while (r > 0);
        fclose(f);
    }
    if (!b.p) b.p = malloc(1);
    if (b.p) b.p[b.n] = 0;
    return b;
}

static int is_sp(char c) { return c == ' ' || c == '\t' || c == '\r' || c == '\n' || c == '\f' || c == '\v'; }

/* [*s,*e) trimmed of surrounding whitespace */
static void trim(const char **s, const char **e)
{
    while (*s < *e && is_sp(**s)) (*s)++;
    while (*e > *s && is_sp((*e)[-1])) (*e)--;
}

static int eq_ci(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* Line [s,e) without its line ending. Returns 1 if it is a section header with
 * the given name, 0 if some other header, -1 if not a header. */
static int header(const char *s, const char *e, const char *name)
{
    const char *ns, *ne;
    trim(&s, &e);
    if (s == e || *s != '[') return -1;
    ns = s + 1;
    ne = memchr(ns, ']', e - ns);
    if (!ne) ne = e;
    trim(&ns, &ne);
    return name && eq_ci(ns, ne, name);
}

/* Key line [s,e): if its key equals name, return 1 and the trimmed value. */
static int key_line(const char *s, const char *e, const char *name, const char **vs, const char **ve)
{
    const char *eq, *ks, *ke;
    trim(&s, &e);
    if (s == e || *s == ';') return 0;
    eq = memchr(s, '=', e - s);
    if (!eq) return 0;
    ks = s; ke = eq;
    trim(&ks, &ke);
    if (!eq_ci(ks, ke, name)) return 0;
    *vs = eq + 1; *ve = e;
    trim(vs, ve);
    return 1;
}

static const char *line_end(const char *s, const char *end)
{
    const char *e = memchr(s, '\n', end - s);
    return e ? e : end;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def,
                            char *out, int size, const char *file)
{
    const char *val = def ? def : "", *vend = val + strlen(val);
    Buf b = { NULL, 0 };
    int n = 0;

    if (!out || size <= 0) return 0;
    if (app && key && file) {
        char *path = fix_path(file);
        if (path) { b = read_file(path); free(path); }
    }
    if (b.p) {
        const char *s = b.p, *end = b.p + b.n, *e;
        int in = 0, h;
        for (; s < end; s = e + 1) {
            const char *vs, *ve;
            e = line_end(s, end);
            h = header(s, e, app);
            if (h >= 0) in = h;
            else if (in && key_line(s, e, key, &vs, &ve)) { val = vs; vend = ve; break; }
        }
    }
    n = (int)(vend - val);
    if (n > size - 1) n = size - 1;
    memmove(out, val, n);
    out[n] = 0;
    free(b.p);
    return n;
}

int WritePrivateProfileString(const char *app, const char *key, const char *str, const char *file)
{
    char *path;
    Buf b;
    const char *s, *end, *e;
    const char *sec = NULL;      /* start of the section's header line */
    const char *sec_end = NULL;  /* end of the section (start of next header / EOF) */
    const char *last = NULL;     /* just after the last non-blank line of the section */
    const char *ks = NULL, *ke = NULL; /* the key's line, including its line ending */
    const char *cut_s, *cut_e;   /* replaced range */
    char *ins = NULL;            /* inserted text */
    int ok = 0;
    FILE *f;

    if (!app || !file) return 0;
    if (!(path = fix_path(file))) return 0;
    b = read_file(path);
    if (!b.p) { free(path); return 0; }
    end = b.p + b.n;

    for (s = b.p; s < end; s = e + 1) {
        const char *vs, *ve, *t = s, *te;
        int h;
        e = line_end(s, end);
        h = header(s, e, app);
        if (sec) {
            if (h >= 0) { sec_end = s; break; }
            te = e; trim(&t, &te);
            if (t < te) last = e < end ? e + 1 : end;
            if (key && !ks && key_line(s, e, key, &vs, &ve)) { ks = s; ke = e < end ? e + 1 : end; }
        } else if (h == 1) {
            sec = s;
            last = e < end ? e + 1 : end;
        }
    }
    if (sec && !sec_end) sec_end = end;

    if (!key) {                         /* delete the section */
        if (!sec) { ok = 1; goto done; }
        cut_s = sec; cut_e = sec_end;
    } else if (!str) {                  /* delete the key */
        if (!ks) { ok = 1; goto done; }
        cut_s = ks; cut_e = ke;
    } else {
        size_t len = strlen(app) + strlen(key) + strlen(str) + 16;
        if (!(ins = malloc(len))) goto done;
        if (ks) {                       /* replace the line, keep its ending */
            const char *nl = ke;
            if (nl > ks && nl[-1] == '\n') nl--;
            if (nl > ks && nl[-1] == '\r') nl--;
            sprintf(ins, "%s=%s%.*s", key, str, (int)(ke - nl), nl);
            cut_s = ks; cut_e = ke;
        } else {
            const char *at = sec ? last : end;
            const char *lead = (at > b.p && at[-1] != '\n') ? "\r\n" : "";
            if (sec) sprintf(ins, "%s%s=%s\r\n", lead, key, str);
            else sprintf(ins, "%s[%s]\r\n%s=%s\r\n", lead, app, key, str);
            cut_s = cut_e = at;
        }
    }

    if ((f = fopen(path, "wb"))) {
        ok = fwrite(b.p, 1, cut_s - b.p, f) == (size_t)(cut_s - b.p);
        if (ins) ok &= fputs(ins, f) >= 0;
        ok &= fwrite(cut_e, 1, end - cut_e, f) == (size_t)(end - cut_e);
        ok &= fclose(f) == 0;
    }
done:
    free(ins);
    free(b.p);
    free(path);
    return ok;
}
