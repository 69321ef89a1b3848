/*
 * Stand-in for the Windows libraries the program calls through DllImport (user32.dll,
 * kernel32.dll, shell32.dll, setupapi.dll, hid.dll, AdbInterface.dll, bugreport.dll,
 * netapi32.dll), holding only the entry points the code calls. Mono maps the library names here
 * with dllmap lines.
 *
 * Window calls find no window, console and shell calls do nothing, bug reports are accepted.
 * Network shares are kept in a share table of the process.
 *
 * Instruments: WINSTUB_DEVICE chooses the USB HID instrument the HID/setupapi/kernel32 calls
 * present: BY2012HT (VID 0680 PID 0111), BY2012HTSC (PID 0112), 225 (PID 0180), 550 (PID 0170) or
 * 550V1 (an older 550 knowing command version 1 only).
 * It answers the driver's own report protocol with parts made from a few readings, keeps the
 * settings and the clock it is given, and deletes parts on request. WINSTUB_ADB_DIR is the SD
 * card of the debugging-bridge instrument: /mnt/sdcard/... is read from that folder. With neither
 * set, no instrument is present.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <dirent.h>
#include <sys/stat.h>

#define EXPORT __attribute__((visibility("default")))

/* ---------------------------------------------------------------- window, console, shell */

EXPORT void *RegisterDeviceNotification(void *hRecipient, void *filter, uint32_t flags) { return (void *)1; }
EXPORT int EnumWindows(void *callback, void *extra) { return 1; }
EXPORT int GetWindowText(void *hWnd, char *text, int max) { if (text && max > 0) text[0] = 0; return 0; }
EXPORT int GetWindowTextLength(void *hWnd) { return 0; }
EXPORT void *SendMessage(void *hWnd, int msg, void *wParam, void *lParam) { return 0; }
EXPORT int IsIconic(void *hWnd) { return 0; }
EXPORT int ShowWindow(void *hWnd, int cmd) { return 0; }
EXPORT int SetForegroundWindow(void *hWnd) { return 1; }
EXPORT int64_t SetWindowPos(void *hWnd, int after, int x, int y, int cx, int cy, int flags) { return 1; }
EXPORT void *GetForegroundWindow(void) { return 0; }
EXPORT int GetWindowThreadProcessId(void *hWnd, int *pid) { if (pid) *pid = getpid(); return 1; }
EXPORT int64_t AttachThreadInput(int idAttach, int idAttachTo, int attach) { return 1; }
EXPORT int GetCurrentThreadId(void) { return 1; }
EXPORT int AllocConsole(void) { return 1; }
EXPORT int SetStdHandle(int which, void *handle) { return 1; }
EXPORT int SHChangeNotify(int eventId, int flags, void *item1, void *item2) { return 0; }
EXPORT int BugReport_SetupW(void *platform, void *product, void *version, void *build) { return 1; }
EXPORT int BugReport_AddMessageW(void *name, void *message) { return 1; }

/* ---------------------------------------------------------------- instrument memory */

#define MAXPARTS 8
#define MAXDATA 1024
enum { KIND_NONE, KIND_BY2012, KIND_225, KIND_550 };

typedef struct {
    uint32_t id, time;
    int areas, deleted;
    uint8_t r[20][16];
} part_t;

static struct {
    char name[16];                /* WINSTUB_DEVICE value the memory was made for */
    int kind;
    uint16_t pid;
    part_t parts[MAXPARTS];
    int nparts;
    time_t since;                 /* power-on, for the run time */
    int64_t clock_offset;         /* device clock - host clock, seconds */
    uint8_t settings[61];         /* series: user settings block as last written */
    uint8_t version, max_version; /* series: command version in use, highest known */
    uint8_t param[16];            /* BY2012HT: DEVICE_PARAM block */
    uint8_t cursor_list, opened, data[MAXDATA];
    int data_len, data_pos;
    uint8_t reply[65];
    int has_reply, open;
} dev;

/* The thread's last error, as GetLastError returns it. errno carries the same value, because Mono
   saves errno for Marshal.GetLastWin32Error after a DllImport with SetLastError. */
static uint32_t last_error;

/* A few readings; every area takes them from its own starting point. */
static const uint8_t readings[] = { 32, 35, 38, 36, 41, 34, 39, 37 };

static void put16(uint8_t *p, uint16_t v) { p[0] = v; p[1] = v >> 8; }
static void put32(uint8_t *p, uint32_t v) { put16(p, v); put16(p + 2, v >> 16); }
static uint32_t get32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

static void default_settings(void)
{
    /* series settings: brightness 5, dark 5 s, standby 30 s, power off 10 min, 10 areas,
       rebound 20..60, areas 1..99, deletion allowed, contrast 5, 3 carbonation depths */
    uint8_t *s = dev.settings;
    s[0] = 5; put16(s + 1, 5); put16(s + 3, 30); put16(s + 5, 10); put16(s + 7, 10);
    s[9] = 20; s[10] = 60; put16(s + 11, 1); put16(s + 13, 99); s[15] = 1; s[16] = 5; s[17] = 3;
    /* BY2012HT DEVICE_PARAM: backlight, allow delete, backlight timeout, areas, rebound range,
       sleep timeout, power off timeout, area range */
    uint8_t *d = dev.param;
    d[0] = 5; d[1] = 1; put16(d + 2, 5); put16(d + 4, 10); d[6] = 20; d[7] = 60;
    put16(d + 8, 30); put16(d + 10, 10); put16(d + 12, 1); put16(d + 14, 99);
}

static void make_instrument(const char *name)
{
    static const int areas[] = { 10, 5, 3 };
    memset(&dev, 0, sizeof dev);
    snprintf(dev.name, sizeof dev.name, "%s", name);
    if (!strcmp(name, "BY2012HT")) { dev.kind = KIND_BY2012; dev.pid = 0x0111; }
    else if (!strcmp(name, "BY2012HTSC")) { dev.kind = KIND_BY2012; dev.pid = 0x0112; }
    else if (!strcmp(name, "225")) { dev.kind = KIND_225; dev.pid = 0x0180; }
    else if (!strcmp(name, "550") || !strcmp(name, "550V1")) { dev.kind = KIND_550; dev.pid = 0x0170; }
    else return;
    dev.version = dev.max_version = strcmp(name, "550V1") ? 2 : 1;
    dev.since = time(NULL);
    if (dev.kind != KIND_BY2012) dev.clock_offset = 8 * 3600;   /* the 225/550 keep UTC+8 */
    dev.nparts = 3;
    for (int p = 0; p < dev.nparts; p++) {
        part_t *pt = &dev.parts[p];
        pt->id = p + 1;
        pt->time = (uint32_t)(dev.since - (3 - p) * 86400);
        pt->areas = areas[p];
        for (int a = 0; a < pt->areas; a++)
            for (int i = 0; i < 16; i++)
                pt->r[a][i] = readings[(a + p + i) % sizeof readings];
    }
    default_settings();
}

/* The instrument chosen now; its memory lasts while the choice stays the same. */
static void choose_instrument(void)
{
    const char *name = getenv("WINSTUB_DEVICE");
    if (!name) name = "";
    if (strcmp(name, dev.name) || (!dev.kind && *name)) make_instrument(name);
}

static part_t *find_part(uint32_t id)
{
    for (int p = 0; p < dev.nparts; p++)
        if (dev.parts[p].id == id && !dev.parts[p].deleted) return &dev.parts[p];
    return NULL;
}

static int live_parts(void)
{
    int n = 0;
    for (int p = 0; p < dev.nparts; p++) n += !dev.parts[p].deleted;
    return n;
}

static uint32_t hits(void)
{
    uint32_t n = 0;
    for (int p = 0; p < dev.nparts; p++) n += dev.parts[p].areas * 16;
    return n;
}

static uint32_t device_clock(void) { return (uint32_t)(time(NULL) + dev.clock_offset); }

/* Series: the part list entry at *o (225 layout from command version 2, see PartInforList.cs). */
static int list_entry(uint8_t *o, part_t *pt)
{
    int full = dev.kind == KIND_225 || dev.version >= 2, n = 0;
    put32(o + n, pt->id); n += 4;
    if (full) { put32(o + n, pt->time); n += 4; }
    put32(o + n, pt->time); n += 4;
    put16(o + n, pt->areas); n += 2;
    float none = -1;      /* strengths are left to the program: reported as not calculated */
    for (int k = 0; k < 4; k++, n += 4) memcpy(o + n, &none, 4);
    o[n++] = 0;           /* specification 0, curve 0 */
    if (full) { put16(o + n, 0); n += 2; } else o[n++] = 0;
    return n;
}

/* Series: the data of one part as the drivers' ImportPart read it. */
static void part_data(part_t *pt)
{
    uint8_t *b = dev.data;
    memset(b, 0, MAXDATA);
    put32(b, pt->id);
    if (dev.kind == KIND_550 && dev.version < 2) {        /* id, areas, readings */
        put16(b + 4, pt->areas);
        memcpy(b + 6, pt->r, pt->areas * 16);
        dev.data_len = 6 + pt->areas * 16;
        return;
    }
    int carb = dev.settings[17] == 3 ? 3 : 1, block = dev.kind == KIND_225 ? 22 : 10;
    put32(b + 4, pt->time);
    put16(b + 8, pt->areas);
    b[13] = 1;            /* side face; spec, curve, angle 0 (horizontal), flags clear */
    b[18] = carb;
    memcpy(b + 19, pt->r, pt->areas * 16);
    int n = 19 + pt->areas * 16;
    for (int a = 0; a < pt->areas; a++, n += block)
        for (int k = 0; k < carb; k++) put16(b + n + 2 * k, 100 + 25 * (a % 4) + 5 * k);
    dev.data_len = n;
}

/* Series protocol: [1] command, payload from [2]; reply [1] echo, [2] status, payload [3..63]. */
static void series_command(const uint8_t *in, uint8_t *out)
{
    const uint8_t *arg = in + 2;
    uint8_t *o = out + 3;
    part_t *pt;
    switch (in[1]) {
    case 1: o[0] = dev.version; o[1] = dev.max_version; break;
    case 2: dev.version = arg[0]; break;
    case 3:
        put16(o, dev.kind == KIND_225 ? 225 : 550);
        snprintf((char *)o + 2, 20, "HT%.8s", dev.name);
        snprintf((char *)o + 22, 20, "WS%.8s-0001", dev.name);
        break;
    case 4: put16(o, dev.version); snprintf((char *)o + 2, 32, "winstub"); break;
    case 5: memcpy(o, dev.settings, 61); break;
    case 6: memcpy(dev.settings, arg, 61); break;
    case 7: put32(o, device_clock()); break;
    case 8: dev.clock_offset = (int64_t)get32(arg) - time(NULL); break;
    case 9:
        put32(o, hits()); put32(o + 4, dev.nparts);
        put32(o + 8, (uint32_t)(time(NULL) - dev.since) / 60); put32(o + 12, hits());
        break;
    case 11: put32(o, live_parts()); break;
    case 12: {
        if (arg[0]) dev.cursor_list = 0;
        int n = 2, count = 0;
        uint8_t entry[40];
        while (dev.cursor_list < dev.nparts) {
            pt = &dev.parts[dev.cursor_list];
            if (!pt->deleted) {
                int len = list_entry(entry, pt);
                if (n + len > 61) break;
                memcpy(o + n, entry, len); n += len; count++;
            }
            dev.cursor_list++;
        }
        o[0] = dev.cursor_list >= dev.nparts;
        o[1] = count;
        break;
    }
    case 13:
        if (!(pt = find_part(get32(arg)))) { out[2] = 3; break; }
        part_data(pt); dev.data_pos = 0; dev.opened = 1;
        break;
    case 14: {
        if (!dev.opened) { out[2] = 4; break; }
        if (arg[0]) dev.data_pos = 0;
        int n = dev.data_len - dev.data_pos;
        if (n > 59) n = 59;
        memcpy(o + 2, dev.data + dev.data_pos, n);
        dev.data_pos += n;
        o[0] = dev.data_pos >= dev.data_len;
        o[1] = n;
        break;
    }
    case 15:
        if (!(pt = find_part(get32(arg)))) { out[2] = 3; break; }
        pt->deleted = 1;
        break;
    default: out[2] = 1;
    }
}

/* BY2012HT protocol: [1] command, arguments from [2]; reply [1] echo, data from [2]. Settings
   live in the DEVICE_PARAM block, which the single-value commands read and write too. */
static void by2012_command(const uint8_t *in, uint8_t *out)
{
    const uint8_t *arg = in + 2;
    uint8_t *o = out + 2, *d = dev.param;
    part_t *pt;
    static const struct { uint8_t set, get, at, len; } single[] = {
        { 0x02, 0x03, 4, 2 },  /* area count */
        { 0x04, 0x05, 0, 1 },  /* backlight */
        { 0x09, 0x0a, 2, 2 },  /* backlight timeout */
        { 0x18, 0x19, 1, 1 },  /* allowed to delete */
        { 0x1a, 0x1b, 6, 2 },  /* rebound range min, max */
        { 0x1c, 0x1d, 12, 4 }, /* area range min, max */
        { 0x24, 0x23, 8, 2 },  /* sleep timeout */
        { 0x2e, 0x2d, 10, 2 }, /* power off timeout */
        { 0x3a, 0x39, 0, 16 }, /* whole block */
    };
    for (size_t k = 0; k < sizeof single / sizeof single[0]; k++) {
        if (in[1] == single[k].set) { memcpy(d + single[k].at, arg, single[k].len); return; }
        if (in[1] == single[k].get) { memcpy(o, d + single[k].at, single[k].len); return; }
    }
    switch (in[1]) {
    case 0x01: dev.clock_offset = (int64_t)get32(arg) - time(NULL); break;
    case 0x21: put32(o, device_clock()); break;
    case 0x07: put32(o, 1); break;
    case 0x08: memcpy(o, "BYH", 3); o[3] = 0x40; o[4] = 0xE2; o[5] = 0x01; memcpy(o + 6, "WS", 2); break;
    case 0x0b: put32(o, hits()); break;
    case 0x1f: put32(o, (uint32_t)(time(NULL) - dev.since) / 60); break;
    case 0x20: put32(o, dev.nparts); break;
    case 0x17: o[0] = 16; break;
    case 0x0c: put16(o, live_parts()); break;
    case 0x0d: {
        int index = arg[0] | arg[1] << 8;
        for (int p = 0; p < dev.nparts; p++)
            if (!dev.parts[p].deleted && index-- == 0) { put32(o, dev.parts[p].id); put32(o + 4, dev.parts[p].time); }
        break;
    }
    case 0x0e:
        if ((pt = find_part(get32(arg)))) put16(o, pt->areas * 16);
        break;
    case 0x0f: {
        int start = arg[4] | arg[5] << 8;
        if ((pt = find_part(get32(arg))) && start < pt->areas * 16) {
            int n = pt->areas * 16 - start;
            memcpy(o, &pt->r[0][0] + start, n > 61 ? 61 : n);
        }
        break;
    }
    case 0x10:
        if ((pt = find_part(get32(arg)))) pt->deleted = 1;
        else o[0] = 1;
        break;
    case 0x13: for (int p = 0; p < dev.nparts; p++) dev.parts[p].deleted = 1; break;
    case 0x12: case 0x14: o[0] = 1; break;
    case 0x22: default_settings(); break;
    case 0x06: case 0x11: case 0x15: case 0x25: case 0x44: case 0x45: break;
    default: out[1] = 0;  /* not understood: no echo */
    }
}

/* ---------------------------------------------------------------- hid.dll, setupapi.dll, kernel32.dll */

#define HID_HANDLE 0x4D1E
#define SET_HANDLE 0x5E7

static void device_path(char *path, size_t size)
{
    snprintf(path, size, "\\\\?\\hid#vid_0680&pid_%04x#winstub#{4d1e55b2-f16f-11cf-88cb-001111000030}", dev.pid);
}

EXPORT void HidD_GetHidGuid(uint8_t *guid)
{
    static const uint8_t hid[16] = { 0xB2, 0x55, 0x1E, 0x4D, 0x6F, 0xF1, 0xCF, 0x11,
                                     0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 };
    memcpy(guid, hid, 16);
}

EXPORT void *SetupDiGetClassDevs(void *guid, uint32_t enumerator, void *hwnd, int flags)
{
    choose_instrument();
    return (void *)SET_HANDLE;
}

EXPORT int SetupDiEnumDeviceInterfaces(void *set, void *info, void *guid, uint32_t index, int32_t *data)
{
    if (dev.kind == KIND_NONE || index > 0) { last_error = errno = 259; return 0; }
    return 1;
}

EXPORT int SetupDiGetDeviceInterfaceDetail(void *set, void *data, uint8_t *detail, int size, int *required, void *info)
{
    char path[128];
    device_path(path, sizeof path);
    int need = 4 + (int)strlen(path) + 1;
    if (required) *required = need;
    if (!detail || size < need) { last_error = errno = 122; return 0; }
    memcpy(detail + 4, path, need - 4);
    return 1;
}

EXPORT void *SetupDiDestroyDeviceInfoList(void *set) { return (void *)1; }

EXPORT uint32_t GetLastError(void) { return last_error; }

EXPORT intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, uint32_t security,
                           uint32_t disposition, uint32_t flags, uint32_t templ)
{
    char path[128];
    device_path(path, sizeof path);
    if (dev.kind != KIND_NONE && name && !strcmp(name, path)) {
        dev.open = 1;
        dev.has_reply = 0;
        return HID_HANDLE;
    }
    last_error = errno = 2;
    return -1;
}

EXPORT int WriteFile(intptr_t h, const uint8_t *buf, uint32_t n, uint32_t *written, void *overlapped)
{
    if (h != HID_HANDLE || !dev.open || n < 2) return 0;
    uint8_t in[64] = { 0 };
    memcpy(in, buf, n > 64 ? 64 : n);
    memset(dev.reply, 0, sizeof dev.reply);
    dev.reply[1] = in[1];
    if (dev.kind == KIND_BY2012) by2012_command(in, dev.reply);
    else series_command(in, dev.reply);
    dev.has_reply = 1;
    if (written) *written = n;
    return 1;
}

EXPORT int ReadFile(intptr_t h, uint8_t *buf, uint32_t n, uint32_t *read, void *overlapped)
{
    if (h != HID_HANDLE || !dev.open || !dev.has_reply) return 0;
    uint32_t len = n < sizeof dev.reply ? n : sizeof dev.reply;
    memcpy(buf, dev.reply, len);
    dev.has_reply = 0;
    if (read) *read = len;
    return 1;
}

EXPORT int CloseHandle(int h)
{
    if (h != HID_HANDLE) return 0;
    dev.open = 0;
    return 1;
}

/* ---------------------------------------------------------------- AdbInterface.dll */

static const char *sdcard(void)
{
    const char *dir = getenv("WINSTUB_ADB_DIR");
    return dir && *dir ? dir : NULL;
}

/* /mnt/sdcard/... on the instrument -> WINSTUB_ADB_DIR/... here */
static int remote_path(const char *remote, char *path, size_t size)
{
    static const char root[] = "/mnt/sdcard";
    if (!sdcard() || strncmp(remote, root, sizeof root - 1)) return 0;
    snprintf(path, size, "%s%s", sdcard(), remote + sizeof root - 1);
    return 1;
}

/* A program path (c:\dir\file) as the file system here sees it. */
static void local_path(const char *local, char *path, size_t size)
{
    if (local[0] && local[1] == ':') local += 2;
    snprintf(path, size, "%s", local);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
}

/* Writes text when a buffer is given; returns the size a buffer needs. */
static int give_text(const char *text, char *buf)
{
    if (buf) strcpy(buf, text);
    return (int)strlen(text) + 1;
}

EXPORT int AdbStartServer(void) { return 1; }
EXPORT int AdbKillServer(void) { return 1; }
EXPORT int AdbQueryServerState(void) { return 1; }
EXPORT int AdbIsPortOccupied(void) { return 0; }
EXPORT int AdbKillProcessOccupyPort(void) { return 1; }

EXPORT int AdbListDevices(char *list)
{
    return give_text(sdcard() ? "winstub\tdevice\n" : "", list);
}

/* Entries "name**modified::", name being the file name followed by its line end, as a listing
   on the instrument gives them. */
EXPORT int AdbListFile(const char *remote, char *list)
{
    char path[1024], file[1280], when[32];
    if (!remote_path(remote, path, sizeof path)) return 0;
    DIR *dir = opendir(path);
    if (!dir) return 0;
    size_t cap = 256, len = 0;
    char *text = malloc(cap);
    text[0] = 0;
    struct dirent *e;
    struct stat st;
    while ((e = readdir(dir))) {
        snprintf(file, sizeof file, "%s/%s", path, e->d_name);
        if (stat(file, &st) || !S_ISREG(st.st_mode)) continue;
        strftime(when, sizeof when, "%Y-%m-%d %H:%M:%S", localtime(&st.st_mtime));
        size_t need = strlen(e->d_name) + strlen(when) + 8;
        if (len + need >= cap) text = realloc(text, cap = 2 * (len + need));
        len += sprintf(text + len, "%s\r\n**%s::", e->d_name, when);
    }
    closedir(dir);
    int n = give_text(text, list);
    free(text);
    return n;
}

EXPORT int AdbPullFile(const char *remote, const char *local)
{
    char from[1024], to[1024], chunk[8192];
    size_t n;
    if (!remote_path(remote, from, sizeof from)) return 0;
    local_path(local, to, sizeof to);
    FILE *in = fopen(from, "rb");
    if (!in) return 0;
    FILE *out = fopen(to, "wb");
    if (!out) { fclose(in); return 0; }
    while ((n = fread(chunk, 1, sizeof chunk, in)) > 0) fwrite(chunk, 1, n, out);
    fclose(in);
    fclose(out);
    return 1;
}

EXPORT int AdbDeleteFile(const char *remote)
{
    char path[1024];
    return remote_path(remote, path, sizeof path) && unlink(path) == 0;
}

/* ---------------------------------------------------------------- netapi32.dll */

/* The computer's shares: name and folder, in UTF-16 as the wide calls pass them. */
#define MAXSHARES 16
static struct { uint16_t name[81], path[260]; } shares[MAXSHARES];
static int nshares;

typedef struct {
    const uint16_t *netname;
    uint32_t type;
    const uint16_t *remark;
    uint32_t permissions, max_uses, current_uses;
    const uint16_t *path, *passwd;
} share_info_2;

static void copy16(uint16_t *to, const uint16_t *from, int max)
{
    int i = 0;
    for (; from[i] && i < max - 1; i++) to[i] = from[i];
    to[i] = 0;
}

static int find_share(const uint16_t *name)
{
    for (int s = 0; s < nshares; s++) {
        int i = 0;
        while (name[i] && name[i] == shares[s].name[i]) i++;
        if (name[i] == shares[s].name[i]) return s;
    }
    return -1;
}

EXPORT uint32_t NetShareAdd(const uint16_t *server, uint32_t level, const share_info_2 *info, uint32_t *parm_err)
{
    if (level != 2) return 124;                          /* ERROR_INVALID_LEVEL */
    if (!info->netname || !info->path) return 87;        /* ERROR_INVALID_PARAMETER */
    if (find_share(info->netname) >= 0) return 2118;     /* NERR_DuplicateShare */
    if (nshares == MAXSHARES) return 8;                  /* ERROR_NOT_ENOUGH_MEMORY */
    copy16(shares[nshares].name, info->netname, 81);
    copy16(shares[nshares].path, info->path, 260);
    nshares++;
    return 0;
}

EXPORT uint32_t NetShareDel(const uint16_t *server, const uint16_t *name, uint32_t reserved)
{
    int s = find_share(name);
    if (s < 0) return 2310;                              /* NERR_NetNameNotFound */
    shares[s] = shares[--nshares];
    return 0;
}

/* Level 0 (SHARE_INFO_0): one buffer holding the name pointer and the name. */
EXPORT uint32_t NetShareGetInfo(const uint16_t *server, const uint16_t *name, uint32_t level, void **buf)
{
    int s = find_share(name);
    if (s < 0) return 2310;
    if (level != 0) return 124;
    uint16_t **info = malloc(sizeof *info + sizeof shares[s].name);
    info[0] = (uint16_t *)(info + 1);
    memcpy(info[0], shares[s].name, sizeof shares[s].name);
    *buf = info;
    return 0;
}

EXPORT uint32_t NetApiBufferFree(void *buf) { free(buf); return 0; }
