/*
 * winhost.c: the stand-in for Windows, MFC, GDI+, IMM and the C runtime that Module1 calls.
 * It is none of those: it is a plain replacement written from the module's calls, so that the
 * program runs on Linux under Mono. It holds each function the module calls and nothing else,
 * each doing that call's work plainly. What a user would see (a window created, shown, hidden,
 * painted or destroyed, a dialog, an image drawn, a message box, the IME, the caret) is printed
 * as one screen line.
 *
 * Settings (environment variables):
 *   WINHOST_RESOURCES  the folder of the resources, a file each: <type>/<id>, such as PNG/201
 *   WINHOST_DPI        the screen's dots per inch, 96 when not set
 *   WINHOST_SCREEN     a file that the screen lines are appended to instead of standard output
 *
 * Memory: the module keeps addresses in 32-bit int slots, so new, GlobalAlloc and every object
 * the stand-in hands out come from one arena mapped below 2 GiB; new hands out zeroed memory.
 * Handles (HWND, HDC, HIMC, GDI+ tokens) are small integers.
 *
 * Layouts, in 32-bit slots:
 *   any object: slot 0 its vtable. A window object (CWnd): slot 8 its HWND. The application:
 *   slot 7 its main window. A document: slot 18 its modified flag. A dialog: slot 29 its template
 *   id; a form view: slot 30. A CDC: slot 1 its HDC. The module state: slot 1 the application.
 *   CCommandLineInfo (11 slots): slot 1 show the splash, slot 5 the shell command (0 new file,
 *   1 open file), slot 6 the file name (a copy in the arena). CREATESTRUCT: Windows' 12 slots,
 *   slot 8 the style, slot 11 the extended style.
 * The program's tables, in the arena, of native pointers (8 bytes each):
 *   vtable: 0 GetMessageMap, 1 InitInstance, 2 ExitInstance, 3 OnNewDocument,
 *   4 PreCreateWindow, 5 DoDataExchange. A null entry means the base class's behaviour.
 *   runtime class: 0 CreateObject.
 *   AFX_MSGMAP: its entries in a row, ended by one whose handler is null. An entry is 32 bytes:
 *   message, code, first id, last id, signature, a pad (uint32 each), then the handler.
 *   A message that no entry takes gets the base class's behaviour.
 * Handler signatures: 1 void(this) for WM_COMMAND, 2 int(this, CREATESTRUCT*) for WM_CREATE,
 *   3 int(this, uint wParam, int lParam), 4 void(this, uint flags, POINT by value),
 *   5 void(this, CWnd*), 6 void(this, uint type, int cx, int cy). The stand-in calls 1 and 2.
 *
 * The start: _wWinMainCRTStartup is MFC's WinMain. It takes the application from the module
 * state, calls its InitInstance, runs the message loop, then its ExitInstance, and returns that.
 * The loop reads standard input: each line a command id, sent as WM_COMMAND to the main window
 * and routed like a menu choice (frame, view, document, application); the end of input closes
 * the main window. The first argument after the program's .exe names a document to open.
 * A modal dialog is shown and closed at once, as a user pressing OK.
 */
#define _GNU_SOURCE
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

typedef int32_t slot;
typedef uint16_t wchar;
typedef struct { int32_t left, top, right, bottom; } rect32;
typedef struct { int32_t x, y; } point32;

#define PTR(value) ((void*)(uintptr_t)(uint32_t)(value))
#define SLOT(pointer) ((slot)(uintptr_t)(pointer))
#define SLOTS(object) ((slot*)(object))

enum { WM_CREATE = 1, WM_COMMAND = 0x111, EM_SETSEL = 0xB1, EM_SETRECT = 0xB3, EM_SCROLLCARET = 0xB7 };
enum { ID_APP_EXIT = 57665, SW_HIDE = 0, FILE_NEW = 0, FILE_OPEN = 1 };
enum { WS_POPUP = 0x80000000u, WS_CHILD = 0x40000000u, WS_VISIBLE = 0x10000000u, WS_DISABLED = 0x08000000u,
       WS_BORDER = 0x00800000u, WS_CAPTION = 0x00C00000u, WS_OVERLAPPEDWINDOW = 0x00CF0000u,
       FWS_ADDTOTITLE = 0x00008000u, WS_EX_CLIENTEDGE = 0x200u };
enum { VT_GETMESSAGEMAP, VT_INITINSTANCE, VT_EXITINSTANCE, VT_ONNEWDOCUMENT, VT_PRECREATEWINDOW, VT_DODATAEXCHANGE };
enum { SIG_V_V = 1, SIG_I_P = 2 };

/* ---- memory ---- */

typedef struct block { uint32_t capacity, size; struct block* next_free; } block;

#define ARENA_SIZE (256u << 20)
static char* arena;
static size_t arena_used;
static block* free_blocks;

static void* arena_alloc(size_t size)
{
    for (uintptr_t at = 0x10000000; !arena && at < 0x70000000; at += 0x10000000) {
        void* mapped = mmap((void*)at, ARENA_SIZE, PROT_READ | PROT_WRITE,
                            MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
        if (mapped == (void*)at)
            arena = mapped;
        else if (mapped != MAP_FAILED)
            munmap(mapped, ARENA_SIZE);
    }
    size_t capacity = (size + 15) & ~(size_t)15;
    block* found = NULL;
    for (block** link = &free_blocks; *link; link = &(*link)->next_free)
        if ((*link)->capacity >= capacity) {
            found = *link;
            *link = found->next_free;
            break;
        }
    if (!found) {
        if (!arena || arena_used + sizeof(block) + capacity > ARENA_SIZE)
            return NULL;
        found = (block*)(arena + arena_used);
        arena_used += sizeof(block) + capacity;
        found->capacity = (uint32_t)capacity;
    }
    found->size = (uint32_t)size;
    memset(found + 1, 0, found->capacity);
    return found + 1;
}

void* new(uint32_t size) { return arena_alloc(size); }

void delete(void* memory)
{
    if (memory) {
        block* freed = (block*)memory - 1;
        freed->next_free = free_blocks;
        free_blocks = freed;
    }
}

/* EncodePointer and DecodePointer: the pointer mixed with a secret of the process. */
static const uintptr_t pointer_secret = (uintptr_t)0x5DEECE66DULL;
void* EncodePointer(void* pointer) { return (void*)((uintptr_t)pointer ^ pointer_secret); }
void* DecodePointer(void* pointer) { return (void*)((uintptr_t)pointer ^ pointer_secret); }

/* ---- the screen ---- */

static void screen(const char* format, ...)
{
    static FILE* out;
    if (!out) {
        const char* path = getenv("WINHOST_SCREEN");
        out = path ? fopen(path, "a") : NULL;
        if (!out)
            out = stdout;
    }
    va_list arguments;
    va_start(arguments, format);
    vfprintf(out, format, arguments);
    va_end(arguments);
    fputc('\n', out);
    fflush(out);
}

/* ---- windows ---- */

typedef struct {
    int used;
    void* object;
    char name[48];
    uint32_t style;
    uintptr_t parent;
    rect32 rect;
} window;

#define MAX_WINDOWS 256
#define HWND_BASE 0x100
static window windows[MAX_WINDOWS];

static window* window_of(uintptr_t hwnd)
{
    uintptr_t index = hwnd - HWND_BASE;
    return hwnd >= HWND_BASE && index < MAX_WINDOWS && windows[index].used ? &windows[index] : NULL;
}

static uintptr_t hwnd_of(void* object) { return object ? (uint32_t)SLOTS(object)[8] : 0; }

static uintptr_t create_window(void* object, const char* name, uint32_t style, rect32 rect, uintptr_t parent)
{
    for (int index = 0; index < MAX_WINDOWS; index++)
        if (!windows[index].used) {
            window* created = &windows[index];
            *created = (window){ 1, object, "", style, parent, rect };
            snprintf(created->name, sizeof created->name, "%s", name);
            if (object)
                SLOTS(object)[8] = HWND_BASE + index;
            screen("window created: %s style 0x%08X", name, style);
            return HWND_BASE + index;
        }
    return 0;
}

static void destroy_window(uintptr_t hwnd)
{
    window* destroyed = window_of(hwnd);
    if (!destroyed)
        return;
    for (int index = 0; index < MAX_WINDOWS; index++)
        if (windows[index].used && windows[index].parent == hwnd)
            destroy_window(HWND_BASE + index);
    screen("window destroyed: %s", destroyed->name);
    if (destroyed->object)
        SLOTS(destroyed->object)[8] = 0;
    destroyed->used = 0;
}

int IsWindow(uintptr_t hwnd) { return window_of(hwnd) != NULL; }

int GetClientRect(uintptr_t hwnd, rect32* rect)
{
    window* found = window_of(hwnd);
    if (!found)
        return 0;
    *rect = (rect32){ 0, 0, found->rect.right - found->rect.left, found->rect.bottom - found->rect.top };
    return 1;
}

int WndShowWindow(void* wnd, int command)
{
    window* shown = window_of(hwnd_of(wnd));
    if (!shown)
        return 0;
    int was_visible = (shown->style & WS_VISIBLE) != 0;
    shown->style = command == SW_HIDE ? shown->style & ~WS_VISIBLE : shown->style | WS_VISIBLE;
    screen("window %s: %s", command == SW_HIDE ? "hidden" : "shown", shown->name);
    return was_visible;
}

int UpdateWindow(uintptr_t hwnd)
{
    window* painted = window_of(hwnd);
    if (painted && (painted->style & WS_VISIBLE))
        screen("window painted: %s", painted->name);
    return painted != NULL;
}

int InvalidateRect(uintptr_t hwnd, const rect32* rect, int erase)
{
    window* invalid = window_of(hwnd);
    if (invalid)
        screen("window to repaint: %s", invalid->name);
    return invalid != NULL;
}

int EnableWindow(uintptr_t hwnd, int enable)
{
    window* changed = window_of(hwnd);
    if (!changed)
        return 0;
    int was_disabled = (changed->style & WS_DISABLED) != 0;
    changed->style = enable ? changed->style & ~WS_DISABLED : changed->style | WS_DISABLED;
    screen("window %s: %s", enable ? "enabled" : "disabled", changed->name);
    return was_disabled;
}

int WndIsWindowEnabled(void* wnd)
{
    window* found = window_of(hwnd_of(wnd));
    return found && !(found->style & WS_DISABLED);
}

/* CWnd::Default: the window's own handling of the message being handled. */
int WndDefault(void* wnd)
{
    window* found = window_of(hwnd_of(wnd));
    if (found)
        screen("default handling: %s", found->name);
    return 0;
}

void WndOnSetFocus(void* wnd, void* old_wnd) { WndDefault(wnd); }

int EditCreate(void* edit, uint32_t style, const rect32* rect, void* parent, uint32_t id)
{
    char name[32];
    snprintf(name, sizeof name, "edit %u", id);
    return create_window(edit, name, style, *rect, hwnd_of(parent)) != 0;
}

/* The edit controls' messages that the module sends, and the messages it posts. */
int SendMessageW(uintptr_t hwnd, uint32_t message, uint32_t wparam, int32_t lparam)
{
    window* target = window_of(hwnd);
    if (!target)
        return 0;
    if (message == EM_SETSEL)
        screen("selection %u to %d: %s", wparam, lparam, target->name);
    else if (message == EM_SCROLLCARET)
        screen("caret scrolled into view: %s", target->name);
    else if (message == EM_SETRECT) {
        const rect32* text = PTR(lparam);
        screen("text rectangle (%d,%d)-(%d,%d): %s", text->left, text->top, text->right, text->bottom, target->name);
    }
    return 0;
}

int PostMessageW(uintptr_t hwnd, uint32_t message, uint32_t wparam, int32_t lparam)
{
    window* target = window_of(hwnd);
    if (target)
        screen("message posted: 0x%04X 0x%X 0x%X to %s", message, wparam, lparam, target->name);
    return target != NULL;
}

/* ---- device contexts and text ---- */

#define HDC_SCREEN 0x10000

uintptr_t GetDC(uintptr_t hwnd) { return HDC_SCREEN + hwnd; }
int ReleaseDC(uintptr_t hwnd, uintptr_t hdc) { return hdc == HDC_SCREEN + hwnd; }

/* 88 and 90 are LOGPIXELSX and LOGPIXELSY. */
int GetDeviceCaps(uintptr_t hdc, int index)
{
    const char* dpi = getenv("WINHOST_DPI");
    return index == 88 || index == 90 ? (dpi ? atoi(dpi) : 96) : 0;
}

/* The font is 8 by 16 pixels a character. */
int GetTextExtentPoint32W(uintptr_t hdc, const wchar* text, int count, point32* size)
{
    *size = (point32){ 8 * count, 16 };
    return 1;
}

void* DcFromHandle(uintptr_t hdc)
{
    static slot* temporary;
    if (!temporary)
        temporary = arena_alloc(8);
    temporary[1] = (slot)hdc;
    return temporary;
}

/* ---- IMM ---- */

#define HIMC_BASE 0x20000

uintptr_t ImmGetContext(uintptr_t hwnd) { return window_of(hwnd) ? HIMC_BASE + hwnd : 0; }

int ImmSetOpenStatus(uintptr_t himc, int open)
{
    window* owner = window_of(himc - HIMC_BASE);
    if (owner)
        screen("IME %s: %s", open ? "opened" : "closed", owner->name);
    return owner != NULL;
}

int ImmReleaseContext(uintptr_t hwnd, uintptr_t himc) { return himc == HIMC_BASE + hwnd; }

/* ---- resources and global memory ---- */

typedef struct { char path[512]; void* data; } resource;

void* GetModuleHandleW(const wchar* name) { return (void*)0x400000; }

static const char* resource_name(const wchar* name, char* text, size_t size)
{
    if ((uintptr_t)name <= 0xFFFF)
        snprintf(text, size, "%u", (unsigned)(uintptr_t)name);
    else {
        size_t length = 0;
        for (; name[length] && length + 1 < size; length++)
            text[length] = (char)name[length];
        text[length] = 0;
    }
    return text;
}

void* FindResourceW(void* instance, const wchar* name, const wchar* type)
{
    const char* folder = getenv("WINHOST_RESOURCES");
    char name_text[64], type_text[64];
    resource* found = arena_alloc(sizeof(resource));
    if (!folder || !found)
        return NULL;
    snprintf(found->path, sizeof found->path, "%s/%s/%s", folder, resource_name(type, type_text, sizeof type_text),
             resource_name(name, name_text, sizeof name_text));
    FILE* file = fopen(found->path, "rb");
    if (!file) {
        delete(found);
        return NULL;
    }
    fclose(file);
    return found;
}

static size_t file_size(FILE* file)
{
    fseek(file, 0, SEEK_END);
    long size = ftell(file);
    fseek(file, 0, SEEK_SET);
    return size < 0 ? 0 : (size_t)size;
}

uint32_t SizeofResource(void* instance, resource* found)
{
    FILE* file = fopen(found->path, "rb");
    size_t size = file ? file_size(file) : 0;
    if (file)
        fclose(file);
    return (uint32_t)size;
}

void* LoadResource(void* instance, resource* found)
{
    FILE* file = found->data ? NULL : fopen(found->path, "rb");
    if (file) {
        size_t size = file_size(file);
        found->data = arena_alloc(size);
        if (found->data && fread(found->data, 1, size, file) != size) {
            delete(found->data);
            found->data = NULL;
        }
        fclose(file);
    }
    return found->data;
}

void* LockResource(void* loaded) { return loaded; }

/* An HGLOBAL is its memory; the arena block keeps its size. */
void* GlobalAlloc(uint32_t flags, uint32_t size) { return arena_alloc(size); }
void* GlobalLock(void* global) { return global; }
int GlobalUnlock(void* global) { return 0; }
void* GlobalFree(void* global) { delete(global); return NULL; }

/* A stream over global memory: a COM object of IUnknown's three methods. */
typedef struct { void** vtable; uint32_t references; void* global; int delete_on_release; } stream;

static int32_t stream_query_interface(stream* self, const void* iid, void** object);
static uint32_t stream_add_ref(stream* self) { return ++self->references; }
static uint32_t stream_release(stream* self)
{
    uint32_t references = --self->references;
    if (!references) {
        if (self->delete_on_release)
            GlobalFree(self->global);
        delete(self);
    }
    return references;
}
static void* stream_vtable[] = { (void*)stream_query_interface, (void*)stream_add_ref, (void*)stream_release };
static int32_t stream_query_interface(stream* self, const void* iid, void** object)
{
    *object = self;
    stream_add_ref(self);
    return 0;
}

int32_t CreateStreamOnHGlobal(void* global, int delete_on_release, stream** created)
{
    *created = arena_alloc(sizeof(stream));
    if (!*created)
        return (int32_t)0x8007000E;
    **created = (stream){ stream_vtable, 1, global, delete_on_release };
    return 0;
}

/* ---- GDI+ ---- */

enum { Ok = 0, InvalidParameter = 2, OutOfMemory = 3 };
typedef struct { uint32_t width, height; } bitmap;
typedef struct { uintptr_t hdc; } graphics;

int GdiplusStartup(uint32_t* token, const void* input, void* output)
{
    static uint32_t started;
    *token = 0x1000 + ++started;
    screen("GDI+ started: token %u", *token);
    return Ok;
}

void GdiplusShutdown(uint32_t token) { screen("GDI+ shut down: token %u", token); }

static uint32_t big_endian(const unsigned char* bytes)
{
    return (uint32_t)bytes[0] << 24 | (uint32_t)bytes[1] << 16 | (uint32_t)bytes[2] << 8 | bytes[3];
}

/* A PNG's pixel size is in its first chunk, IHDR, after the eight bytes of the signature. */
int GdipCreateBitmapFromStream(stream* source, bitmap** created)
{
    static const unsigned char signature[8] = { 0x89, 'P', 'N', 'G', '\r', '\n', 0x1A, '\n' };
    const unsigned char* bytes = source->global;
    if (((block*)source->global - 1)->size < 24 || memcmp(bytes, signature, 8) || memcmp(bytes + 12, "IHDR", 4))
        return InvalidParameter;
    *created = arena_alloc(sizeof(bitmap));
    if (!*created)
        return OutOfMemory;
    **created = (bitmap){ big_endian(bytes + 16), big_endian(bytes + 20) };
    return Ok;
}

int GdipCreateFromHDC(uintptr_t hdc, graphics** created)
{
    *created = arena_alloc(sizeof(graphics));
    if (!*created)
        return OutOfMemory;
    (*created)->hdc = hdc;
    return Ok;
}

int GdipDeleteGraphics(graphics* deleted) { delete(deleted); return Ok; }

int GdipDrawImageRect(graphics* target, bitmap* image, float x, float y, float width, float height)
{
    window* drawn = window_of(target->hdc - HDC_SCREEN);
    screen("image drawn: %ux%u pixels into (%g,%g) %gx%g on %s", image->width, image->height, x, y, width, height,
           drawn ? drawn->name : "the screen");
    return Ok;
}

/* ---- MFC: the application ---- */

static slot* module_state;
static char application_title[64];
static int argument_count;
static char** arguments;
static int quit_code;

void* AfxGetModuleState(void)
{
    if (!module_state)
        module_state = arena_alloc(8);
    return module_state;
}

void* AfxGetThread(void) { return PTR(SLOTS(AfxGetModuleState())[1]); }

void* WinAppExConstruct(void* app, int resource_smart_update)
{
    SLOTS(AfxGetModuleState())[1] = SLOT(app);
    return app;
}

void WinAppExDestroy(void* app)
{
    screen("application object destroyed");
    if (SLOTS(AfxGetModuleState())[1] == SLOT(app))
        module_state[1] = 0;
}

int WinAppInitInstance(void* app) { return 1; }
int WinAppExExitInstance(void* app) { return quit_code; }
int InitCommonControlsEx(const void* init) { return 1; }
void AfxEnableControlContainer(void* manager) {}
void SetRegistryKey(void* app, const wchar* key) {}
void LoadStdProfileSettings(void* app, uint32_t recent_files) {}
int InitContextMenuManager(void* app) { return 1; }
int InitKeyboardManager(void* app) { return 1; }
int InitTooltipManager(void* app) { return 1; }
void SetTooltipParams(void* manager, uint32_t types, void* tooltip_class, void* parameters) {}

void* GetTooltipManager(void* app)
{
    static void* manager;
    return manager ? manager : (manager = arena_alloc(16));
}

/* The tooltip control's runtime class: the stand-in's own, which creates nothing. */
void* ToolTipCtrlClass(void)
{
    static void* tooltip_class;
    return tooltip_class ? tooltip_class : (tooltip_class = arena_alloc(sizeof(void*)));
}

int AfxOleInit(void)
{
    screen("OLE started");
    return 1;
}

void AfxOleTerm(int just_revoke) { screen("OLE shut down"); }

int AfxMessageBox(uint32_t prompt_id, uint32_t type, uint32_t help_id)
{
    screen("message box: string %u", prompt_id);
    return 1;
}

/* The entries of an object's vtable. */
static void* entry(void* object, int index)
{
    slot vtable = object ? SLOTS(object)[0] : 0;
    return vtable ? ((void**)PTR(vtable))[index] : NULL;
}

/* Looks the message up in the object's map and calls the handler that takes it. */
static int dispatch(void* object, uint32_t message, uint32_t id, void* parameter, int* result)
{
    typedef struct { uint32_t message, code, first_id, last_id, signature, pad; void* handler; } map_entry;
    void* get_message_map = entry(object, VT_GETMESSAGEMAP);
    if (!get_message_map)
        return 0;
    for (map_entry* found = ((map_entry* (*)(void*))get_message_map)(object); found->handler; found++) {
        if (found->message != message || (message == WM_COMMAND && (id < found->first_id || id > found->last_id)))
            continue;
        if (found->signature == SIG_V_V)
            ((void (*)(void*))found->handler)(object);
        else if (found->signature == SIG_I_P)
            *result = ((int (*)(void*, void*))found->handler)(object, parameter);
        else
            continue;
        return 1;
    }
    return 0;
}

static void do_data_exchange(void* wnd, int save_and_validate)
{
    struct { slot save_and_validate; void* dialog; } exchange = { save_and_validate, wnd };
    void* handler = entry(wnd, VT_DODATAEXCHANGE);
    if (handler)
        ((void (*)(void*, void*))handler)(wnd, &exchange);
}

static int pre_create_window(void* wnd, slot* create_struct, int (*base)(void*, slot*))
{
    void* handler = entry(wnd, VT_PRECREATEWINDOW);
    return handler ? ((int (*)(void*, slot*))handler)(wnd, create_struct) : base(wnd, create_struct);
}

/* ---- MFC: document, frame and view ---- */

static struct { void* object; void* classes[3]; uint32_t resource; int added; } doc_template;
static void* document;
static void* frame;
static void* view;

static void* create_object(void* runtime_class) { return ((void* (*)(void))((void**)runtime_class)[0])(); }

void* SingleDocTemplateConstruct(void* object, uint32_t resource, void* doc_class, void* frame_class, void* view_class)
{
    doc_template.object = object;
    doc_template.classes[0] = doc_class;
    doc_template.classes[1] = frame_class;
    doc_template.classes[2] = view_class;
    doc_template.resource = resource;
    return object;
}

void AddDocTemplate(void* app, void* object) { doc_template.added = object == doc_template.object; }

void* DocumentConstruct(void* doc) { return doc; }
void* FrameWndExConstruct(void* wnd) { return wnd; }
void* MenuBarConstruct(void* bar) { return bar; }
void* ToolBarConstruct(void* bar) { return bar; }

void* FormViewConstruct(void* wnd, uint32_t template_id)
{
    SLOTS(wnd)[30] = (slot)template_id;
    return wnd;
}

int DocumentOnNewDocument(void* doc)
{
    SLOTS(doc)[18] = 0;
    screen("document: new");
    return 1;
}

int FrameWndExPreCreateWindow(void* wnd, slot* create_struct) { return 1; }

/* CView's: the border becomes the client edge. */
int ViewBasePreCreateWindow(void* wnd, slot* create_struct)
{
    if (create_struct[8] & WS_BORDER) {
        create_struct[11] |= WS_EX_CLIENTEDGE;
        create_struct[8] &= ~WS_BORDER;
    }
    return 1;
}

/* The frame's OnCreate makes the view of the template inside it. */
int FrameWndExOnCreate(void* wnd, slot* create_struct)
{
    char name[32];
    slot view_create[12] = { 0 };
    view_create[8] = (slot)(WS_CHILD | WS_VISIBLE | WS_BORDER);
    view = create_object(doc_template.classes[2]);
    if (!view || !pre_create_window(view, view_create, ViewBasePreCreateWindow))
        return -1;
    snprintf(name, sizeof name, "view %d", SLOTS(view)[30]);
    window* parent = window_of(hwnd_of(wnd));
    return create_window(view, name, (uint32_t)view_create[8], parent->rect, hwnd_of(wnd)) ? 0 : -1;
}

static void message_box(const char* text, const char* detail) { screen("message box: %s%s", text, detail); }

static int open_document_file(const char* path)
{
    FILE* file = fopen(path, "rb");
    if (!file) {
        message_box("Failed to open document: ", path);
        return 0;
    }
    fclose(file);
    SLOTS(document)[18] = 0;
    screen("document opened: %s", path);
    return 1;
}

/* CSingleDocTemplate::OpenDocumentFile: the document, its frame with the view, then the file. */
static int open_document(void* app, const char* path)
{
    char name[96];
    slot create_struct[12] = { 0 };
    if (!doc_template.added)
        return 0;
    document = create_object(doc_template.classes[0]);
    frame = create_object(doc_template.classes[1]);
    if (!document || !frame)
        return 0;
    create_struct[8] = (slot)(WS_OVERLAPPEDWINDOW | FWS_ADDTOTITLE);
    if (!pre_create_window(frame, create_struct, FrameWndExPreCreateWindow))
        return 0;
    snprintf(name, sizeof name, "frame \"%s\"", application_title);
    if (!create_window(frame, name, (uint32_t)create_struct[8], (rect32){ 0, 0, 800, 600 }, 0))
        return 0;
    int created = 0;
    if (!dispatch(frame, WM_CREATE, 0, create_struct, &created))
        created = FrameWndExOnCreate(frame, create_struct);
    void* on_new_document = entry(document, VT_ONNEWDOCUMENT);
    if (created == -1 || !(path ? open_document_file(path)
                                : on_new_document ? ((int (*)(void*))on_new_document)(document)
                                                  : DocumentOnNewDocument(document))) {
        destroy_window(hwnd_of(frame));
        return 0;
    }
    if (!SLOTS(app)[7])
        SLOTS(app)[7] = SLOT(frame);
    do_data_exchange(view, 0);
    return 1;
}

void* CommandLineInfoConstruct(slot* info)
{
    memset(info, 0, 11 * sizeof(slot));
    info[1] = 1;
    info[5] = FILE_NEW;
    return info;
}

void CommandLineInfoDestroy(slot* info) { delete(PTR(info[6])); }

/* Flags, which start with - (a / starts a path here), are skipped; the first other argument is
 * the file to open. */
void ParseCommandLine(void* app, slot* info)
{
    for (int index = 0; index < argument_count; index++)
        if (arguments[index][0] != '-' && info[5] == FILE_NEW) {
            char* file_name = arena_alloc(strlen(arguments[index]) + 1);
            strcpy(file_name, arguments[index]);
            info[6] = SLOT(file_name);
            info[5] = FILE_OPEN;
        }
}

int ProcessShellCommand(void* app, slot* info)
{
    return open_document(app, info[5] == FILE_OPEN ? PTR(info[6]) : NULL);
}

/* ---- MFC: dialogs ---- */

void* DialogExConstruct(void* dialog, uint32_t template_id, void* parent)
{
    SLOTS(dialog)[29] = (slot)template_id;
    return dialog;
}

/* A modeless dialog, hidden until it is shown. The template is an id made a pointer. */
int DialogCreate(void* dialog, const wchar* template_name, void* parent)
{
    char name[32];
    snprintf(name, sizeof name, "dialog %u", (unsigned)(uintptr_t)template_name);
    return create_window(dialog, name, WS_POPUP | WS_CAPTION, (rect32){ 0, 0, 300, 120 }, hwnd_of(parent)) != 0;
}

/* The modal loop: shown, its data exchanged, then closed with OK (1) as a user would. */
int DialogDoModal(void* dialog)
{
    char name[32];
    snprintf(name, sizeof name, "dialog %d", SLOTS(dialog)[29]);
    uintptr_t hwnd = create_window(dialog, name, WS_POPUP | WS_CAPTION | WS_VISIBLE, (rect32){ 0, 0, 300, 200 }, 0);
    if (!hwnd)
        return -1;
    do_data_exchange(dialog, 0);
    screen("dialog shown: %s", name);
    do_data_exchange(dialog, 1);
    destroy_window(hwnd);
    return 1;
}

void DialogDestroy(void* dialog) { destroy_window(hwnd_of(dialog)); }

/* ---- the C runtime and WinMain ---- */

void _amsg_exit(int code)
{
    screen("runtime error R60%02d", code);
    exit(255);
}

void _cexit(void) { fflush(NULL); }

/* The arguments after the program's .exe, and its name as the application's title. */
static void read_command_line(void)
{
    static char text[8192];
    FILE* file = fopen("/proc/self/cmdline", "rb");
    size_t length = file ? fread(text, 1, sizeof text - 1, file) : 0;
    if (file)
        fclose(file);
    arguments = arena_alloc(sizeof(char*) * (length / 2 + 1));
    for (size_t at = 0; arguments && at < length; at += strlen(text + at) + 1) {
        size_t size = strlen(text + at);
        if (application_title[0])
            arguments[argument_count++] = text + at;
        else if (size > 4 && !strcmp(text + at + size - 4, ".exe")) {
            const char* base = strrchr(text + at, '/');
            snprintf(application_title, sizeof application_title, "%.*s", (int)(size - 4 - (base ? base + 1 - (text + at) : 0)),
                     base ? base + 1 : text + at);
        }
    }
}

static void* main_window(void* app) { return PTR(SLOTS(app)[7]); }

static void close_main_window(void* app)
{
    destroy_window(hwnd_of(main_window(app)));
    SLOTS(app)[7] = 0;
    quit_code = 0;
}

/* A command goes to the frame, the view, the document, then the application; then MFC's own. */
static void command(void* app, uint32_t id)
{
    void* targets[] = { frame, view, document, app };
    int unused;
    for (int index = 0; index < 4; index++)
        if (targets[index] && dispatch(targets[index], WM_COMMAND, id, NULL, &unused))
            return;
    if (id == ID_APP_EXIT)
        close_main_window(app);
}

static int call_app(void* app, int index, int (*base)(void*))
{
    void* handler = entry(app, index);
    return handler ? ((int (*)(void*))handler)(app) : base(app);
}

uint32_t _wWinMainCRTStartup(void)
{
    char line[64];
    void* app = AfxGetThread();
    read_command_line();
    if (!app)
        return 1;
    if (call_app(app, VT_INITINSTANCE, WinAppInitInstance)) {
        while (main_window(app) && fgets(line, sizeof line, stdin)) {
            char* end;
            unsigned long id = strtoul(line, &end, 10);
            if (end != line)
                command(app, (uint32_t)id);
        }
    }
    if (main_window(app))
        close_main_window(app);
    return (uint32_t)call_app(app, VT_EXITINSTANCE, WinAppExExitInstance);
}
