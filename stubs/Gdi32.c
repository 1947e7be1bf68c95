/* Stand-in for Windows' Gdi32.dll: CreateRoundRectRgn builds the rounded rectangle region
   with libgdiplus, whose regions Mono's Region.FromHrgn takes as its handles. */
typedef void GpPath;
typedef void GpRegion;

int GdipCreatePath(int fillMode, GpPath **path);
int GdipAddPathArc(GpPath *path, float x, float y, float width, float height, float startAngle, float sweepAngle);
int GdipClosePathFigure(GpPath *path);
int GdipCreateRegionPath(GpPath *path, GpRegion **region);
int GdipDeletePath(GpPath *path);

GpRegion *CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse)
{
    GpPath *path = 0;
    GpRegion *region = 0;
    float w = nWidthEllipse, h = nHeightEllipse;

    if (GdipCreatePath(0, &path) != 0)
        return 0;
    GdipAddPathArc(path, nLeftRect, nTopRect, w, h, 180, 90);
    GdipAddPathArc(path, nRightRect - w, nTopRect, w, h, 270, 90);
    GdipAddPathArc(path, nRightRect - w, nBottomRect - h, w, h, 0, 90);
    GdipAddPathArc(path, nLeftRect, nBottomRect - h, w, h, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}
