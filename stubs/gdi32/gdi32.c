/* Stand-in (stubs/gdi32) for the Windows GDI functions that 009's GDI class declares from gdi32.dll:
 * CreatePen, CreateSolidBrush, SelectObject, DeleteObject, Polyline and Polygon, which the field editor
 * draws its changing contour and sectors with. Under Mono a Graphics' HDC (GetHdc) is its libgdiplus
 * graphics, so the pens and brushes become libgdiplus pens and brushes and the figures are drawn on it.
 * 009's Telnelin.UIControlLibrary.dll.config maps gdi32.dll to this library; the build compiles it with gcc. */
#include <stdint.h>
#include <stdlib.h>

typedef struct { int x, y; } POINT;
typedef struct { int pen; uint32_t argb; float width; } GdiObject;
typedef struct { void *hdc; GdiObject *pen, *brush; } Selection;

extern int GdipCreatePen1(uint32_t argb, float width, int unit, void **pen);
extern int GdipDeletePen(void *pen);
extern int GdipDrawLinesI(void *graphics, void *pen, const POINT *points, int count);
extern int GdipCreateSolidFill(uint32_t argb, void **brush);
extern int GdipDeleteBrush(void *brush);
extern int GdipFillPolygonI(void *graphics, void *brush, const POINT *points, int count, int fillMode);

static Selection selections[16];

/* A COLORREF (0x00BBGGRR) as an opaque ARGB colour. */
static uint32_t argb(uint32_t colorref)
{
    return 0xFF000000u | ((colorref & 0xFF) << 16) | (colorref & 0xFF00) | ((colorref >> 16) & 0xFF);
}

static Selection *selection(void *hdc)
{
    int i, free = -1;
    for (i = 0; i < 16; i++) {
        if (selections[i].hdc == hdc)
            return &selections[i];
        if (free < 0 && selections[i].hdc == NULL)
            free = i;
    }
    if (free < 0)
        free = 0;
    selections[free].hdc = hdc;
    selections[free].pen = selections[free].brush = NULL;
    return &selections[free];
}

static GdiObject *create(int pen, uint32_t colorref, float width)
{
    GdiObject *o = malloc(sizeof *o);
    o->pen = pen;
    o->argb = argb(colorref);
    o->width = width;
    return o;
}

void *CreatePen(int style, int width, uint32_t colorref) { return create(1, colorref, width < 1 ? 1 : width); }

void *CreateSolidBrush(uint32_t colorref) { return create(0, colorref, 0); }

/* Selects the pen or brush into the HDC and returns the one of its kind it held before. */
void *SelectObject(void *hdc, GdiObject *object)
{
    Selection *s = selection(hdc);
    GdiObject **slot = object != NULL && object->pen ? &s->pen : &s->brush;
    GdiObject *previous = *slot;
    *slot = object;
    return previous;
}

int DeleteObject(GdiObject *object)
{
    int i;
    for (i = 0; i < 16; i++) {
        if (selections[i].pen == object) selections[i].pen = NULL;
        if (selections[i].brush == object) selections[i].brush = NULL;
    }
    free(object);
    return 1;
}

int Polyline(void *hdc, const POINT *points, int count)
{
    void *pen;
    Selection *s = selection(hdc);
    if (s->pen == NULL || GdipCreatePen1(s->pen->argb, s->pen->width, 2 /* pixel */, &pen) != 0)
        return 0;
    GdipDrawLinesI(hdc, pen, points, count);
    GdipDeletePen(pen);
    return 1;
}

int Polygon(void *hdc, const POINT *points, int count)
{
    void *brush;
    Selection *s = selection(hdc);
    if (s->brush != NULL && GdipCreateSolidFill(s->brush->argb, &brush) == 0) {
        GdipFillPolygonI(hdc, brush, points, count, 0 /* alternate */);
        GdipDeleteBrush(brush);
    }
    if (s->pen != NULL)
        Polyline(hdc, points, count);
    return 1;
}
