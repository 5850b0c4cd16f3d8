/* Stand-in for the native viewer engine DramevanViewerOcx.dll, which cannot be had here. It renders
   nothing and has no windows of its own: a view's window handle is the view itself. It reads only what
   a plain PDF file says: its page objects, /MediaBox, /Encrypt and /P. The Stub exports stand in for
   what a person's mouse, keyboard or file drop sends to the native window; tests and tries call them.
   Built by stubs.targets into libDramevanViewerOcx.so; libuser32.so links to it for IsWindow. */
#include <ctype.h>
#include <stdbool.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned short wchar; /* UTF-16, as the managed side passes strings */
typedef struct { void *vptr; wchar **data; int size, max, grow; } CStringArray;
typedef struct { float w, h; int rot; } Page;
typedef struct { int page; float zoom; } Step; /* the view as it was before a change */
/* An annotation object, live from its step born until its step died, while undo has not gone back past them. */
typedef struct Obj { struct Obj *next; int id, page, sel, born, died; } Obj;
typedef struct Doc { struct Doc *next; char path[1024]; int pages, modified, encrypt, step, top; unsigned perm; Page *pg; Obj *objs; } Doc;
/* A page view, or a thumbnail pane (thumb). The pane's control keeps its handle at 224, within undo,
   which a pane never uses; the page view's keeps it at 1060, past the end. */
typedef struct View {
	void *hwnd, *parent; struct View *next; Doc *doc; int thumb, page, w, h; void *cb[14];
	float zoom; int mode, layout, shadow, cover, dir, nu, nr; unsigned bg; Step undo[32], redo[32]; int sel, custom,
		search, searched, all, hl[3]; unsigned colors[3]; /* text selected, searched all, hilight text */
} View;
_Static_assert(sizeof(View) <= 1060 && __builtin_offsetof(View, undo) <= 224, "handle slots");

static View *views, *focused;
static int ids, clip; /* the last object id; how many objects Copy keeps */
static Doc *docs;

static void *create(void *parent, void **cb, int n, int thumb)
{
	View *v = calloc(1, 1064);
	v->hwnd = v, v->parent = parent, v->thumb = thumb, v->zoom = 100, v->search = 1, v->next = views, views = v;
	memcpy(v->cb, cb, n * sizeof *cb);
	return v;
}
void *PageViewCreate(void *parent, void **cb) { return create(parent, cb, 14, 0); }
void *ThumbnailCreate(void *parent, void **cb) { return create(parent, cb, 3, 1); }
int IsWindow(void *hwnd) { View *v = views; while (v && v->hwnd != hwnd) v = v->next; return v != 0; }
static View *find(void *parent) { View *v = views; while (v && v->parent != parent) v = v->next; return v; }

static void turn(View *v, int page) { v->page = page; ((void (*)(View *, int))v->cb[1])(v, page); }
static void zoom(View *v, float ratio) { v->zoom = ratio; ((void (*)(View *, float))v->cb[2])(v, ratio); }
static void push(View *v)
{
	if (v->nu == 32) memmove(v->undo, v->undo + 1, sizeof v->undo - sizeof *v->undo), v->nu--;
	v->undo[v->nu++] = (Step){ v->page, v->zoom }, v->nr = 0;
}

static void show(View *v, Doc *d)
{
	v->doc = d, v->page = 1, v->nu = v->nr = v->searched = v->all = 0;
	((void (*)(View *, Doc *))v->cb[0])(v, d);
}

/* Opens a PDF file named in UTF-16 (BMP only); false when it is missing or no PDF. */
static bool open_pdf(View *v, const wchar *name)
{
	Doc *d = calloc(1, sizeof *d);
	for (char *o = d->path; *name && o < d->path + sizeof d->path - 4; name++)
		if (*name < 0x80) *o++ = *name;
		else if (*name < 0x800) *o++ = 0xC0 | *name >> 6, *o++ = 0x80 | (*name & 63);
		else *o++ = 0xE0 | *name >> 12, *o++ = 0x80 | (*name >> 6 & 63), *o++ = 0x80 | (*name & 63);
	FILE *f = fopen(d->path, "rb");
	char *b = 0;
	long n = 0;
	if (f && !fseek(f, 0, SEEK_END) && (n = ftell(f)) > 0 && (b = calloc(1, n + 1))) rewind(f), n = fread(b, 1, n, f);
	if (f) fclose(f);
	if (!b || strncmp(b, "%PDF-", 5)) return free(b), free(d), false;
	/* The permissions: /P with a number that is no object reference; every bit where there is no /Encrypt. */
	d->perm = ~0u, d->encrypt = strstr(b, "/Encrypt") != 0;
	for (char *p = b, *e; d->encrypt && (p = strstr(p, "/P")); p += 2) {
		long value = strtol(p + 2, &e, 10);
		if (e > p + 2 && !isdigit((unsigned char)e[strspn(e, " \r\n")])) { d->perm = value; break; }
	}
	for (char *o = b, *e; (o = strstr(o, " obj")) && (e = strstr(o, "endobj")); o = e + 1) {
		*e = 0;
		for (char *t = o; (t = strstr(t, "/Type")); t += 5) {
			char *p = t + 5 + strspn(t + 5, " \r\n\t");
			if (strncmp(p, "/Page", 5) || isalnum((unsigned char)p[5])) continue;
			Page pg = { 612, 792, 0 };
			float x0, y0, x1, y1;
			char *m = strstr(o, "/MediaBox");
			if (m && sscanf(m + 9, " [ %f %f %f %f", &x0, &y0, &x1, &y1) == 4) pg.w = x1 - x0, pg.h = y1 - y0;
			d->pg = realloc(d->pg, ++d->pages * sizeof pg), d->pg[d->pages - 1] = pg;
			break;
		}
		*e = 'e';
	}
	free(b);
	d->next = docs, docs = d;
	show(v, d);
	return true;
}

/* The engine's default drop handling: it opens the first PDF of the array. */
void PageViewDragDropFiles(View *v, CStringArray *a) __asm__("\"#85\"");
void PageViewDragDropFiles(View *v, CStringArray *a) { for (int i = 0; i < a->size && !open_pdf(v, a->data[i]); i++); }
void ThumbnailDragDropFiles(View *v, CStringArray *a) { PageViewDragDropFiles(v, a); }
wchar *GetString(wchar **s) __asm__("\"#157\"");
wchar *GetString(wchar **s) { return *s; }

static bool has_page(View *v, int page) { return v->doc && page >= 1 && page <= v->doc->pages; }
/* A click on a page of a thumbnail pane. */
void StubThumbnailClick(void *parent, int page) { View *v = find(parent); if (has_page(v, page)) turn(v, page); }
/* A drop of files on the control's window, as the native window sends it to the control. */
void StubDropFiles(void *parent, wchar **names, int n)
{
	View *v = find(parent);
	CStringArray a = { 0, names, n, n, 0 };
	((void (*)(View *, CStringArray *))v->cb[v->thumb ? 2 : 6])(v, &a);
}

void vg(View *v) { focused = v; }
bool yy(View *v) { return focused == v; }
bool zd(View *v) { return v->doc; }
int yp(View *v) { return v->doc ? v->doc->pages : 0; }
int tt(View *v) { return (int)(long)v->doc; }
void xe(View *v, int handle) { for (Doc *d = docs; d; d = d->next) if ((int)(long)d == handle) { show(v, d); break; } }
void xh(View *v) { v->doc = 0, v->page = 0; }
bool zc(View *v) { return v->doc && v->doc->modified; }

/* Fits the zoom to the window in a fit mode: 1 to its width, 2 to its width and height. */
static void fit(View *v)
{
	Page p = v->doc ? v->doc->pg[v->page - 1] : (Page){ 612, 792, 0 };
	float w = p.rot % 180 ? p.h : p.w, h = p.rot % 180 ? p.w : p.h, z = v->w * 100 / w;
	if (v->mode == 2 && v->h * 100 / h < z) z = v->h * 100 / h;
	if (v->mode && v->w) zoom(v, z);
}
static bool go(View *v, int page)
{
	if (!has_page(v, page)) return false;
	if (page != v->page) push(v), turn(v, page);
	return true;
}
void vf(View *v, int x, int y, int w, int h, int repaint) { v->w = w, v->h = h, fit(v); }
bool wo(View *v, int page, int a, int b) { return go(v, page); }
bool wn(View *v) { return v->page != 1 && go(v, 1); }
bool wm(View *v) { return go(v, v->page - 1); }
bool wl(View *v) { return go(v, v->page + 1); }
bool wk(View *v) { return v->doc && v->page != v->doc->pages && go(v, v->doc->pages); }
int tj(View *v) { return v->page; }
void wj(View *v, int page, int degrees)
{
	if (has_page(v, page) && v->doc->perm & 8) v->doc->pg[page - 1].rot = (v->doc->pg[page - 1].rot + degrees) % 360, v->doc->modified = 1;
}

static const float steps[] = { 10, 25, 50, 75, 100, 125, 150, 200, 400, 800, 1600, 3200, 6400 };
void yf(View *v, float ratio, int a, int x, int y) { push(v), v->mode = 0, zoom(v, ratio); }
float ts(View *v) { return 6400; }
float wi(View *v, int in)
{
	int i = 0, n = sizeof steps / sizeof *steps;
	if (in) while (i < n - 1 && steps[i] <= v->zoom) i++;
	else for (i = n - 1; i > 0 && steps[i] >= v->zoom; i--);
	return steps[i];
}
void xa(View *v, int a, int b) { push(v), zoom(v, 100); }
static void back(View *v, Step *from, int *nf, Step *to, int *nt)
{
	if (!*nf) return;
	Step s = from[--*nf];
	to[(*nt)++] = (Step){ v->page, v->zoom };
	if (s.page != v->page) turn(v, s.page);
	if (s.zoom != v->zoom) zoom(v, s.zoom);
}
void wz(View *v) { back(v, v->undo, &v->nu, v->redo, &v->nr); }
void wy(View *v) { back(v, v->redo, &v->nr, v->undo, &v->nu); }
bool tu(View *v) { return v->nu; }
bool tv(View *v) { return v->nr; }

void yi(View *v, int mode, int a) { v->mode = mode, fit(v); }
int tq(View *v) { return v->mode; }
void yh(View *v, int layout) { v->layout = layout; }
int tp(View *v) { return v->layout; }
void tm(View *v, int shadow) { v->shadow = shadow; }
bool tl(View *v) { return v->shadow; }
void to(View *v, unsigned color) { v->bg = color; }
unsigned tn(View *v) { return v->bg; }
void ye(View *v, int cover) { v->cover = cover; }
bool tk(View *v) { return v->cover; }
void xj(View *v, int dir) { v->dir = dir; }
int xk(View *v) { return v->dir; }

void yg(View *v, int mode, int custom) { v->sel = mode, v->custom = custom; }
int tr(View *v) { return v->sel; }

static bool live(Doc *d, Obj *o) { return o->born <= d->step && !(o->died && o->died <= d->step); }
static int count(View *v, int page, bool sel)
{
	int n = 0;
	for (Obj *o = v->doc ? v->doc->objs : 0; o; o = o->next) n += live(v->doc, o) && (page < 0 || o->page == page) && (o->sel || !sel);
	return n;
}
int vu(View *v, int page) { return count(v, page, false); }
int xl(View *v, int page, int type) { return count(v, page, true); }
void wr(View *v, int sel, int a, int b, int page)
{
	for (Obj *o = v->doc ? v->doc->objs : 0; o; o = o->next) if (live(v->doc, o) && (page < 0 || o->page == page)) o->sel = sel;
}
void wq(View *v, int a) { wr(v, 0, 0, 0, -1); }

/* An edit: steps undone before it are dropped, and it marks the document modified. */
static Doc *edit(View *v)
{
	Doc *d = v->doc;
	for (Obj *o = d->objs; o; o = o->next) {
		if (o->born > d->step) o->born = 1 << 30;
		if (o->died > d->step) o->died = 0;
	}
	d->top = ++d->step, d->modified = 1;
	return d;
}
static void add(View *v, Doc *d)
{
	Obj *o = calloc(1, sizeof *o);
	o->id = ++ids, o->page = v->page, o->born = d->step, o->next = d->objs, d->objs = o;
	char s[16];
	wchar w[16];
	for (int i = 0; i <= sprintf(s, "obj%d", o->id); i++) w[i] = s[i];
	((void (*)(View *, wchar *))v->cb[3])(v, w);
}
bool zh(View *v) { return v->doc && v->doc->perm & 32; }
bool yu(View *v) { return zh(v) && xl(v, -1, 0); }
bool yt(View *v) { return xl(v, -1, 0); }
bool ys(View *v) { return zh(v) && clip; }
bool yr(View *v) { return yu(v); }
bool yw(View *v) { return zh(v) && v->doc->step; }
bool yv(View *v) { return zh(v) && v->doc->step < v->doc->top; }
void wu(View *v) { if (yt(v)) clip = xl(v, -1, 0); }
void ws(View *v)
{
	if (!yr(v)) return;
	Doc *d = edit(v);
	for (Obj *o = d->objs; o; o = o->next) if (live(d, o) && o->sel) o->died = d->step, o->sel = 0;
}
void wv(View *v) { if (yu(v)) wu(v), ws(v); }
void wt(View *v)
{
	if (!ys(v)) return;
	Doc *d = edit(v);
	for (int i = 0; i < clip; i++) add(v, d);
}
void wx(View *v) { if (yw(v)) v->doc->step--, v->doc->modified = 1; }
void ww(View *v) { if (yv(v)) v->doc->step++, v->doc->modified = 1; }
/* The user draws an object in the view in the current select mode. */
void StubDraw(void *parent) { View *v = find(parent); if (zh(v)) add(v, edit(v)); }

/* The stand-in's dialogs are accepted unchanged: with nothing selected they change the current mode's
   default property, else the selected objects'. */
static void dialog(View *v)
{
	if (!xl(v, -1, 0)) ((void (*)(View *, int))v->cb[5])(v, v->sel);
	else if (zh(v)) v->doc->modified = 1;
}
void xb(View *v) { dialog(v); }
void xc(View *v) { dialog(v); }
void xd(View *v) { if (v->doc) printf("%s: %d pages\n", v->doc->path, v->doc->pages), fflush(stdout); }

unsigned yd(View *v) { return v->doc ? v->doc->perm : 0; }
void yc(View *v, unsigned perm) { if (v->doc) v->doc->perm = perm; }
bool yx(View *v) { return v->doc && v->doc->perm & 4; }
bool yq(View *v) { return v->doc && v->doc->perm & 8; }
bool xm(View *v) { return yu(v); }
/* An encrypted file has an owner password, which locks it while it withholds a permission. A user
   password can't be told from /Encrypt without decrypting, so the stand-in reports none. */
bool yn(View *v) { return v->doc && v->doc->encrypt; }
bool yo(View *v) { return false; }
bool yz(View *v) { return yn(v) && (~v->doc->perm & 0x3C); }

/* Search: with no text layer every page is a hit. */
static void search(View *v, int step)
{
	int n = v->doc ? v->doc->pages : 0, p = v->search;
	if (!n) return;
	if (v->searched) p = (v->page - 1 + step + n) % n + 1, v->all |= p == v->search;
	v->searched = 1, push(v), turn(v, p);
}
void wg(View *v) { search(v, 1); }
void wf(View *v) { search(v, -1); }
bool zb(View *v) { return v->searched; }
bool za(View *v) { return v->all; }
int tw(View *v) { return v->search; }
void tx(View *v, int page) { v->search = page; }
unsigned ty(View *v) { return v->colors[0]; }
void tz(View *v, unsigned color) { v->colors[0] = color; }
unsigned ua(View *v) { return v->colors[1]; }
void ub(View *v, unsigned color) { v->colors[1] = color; }
unsigned uc(View *v) { return v->colors[2]; }
void ud(View *v, unsigned color) { v->colors[2] = color; }
void vk(View *v, int page, int start, int end) { v->hl[0] = page, v->hl[1] = start, v->hl[2] = end, go(v, page); }
void vj(View *v) { v->hl[0] = 0; }

/* The engine's default action: a go-to-page action (type 1, its data a page number) turns to that page. */
bool PageViewDoAction(View *v, int type, wchar *data) __asm__("\"#87\"");
bool PageViewDoAction(View *v, int type, wchar *data)
{
	int page = 0;
	while (*data >= '0' && *data <= '9') page = page * 10 + *data++ - '0';
	return type == 1 && go(v, page);
}

/* A click on a link, a key, or the mouse at the native window: each returns the callback's result. */
bool StubClickLink(void *parent, int type, wchar *data) { View *v = find(parent); return ((bool (*)(View *, int, wchar *))v->cb[4])(v, type, data); }
bool StubKey(void *parent, int up, int key) { View *v = find(parent); return ((bool (*)(View *, int))v->cb[up ? 8 : 7])(v, key); }
typedef struct { int x, y; } POINT;
/* kind: 0 mouse down, 1 mouse up, 2 double click, 3 mouse move, 4 context menu. */
bool StubMouse(void *parent, int kind, int button, int flags, int x, int y)
{
	View *v = find(parent);
	POINT pt = { x, y };
	if (kind < 3) return ((bool (*)(View *, int, int, POINT))v->cb[9 + kind])(v, button, flags, pt);
	if (kind == 3) return ((bool (*)(View *, int, POINT))v->cb[12])(v, flags, pt);
	return ((bool (*)(View *, POINT))v->cb[13])(v, pt);
}
