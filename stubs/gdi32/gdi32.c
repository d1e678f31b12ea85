/*
 * Stand-in for Windows' gdi32.dll, for Mono on X11: only the functions that ScreenCapture calls
 * (CreateDC, DeleteDC, BitBlt, StretchBlt), reading the real screen. It is not Windows' GDI: an HDC
 * here is a libgdiplus graphics, as Mono's Graphics.GetHdc and Graphics.FromHdc treat it, the
 * source of every copy is the X screen, and the raster operation is always a plain copy.
 * The build makes it libgdi32.so beside ColorCoder.exe, and App.config maps gdi32.dll to it.
 */
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef void GpGraphics;
typedef void GpBitmap;
int GdipCreateFromXDrawable_linux(Drawable drawable, Display *display, GpGraphics **graphics);
int GdipGetDC(GpGraphics *graphics, void **hdc);
int GdipReleaseDC(GpGraphics *graphics, void *hdc);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, GpBitmap **bitmap);
int GdipDrawImageRectI(GpGraphics *graphics, GpBitmap *image, int x, int y, int width, int height);
int GdipDisposeImage(GpBitmap *image);
int GdipDeleteGraphics(GpGraphics *graphics);

#define PixelFormat32bppARGB 0x26200A

static Display *display;

/* The whole X screen, as a new graphics on the root window, until DeleteDC. */
void *CreateDC(const char *driver, const char *device, const char *output, void *initData)
{
	GpGraphics *screen;
	if (!driver || strcmp(driver, "DISPLAY") != 0)
		return NULL;
	if (!display)
		display = XOpenDisplay(NULL);
	if (!display || GdipCreateFromXDrawable_linux(DefaultRootWindow(display), display, &screen) != 0)
		return NULL;
	return screen;
}

int DeleteDC(GpGraphics *hdc)
{
	return hdc && GdipDeleteGraphics(hdc) == 0;
}

/* Copies the screen rectangle at (xSrc, ySrc), wSrc x hSrc, scaled to the nearest pixel into the
 * destination rectangle. The parts of the source off the screen leave the destination as it is. */
int StretchBlt(GpGraphics *dest, int xDest, int yDest, int wDest, int hDest, void *src,
	int xSrc, int ySrc, int wSrc, int hSrc, int rop)
{
	XWindowAttributes root;
	XImage *image = NULL;
	GpBitmap *bitmap;
	unsigned int *pixels;
	void *hdc;
	int x0, y0, x1, y1, x, y, ok;

	if (!display || wDest <= 0 || hDest <= 0 || wSrc <= 0 || hSrc <= 0)
		return 0;
	/* XGetImage fails on a rectangle that leaves the screen, so only the part on it is read. */
	XGetWindowAttributes(display, DefaultRootWindow(display), &root);
	x0 = xSrc < 0 ? 0 : xSrc;
	y0 = ySrc < 0 ? 0 : ySrc;
	x1 = xSrc + wSrc > root.width ? root.width : xSrc + wSrc;
	y1 = ySrc + hSrc > root.height ? root.height : ySrc + hSrc;
	if (x0 < x1 && y0 < y1)
		image = XGetImage(display, DefaultRootWindow(display), x0, y0, x1 - x0, y1 - y0, AllPlanes, ZPixmap);

	/* Pixels left at zero are transparent, so drawing them leaves the destination as it is. */
	pixels = calloc((size_t)wDest * hDest, 4);
	for (y = 0; image && y < hDest; y++) {
		int sy = ySrc + (int)((long)y * hSrc / hDest);
		for (x = 0; x < wDest; x++) {
			int sx = xSrc + (int)((long)x * wSrc / wDest);
			/* A 24-bit screen gives 0x00RRGGBB: made opaque ARGB. */
			if (sx >= x0 && sx < x1 && sy >= y0 && sy < y1)
				pixels[y * wDest + x] = 0xFF000000 | (XGetPixel(image, sx - x0, sy - y0) & 0xFFFFFF);
		}
	}
	if (image)
		XDestroyImage(image);

	ok = GdipCreateBitmapFromScan0(wDest, hDest, wDest * 4, PixelFormat32bppARGB, (unsigned char *)pixels, &bitmap) == 0;
	if (ok) {
		/* GetHdc marked the destination busy: it is freed for the draw and marked again after
		 * it, for the caller's ReleaseHdc. */
		GdipReleaseDC(dest, dest);
		ok = GdipDrawImageRectI(dest, bitmap, xDest, yDest, wDest, hDest) == 0;
		GdipGetDC(dest, &hdc);
		GdipDisposeImage(bitmap);
	}
	free(pixels);
	return ok;
}

int BitBlt(GpGraphics *dest, int xDest, int yDest, int width, int height, void *src,
	int xSrc, int ySrc, int rop)
{
	return StretchBlt(dest, xDest, yDest, width, height, src, xSrc, ySrc, width, height, rop);
}
