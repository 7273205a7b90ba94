/* Stand-in for the Windows calls Mono cannot answer: user32.dll (raw input, key names, display
 * modes, window moves, mouse_event/GetCursorPos, SendMessage), avicap32.dll (capture window) and
 * FreePIE's freepie_io.dll. Built with gcc into libwin32stand.so and mapped by <dllmap> in
 * App.config. No device is present: no raw-input devices, no capture driver. Displays are the X
 * screens (through libX11/libXinerama when they load, else one 1920x1080 screen) named
 * "Display N" as Mono's Screen.AllScreens names them, each offering 60, 90 and 120 Hz. FreePIE's
 * 6DOF slots live in <TMPDIR or /tmp>/freepie_io_6dof.txt, one line "yaw pitch roll x y z" each. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <locale.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* ---- displays ---- */

typedef struct {
    char dmDeviceName[32];
    uint16_t dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    uint32_t dmFields;
    int32_t dmPositionX, dmPositionY;
    uint32_t dmDisplayOrientation, dmDisplayFixedOutput;
    int16_t dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    uint16_t dmLogPixels;
    uint32_t dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
    uint32_t dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2;
    uint32_t dmPanningWidth, dmPanningHeight;
} DEVMODEA;
_Static_assert(offsetof(DEVMODEA, dmFormName) == 70 && offsetof(DEVMODEA, dmDisplayFrequency) == 120
               && sizeof(DEVMODEA) == 156, "DEVMODEA layout");

typedef struct {
    uint32_t cb;
    char DeviceName[32];
    char DeviceString[128];
    uint32_t StateFlags;
    char DeviceID[128];
    char DeviceKey[128];
} DISPLAY_DEVICEA;

#define DM_POSITION 0x20
#define DM_BITSPERPEL 0x40000
#define DM_PELSWIDTH 0x80000
#define DM_PELSHEIGHT 0x100000
#define DM_DISPLAYFREQUENCY 0x400000
#define CDS_TEST 0x2
#define CDS_SET_PRIMARY 0x10
#define MAX_DISPLAYS 8

static const uint32_t rates[] = { 60, 90, 120 };
static struct { int x, y, width, height, frequency; } displays[MAX_DISPLAYS];
static int displayCount = 0, primary = 0;

typedef struct { int screen_number; short x_org, y_org, width, height; } XineramaScreenInfo;

static void load_displays(void)
{
    if (displayCount > 0)
        return;
    void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
    void *(*openDisplay)(const char *) = x11 ? (void *(*)(const char *)) dlsym(x11, "XOpenDisplay") : NULL;
    void *dpy = openDisplay && getenv("DISPLAY") ? openDisplay(NULL) : NULL;
    if (dpy) {
        void *xin = dlopen("libXinerama.so.1", RTLD_LAZY);
        XineramaScreenInfo *(*query)(void *, int *) = xin ? (XineramaScreenInfo *(*)(void *, int *)) dlsym(xin, "XineramaQueryScreens") : NULL;
        int n = 0;
        XineramaScreenInfo *info = query ? query(dpy, &n) : NULL;
        for (int i = 0; info && i < n && i < MAX_DISPLAYS; i++, displayCount++) {
            displays[i].x = info[i].x_org; displays[i].y = info[i].y_org;
            displays[i].width = info[i].width; displays[i].height = info[i].height;
        }
        if (displayCount == 0) {
            int (*defaultScreen)(void *) = (int (*)(void *)) dlsym(x11, "XDefaultScreen");
            int (*width)(void *, int) = (int (*)(void *, int)) dlsym(x11, "XDisplayWidth");
            int (*height)(void *, int) = (int (*)(void *, int)) dlsym(x11, "XDisplayHeight");
            int s = defaultScreen(dpy);
            displays[0].width = width(dpy, s);
            displays[0].height = height(dpy, s);
            displayCount = 1;
        }
        ((int (*)(void *)) dlsym(x11, "XCloseDisplay"))(dpy);
    }
    if (displayCount == 0) {
        displays[0].width = 1920;
        displays[0].height = 1080;
        displayCount = 1;
    }
    for (int i = 0; i < displayCount; i++)
        displays[i].frequency = 60;
}

/* NULL or "" is the primary display; otherwise "Display N" as Mono names the screens. */
static int find_display(const char *name)
{
    load_displays();
    if (name == NULL || name[0] == 0)
        return primary;
    int n;
    char end;
    if (sscanf(name, "Display %d%c", &n, &end) == 1 && n >= 0 && n < displayCount)
        return n;
    return -1;
}

/* Only fields below offset 124 are written, so the older 124-byte DEVMODE is safe too. */
static void fill_mode(DEVMODEA *dm, int d, uint32_t frequency, int x, int y)
{
    snprintf(dm->dmDeviceName, sizeof dm->dmDeviceName, "Display %d", d);
    dm->dmSpecVersion = 0x0401;
    dm->dmFields = DM_POSITION | DM_BITSPERPEL | DM_PELSWIDTH | DM_PELSHEIGHT | DM_DISPLAYFREQUENCY;
    dm->dmPositionX = x;
    dm->dmPositionY = y;
    dm->dmDisplayOrientation = 0;
    dm->dmDisplayFixedOutput = 0;
    dm->dmBitsPerPel = 32;
    dm->dmPelsWidth = displays[d].width;
    dm->dmPelsHeight = displays[d].height;
    dm->dmDisplayFlags = 0;
    dm->dmDisplayFrequency = frequency;
}

int EnumDisplaySettings(const char *name, int mode, DEVMODEA *dm)
{
    int d = find_display(name);
    if (d < 0 || dm == NULL)
        return 0;
    if (mode == -1 || mode == -2) /* ENUM_CURRENT_SETTINGS, ENUM_REGISTRY_SETTINGS */
        fill_mode(dm, d, displays[d].frequency, displays[d].x, displays[d].y);
    else if (mode >= 0 && mode < 3)
        fill_mode(dm, d, rates[mode], 0, 0);
    else
        return 0;
    return 1;
}

int ChangeDisplaySettingsEx(const char *name, DEVMODEA *dm, void *hwnd, uint32_t flags, void *lParam)
{
    if (dm == NULL) /* applies what earlier calls staged; they took effect at once */
        return 0;
    int d = find_display(name);
    if (d < 0)
        return -5; /* DISP_CHANGE_BADPARAM */
    if ((dm->dmFields & DM_PELSWIDTH && dm->dmPelsWidth != (uint32_t) displays[d].width)
        || (dm->dmFields & DM_PELSHEIGHT && dm->dmPelsHeight != (uint32_t) displays[d].height))
        return -2; /* DISP_CHANGE_BADMODE */
    if (dm->dmFields & DM_DISPLAYFREQUENCY && dm->dmDisplayFrequency > 1
        && dm->dmDisplayFrequency != 60 && dm->dmDisplayFrequency != 90 && dm->dmDisplayFrequency != 120)
        return -2;
    if (flags & CDS_TEST)
        return 0;
    if (dm->dmFields & DM_DISPLAYFREQUENCY && dm->dmDisplayFrequency > 1)
        displays[d].frequency = dm->dmDisplayFrequency;
    if (dm->dmFields & DM_POSITION) {
        displays[d].x = dm->dmPositionX;
        displays[d].y = dm->dmPositionY;
    }
    if (flags & CDS_SET_PRIMARY)
        primary = d;
    return 0; /* DISP_CHANGE_SUCCESSFUL */
}

/* With no device name: the displays (adapters). With one: its single monitor. */
int EnumDisplayDevices(const char *device, uint32_t index, DISPLAY_DEVICEA *dd, uint32_t flags)
{
    load_displays();
    if (dd == NULL)
        return 0;
    if (device == NULL) {
        if (index >= (uint32_t) displayCount)
            return 0;
        memset(dd->DeviceName, 0, sizeof *dd - offsetof(DISPLAY_DEVICEA, DeviceName));
        snprintf(dd->DeviceName, sizeof dd->DeviceName, "Display %u", index);
        strcpy(dd->DeviceString, "X screen");
        dd->StateFlags = 0x1 | ((int) index == primary ? 0x4 : 0); /* ATTACHED_TO_DESKTOP, PRIMARY_DEVICE */
        return 1;
    }
    int d = find_display(device);
    if (d < 0 || index != 0)
        return 0;
    memset(dd->DeviceName, 0, sizeof *dd - offsetof(DISPLAY_DEVICEA, DeviceName));
    snprintf(dd->DeviceName, sizeof dd->DeviceName, "Display %d\\Monitor0", d);
    strcpy(dd->DeviceString, "Generic Monitor");
    dd->StateFlags = 0x3; /* DISPLAY_DEVICE_ACTIVE | DISPLAY_DEVICE_ATTACHED */
    return 1;
}

/* ---- windows, keys ---- */

int MoveWindow(void *hwnd, int x, int y, int width, int height, int repaint)
{
    return hwnd != NULL;
}

/* A virtual cursor: mouse_event moves it (relative, or MOUSEEVENTF_ABSOLUTE), GetCursorPos reads it. */
static struct { int32_t x, y; } cursor;

void mouse_event(uint32_t flags, int32_t dx, int32_t dy, uint32_t data, uintptr_t extraInfo)
{
    if (!(flags & 0x0001)) /* MOUSEEVENTF_MOVE; buttons and wheel are ignored */
        return;
    if (flags & 0x8000) {
        cursor.x = dx;
        cursor.y = dy;
    } else {
        cursor.x += dx;
        cursor.y += dy;
    }
}

int GetCursorPos(void *point)
{
    if (point == NULL)
        return 0;
    memcpy(point, &cursor, sizeof cursor);
    return 1;
}

/* Type 2 (MAPVK_VK_TO_CHAR) as the US layout answers it; 0 for keys without a character. */
uint32_t MapVirtualKey(uint32_t code, uint32_t type)
{
    static const struct { uint32_t vk; char c; } keys[] = {
        { 0x08, '\b' }, { 0x09, '\t' }, { 0x0D, '\r' }, { 0x1B, 0x1B }, { 0x20, ' ' },
        { 0x6A, '*' }, { 0x6B, '+' }, { 0x6D, '-' }, { 0x6E, '.' }, { 0x6F, '/' },
        { 0xBA, ';' }, { 0xBB, '=' }, { 0xBC, ',' }, { 0xBD, '-' }, { 0xBE, '.' }, { 0xBF, '/' },
        { 0xC0, '`' }, { 0xDB, '[' }, { 0xDC, '\\' }, { 0xDD, ']' }, { 0xDE, '\'' }, { 0xE2, '\\' },
    };
    if (type != 2)
        return 0;
    if ((code >= '0' && code <= '9') || (code >= 'A' && code <= 'Z'))
        return code;
    if (code >= 0x60 && code <= 0x69) /* VK_NUMPAD0..9 */
        return '0' + code - 0x60;
    for (size_t i = 0; i < sizeof keys / sizeof keys[0]; i++)
        if (keys[i].vk == code)
            return (unsigned char) keys[i].c;
    return 0;
}

/* No capture driver: the window handle is a token, every capture message answers FALSE and
 * destroying the window (user32's DestroyWindow) succeeds. */
void *capCreateCaptureWindowA(const char *name, uint32_t style, int x, int y, int width, int height,
                              void *parent, int id)
{
    return (void *) 1;
}

intptr_t SendMessage(void *hwnd, uint32_t msg, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}

int DestroyWindow(void *hwnd)
{
    return hwnd != NULL;
}

/* ---- raw input ---- */

typedef struct { uint16_t usUsagePage, usUsage; uint32_t dwFlags; void *hwndTarget; } RAWINPUTDEVICE;
typedef struct { uint32_t dwType, dwSize; void *hDevice; uintptr_t wParam; } RAWINPUTHEADER;
#define RIDEV_REMOVE 0x1
#define RID_INPUT 0x10000003
#define RID_HEADER 0x10000005

/* Accepted; removal (RIDEV_REMOVE) needs hwndTarget NULL as on Windows. */
int RegisterRawInputDevices(const RAWINPUTDEVICE *devices, uint32_t count, uint32_t size)
{
    if (devices == NULL || size != sizeof(RAWINPUTDEVICE))
        return 0;
    for (uint32_t i = 0; i < count; i++)
        if (devices[i].dwFlags & RIDEV_REMOVE && devices[i].hwndTarget != NULL)
            return 0;
    return 1;
}

/* No raw-input devices are attached. */
uint32_t GetRawInputDeviceList(void *list, uint32_t *count, uint32_t size)
{
    if (count == NULL)
        return (uint32_t) -1;
    if (list == NULL)
        *count = 0;
    return 0;
}

uint32_t GetRawInputDeviceInfo(void *device, uint32_t command, void *data, uint32_t *size)
{
    return (uint32_t) -1; /* no device handle is valid */
}

/* Mono never sends WM_INPUT: the HRAWINPUT handle is taken as the address of a RAWINPUT block
 * (header.dwSize bytes long) built by the caller, and answered as Windows answers it. */
uint32_t GetRawInputData(void *input, uint32_t command, void *data, uint32_t *size, uint32_t headerSize)
{
    if (input == NULL || size == NULL)
        return (uint32_t) -1;
    uint32_t need;
    if (command == RID_INPUT)
        need = ((RAWINPUTHEADER *) input)->dwSize;
    else if (command == RID_HEADER)
        need = sizeof(RAWINPUTHEADER);
    else
        return (uint32_t) -1;
    if (data == NULL) {
        *size = need;
        return 0;
    }
    if (*size < need)
        return (uint32_t) -1;
    memcpy(data, input, need);
    return need;
}

/* ---- FreePIE 6DOF slots ---- */

typedef struct { float yaw, pitch, roll, x, y, z; } freepie_io_6dof_data;
#define SLOTS 4

static void slots_path(char *path, size_t size, const char *suffix)
{
    const char *dir = getenv("TMPDIR");
    snprintf(path, size, "%s/freepie_io_6dof.txt%s", dir && dir[0] ? dir : "/tmp", suffix);
}

/* The file always uses '.' decimals, whatever locale the process runs in. */
static locale_t c_numbers(void)
{
    static locale_t c = 0;
    if (c == 0)
        c = newlocale(LC_NUMERIC_MASK, "C", 0);
    return c;
}

static void read_slots(freepie_io_6dof_data *slots)
{
    char path[4096];
    slots_path(path, sizeof path, "");
    memset(slots, 0, sizeof(freepie_io_6dof_data) * SLOTS);
    FILE *f = fopen(path, "r");
    if (f == NULL)
        return;
    locale_t old = uselocale(c_numbers());
    for (int i = 0; i < SLOTS; i++) {
        freepie_io_6dof_data *s = &slots[i];
        if (fscanf(f, "%f %f %f %f %f %f", &s->yaw, &s->pitch, &s->roll, &s->x, &s->y, &s->z) != 6)
            break;
    }
    uselocale(old);
    fclose(f);
}

int freepie_io_6dof_slots(void)
{
    return SLOTS;
}

int freepie_io_6dof_read(int index, int length, freepie_io_6dof_data *data)
{
    freepie_io_6dof_data slots[SLOTS];
    if (index < 0 || length < 0 || index + length > SLOTS || data == NULL)
        return -1;
    read_slots(slots);
    memcpy(data, &slots[index], sizeof(freepie_io_6dof_data) * length);
    return 0;
}

/* Rewrites the whole file through a rename, so a reader never sees half a file. */
int freepie_io_6dof_write(int index, int length, const freepie_io_6dof_data *data)
{
    freepie_io_6dof_data slots[SLOTS];
    char path[4096], temp[4096], suffix[32];
    if (index < 0 || length < 0 || index + length > SLOTS || data == NULL)
        return -1;
    read_slots(slots);
    memcpy(&slots[index], data, sizeof(freepie_io_6dof_data) * length);
    snprintf(suffix, sizeof suffix, ".%d", (int) getpid());
    slots_path(path, sizeof path, "");
    slots_path(temp, sizeof temp, suffix);
    FILE *f = fopen(temp, "w");
    if (f == NULL)
        return -1;
    locale_t old = uselocale(c_numbers());
    for (int i = 0; i < SLOTS; i++)
        fprintf(f, "%.9g %.9g %.9g %.9g %.9g %.9g\n", slots[i].yaw, slots[i].pitch, slots[i].roll, slots[i].x, slots[i].y, slots[i].z);
    uselocale(old);
    fclose(f);
    return rename(temp, path) == 0 ? 0 : -1;
}
