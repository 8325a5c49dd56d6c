/*
 * Stand-in for Windows' Gdi32.dll, for running NumBlock under Mono on Linux.
 * Only CreateRoundRectRgn, which Main uses to round the splash's corners. Mono's
 * Region.FromHrgn takes the handle to be a libgdiplus region, so the rounded
 * rectangle is built as one with libgdiplus's flat API.
 */
typedef void GpPath;
typedef void GpRegion;

extern int GdipCreatePath(int fillMode, GpPath **path);
extern int GdipAddPathArcI(GpPath *path, int x, int y, int width, int height, float startAngle, float sweepAngle);
extern int GdipClosePathFigure(GpPath *path);
extern int GdipCreateRegionPath(GpPath *path, GpRegion **region);
extern int GdipDeletePath(GpPath *path);

GpRegion *CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
{
	GpPath *path;
	GpRegion *region = 0;

	if (GdipCreatePath(0, &path) != 0)
		return 0;
	GdipAddPathArcI(path, left, top, widthEllipse, heightEllipse, 180, 90);
	GdipAddPathArcI(path, right - widthEllipse, top, widthEllipse, heightEllipse, 270, 90);
	GdipAddPathArcI(path, right - widthEllipse, bottom - heightEllipse, widthEllipse, heightEllipse, 0, 90);
	GdipAddPathArcI(path, left, bottom - heightEllipse, widthEllipse, heightEllipse, 90, 90);
	GdipClosePathFigure(path);
	GdipCreateRegionPath(path, &region);
	GdipDeletePath(path);
	return region;
}
