/* Stand-in for the Windows network API (mpr.dll / Netapi32.dll) that DfsManager calls:
 * WNetGetConnection, WNetGetUser, NetDfsGetClientInfo and NetApiBufferFree.
 * The connection table is taken from two environment variables, read on every call:
 *   WNET_CONNECTIONS = "DRIVE=UNC=USER;..."  e.g. X:=\\tmp\share=CORP\owner1
 *   NETDFS_TARGETS   = "PATH=SERVER;..."     e.g. \\tmp\share=filer01
 * LPTStr strings arrive as UTF-8 char*, LPWStr strings as UTF-16 (uint16_t*). */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_MORE_DATA 234
#define ERROR_NOT_CONNECTED 2250
#define NERR_DfsNoSuchVolume 2662

typedef struct {
    uint16_t *EntryPath;
    uint16_t *Comment;
    int State;
    int NumberOfStorages;
    void *Storage;
} DFS_INFO_3;

typedef struct {
    int State;
    uint16_t *ServerName;
    uint16_t *ShareName;
} DFS_STORAGE_INFO;

static int lower(int c) { return c >= 'A' && c <= 'Z' ? c + 32 : c; }

/* ASCII case-insensitive compare of the n bytes at a with the string b. */
static int same(const char *a, size_t n, const char *b) {
    if (strlen(b) != n) return 0;
    for (size_t i = 0; i < n; i++)
        if (lower((unsigned char)a[i]) != lower((unsigned char)b[i])) return 0;
    return 1;
}

/* Looks val up in the table in env var `var`: an entry matches when its field
 * k1 or k2 (-1: none) equals val. Copies field `out` of the first match into
 * buf (size sz) and returns 1; returns 0 when nothing matches. */
static int lookup(const char *var, const char *val, int k1, int k2, int out,
                  char *buf, size_t sz) {
    const char *p = getenv(var);
    if (!p || !val) return 0;
    while (*p) {
        const char *end = strchr(p, ';');
        if (!end) end = p + strlen(p);
        const char *f[3] = {0}, *q = p;
        size_t n[3] = {0};
        for (int i = 0; i < 3 && q <= end; i++) {
            const char *e = memchr(q, '=', end - q);
            if (!e || i == 2) e = end;
            f[i] = q;
            n[i] = e - q;
            q = e + 1;
        }
        if (((k1 >= 0 && f[k1] && same(f[k1], n[k1], val)) ||
             (k2 >= 0 && f[k2] && same(f[k2], n[k2], val))) && f[out]) {
            size_t m = n[out] < sz - 1 ? n[out] : sz - 1;
            memcpy(buf, f[out], m);
            buf[m] = 0;
            return 1;
        }
        p = *end ? end + 1 : end;
    }
    return 0;
}

/* UTF-16 -> UTF-8, BMP characters only (surrogates encoded as they come). */
static void to8(const uint16_t *s, char *d, size_t sz) {
    size_t j = 0;
    for (; *s && j + 4 < sz; s++) {
        unsigned c = *s;
        if (c < 0x80) d[j++] = (char)c;
        else if (c < 0x800) { d[j++] = (char)(0xC0 | c >> 6); d[j++] = (char)(0x80 | (c & 0x3F)); }
        else { d[j++] = (char)(0xE0 | c >> 12); d[j++] = (char)(0x80 | ((c >> 6) & 0x3F));
               d[j++] = (char)(0x80 | (c & 0x3F)); }
    }
    d[j] = 0;
}

/* UTF-8 -> UTF-16 into d (room for sz units incl. the zero); returns the length. */
static size_t to16(const char *s, uint16_t *d, size_t sz) {
    const unsigned char *p = (const unsigned char *)s;
    size_t j = 0;
    while (*p && j + 1 < sz) {
        unsigned c = *p++;
        if (c >= 0xE0 && p[0] && p[1]) { c = (c & 0x0F) << 12 | (p[0] & 0x3F) << 6 | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p[0]) { c = (c & 0x1F) << 6 | (p[0] & 0x3F); p++; }
        d[j++] = (uint16_t)c;
    }
    d[j] = 0;
    return j;
}

int WNetGetConnection(const char *localName, char *remoteName, int *length) {
    char unc[1024];
    if (!lookup("WNET_CONNECTIONS", localName, 0, -1, 1, unc, sizeof unc))
        return ERROR_NOT_CONNECTED;
    int need = (int)strlen(unc) + 1;
    if (!length || !remoteName || *length < need) {
        if (length) *length = need;
        return ERROR_MORE_DATA;
    }
    memcpy(remoteName, unc, need);
    return 0;
}

int WNetGetUser(const uint16_t *name, uint16_t *userName, int *length) {
    char key[1024], user[1024];
    uint16_t w[1024];
    if (!name) return ERROR_NOT_CONNECTED;
    to8(name, key, sizeof key);
    if (!lookup("WNET_CONNECTIONS", key, 0, 1, 2, user, sizeof user))
        return ERROR_NOT_CONNECTED;
    int need = (int)to16(user, w, 1024) + 1;
    if (!length || !userName || *length < need) {
        if (length) *length = need;
        return ERROR_MORE_DATA;
    }
    memcpy(userName, w, need * sizeof(uint16_t));
    return 0;
}

int NetDfsGetClientInfo(const uint16_t *entryPath, const uint16_t *server,
                        const uint16_t *share, int level, void **buffer) {
    char path[1024], srv[1024], shr[1024];
    (void)server; (void)share;
    if (buffer) *buffer = NULL;
    if (!entryPath || !buffer || level != 3) return NERR_DfsNoSuchVolume;
    to8(entryPath, path, sizeof path);
    if (!lookup("NETDFS_TARGETS", path, 0, -1, 1, srv, sizeof srv))
        return NERR_DfsNoSuchVolume;

    /* share part: the component after the server, e.g. "share" in \\tmp\share\x */
    const char *s = path;
    while (*s == '\\') s++;
    s = strchr(s, '\\');
    s = s ? s + 1 : "";
    size_t k = strcspn(s, "\\");
    memcpy(shr, s, k);
    shr[k] = 0;

    size_t a = strlen(path) + 1, b = strlen(srv) + 1, c = strlen(shr) + 1;
    char *blk = malloc(sizeof(DFS_INFO_3) + sizeof(DFS_STORAGE_INFO) + 2 * (a + b + c));
    if (!blk) return 8; /* ERROR_NOT_ENOUGH_MEMORY */
    DFS_INFO_3 *info = (DFS_INFO_3 *)blk;
    DFS_STORAGE_INFO *st = (DFS_STORAGE_INFO *)(blk + sizeof(DFS_INFO_3));
    uint16_t *str = (uint16_t *)(st + 1);

    info->EntryPath = str;
    to16(path, str, a);
    str += a;
    info->Comment = NULL;
    info->State = 1;
    info->NumberOfStorages = 1;
    info->Storage = st;
    st->State = 1;
    st->ServerName = str;
    to16(srv, str, b);
    str += b;
    st->ShareName = str;
    to16(shr, str, c);
    *buffer = blk;
    return 0;
}

int NetApiBufferFree(void *buffer) {
    free(buffer);
    return 0;
}
