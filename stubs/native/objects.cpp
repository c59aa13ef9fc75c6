// Stand-in for the native point-cloud SDK, which cannot be had here: point buffers, spherical
// models, cylinders, projections, spatial filters and bound blocks.
#include "rcnative.h"
#include <algorithm>
#include <cmath>
#include <limits>
#include <vector>

struct PointBuffer
{
    uint32_t size = 0;
    int coordinateType = 0;
    int attributes = 0;
    std::vector<uint32_t> columns, rows;
};

RC_EXPORT RCHandle* RCPointBuffer_Create() { return newOwningCell(new PointBuffer); }
RC_EXPORT uint32_t RCPointBuffer_GetSize(PointBuffer* b) { return b->size; }
RC_EXPORT void RCPointBuffer_Resize(PointBuffer* b, uint32_t size)
{
    b->size = size;
    b->columns.resize(size);
    b->rows.resize(size);
}
RC_EXPORT void RCPointBuffer_Clear(PointBuffer* b) { RCPointBuffer_Resize(b, 0); }
RC_EXPORT int RCPointBuffer_GetCoordinateType(PointBuffer* b) { return b->coordinateType; }
RC_EXPORT void RCPointBuffer_SetCoordinateType(PointBuffer* b, int type) { b->coordinateType = type; }
RC_EXPORT bool RCPointBuffer_HasAttribute(PointBuffer* b, int attribute) { return (b->attributes & attribute) == attribute; }
RC_EXPORT bool RCPointBuffer_AddAttribute(PointBuffer* b, int attribute)
{
    if (RCPointBuffer_HasAttribute(b, attribute))
        return false;
    b->attributes |= attribute;
    return true;
}
RC_EXPORT bool RCPointBuffer_RemoveAttribute(PointBuffer* b, int attribute)
{
    if (!RCPointBuffer_HasAttribute(b, attribute))
        return false;
    b->attributes &= ~attribute;
    return true;
}
static bool setIndex(PointBuffer* b, std::vector<uint32_t>& indexes, int attribute, uint64_t i, uint32_t value)
{
    if (i >= b->size || !RCPointBuffer_HasAttribute(b, attribute))
        return false;
    indexes[i] = value;
    return true;
}
RC_EXPORT bool RCPointBuffer_SetColumnIndexAt(PointBuffer* b, uint64_t i, uint32_t column) { return setIndex(b, b->columns, ColumnIndex, i, column); }
RC_EXPORT bool RCPointBuffer_SetRowIndexAt(PointBuffer* b, uint64_t i, uint32_t row) { return setIndex(b, b->rows, RowIndex, i, row); }

struct AngularParameters { double start, end, step; };
struct SphericalModel { AngularParameters azimuth, elevation; };

static uint64_t steps(const AngularParameters& a) { return a.step > 0 ? std::llround((a.end - a.start) / a.step) : 0; }

RC_EXPORT RCHandle* RCSphericalModel_Create(AngularParameters azimuth, AngularParameters elevation)
{
    return newOwningCell(new SphericalModel{azimuth, elevation});
}
RC_EXPORT uint64_t RCSphericalModel_GetColumnCount(SphericalModel* m) { return steps(m->azimuth); }
RC_EXPORT uint64_t RCSphericalModel_GetRowCount(SphericalModel* m) { return steps(m->elevation); }
RC_EXPORT double RCSphericalModel_ComputeTargetPrecision(SphericalModel* m, uint32_t bits)
{
    double range = std::max(m->azimuth.end - m->azimuth.start, m->elevation.end - m->elevation.start);
    return std::ldexp(range, -static_cast<int>(bits));
}

struct Vector3 { double x, y, z; };
struct Cylinder
{
    Vector3 origin{0, 0, 0};
    Vector3 axis{0, 0, 1};
    double radius = 0;
    double height = std::numeric_limits<double>::infinity();
};

static Cylinder* cylinder(RCHandle* cell) { return static_cast<Cylinder*>(cell->mNativeObject); }

RC_EXPORT RCHandle* RCCylinder_Create() { return newOwningCell(new Cylinder); }
RC_EXPORT double RCCylinder_GetRadius(RCHandle* c) { return cylinder(c)->radius; }
RC_EXPORT void RCCylinder_SetRadius(RCHandle* c, double radius) { cylinder(c)->radius = radius; }
RC_EXPORT double RCCylinder_GetHeight(RCHandle* c) { return cylinder(c)->height; }
RC_EXPORT void RCCylinder_SetHeight(RCHandle* c, double height) { cylinder(c)->height = height; }
RC_EXPORT Vector3 RCCylinder_GetOrigin(RCHandle* c) { return cylinder(c)->origin; }
RC_EXPORT void RCCylinder_SetOrigin(RCHandle* c, const Vector3* origin) { cylinder(c)->origin = *origin; }
RC_EXPORT Vector3 RCCylinder_GetAxisOfSymmetry(RCHandle* c) { return cylinder(c)->axis; }
RC_EXPORT void RCCylinder_SetAxisOfSymmetry(RCHandle* c, const Vector3* axis) { cylinder(c)->axis = *axis; }
RC_EXPORT bool RCCylinder_IsBounded(RCHandle* c) { return std::isfinite(cylinder(c)->height); }

// The last projection set, with its arguments.
struct Projection
{
    bool perspective = false;
    double arguments[6] = {};
};

static Projection* projection(RCHandle* cell) { return static_cast<Projection*>(cell->mNativeObject); }

RC_EXPORT RCHandle* RCProjection_Create() { return newOwningCell(new Projection); }
RC_EXPORT void RCProjection_SetOrthographic(RCHandle* p, double left, double right, double bottom, double top, double nearval, double farval)
{
    *projection(p) = Projection{false, {left, right, bottom, top, nearval, farval}};
}
RC_EXPORT void RCProjection_SetPerspective(RCHandle* p, double angle, double ratio, double fNear, double fFar)
{
    *projection(p) = Projection{true, {angle, ratio, fNear, fFar}};
}

struct SpatialFilter { int type; };
struct BoundBlock3d { Vector3 min{0, 0, 0}, max{0, 0, 0}; };

RC_EXPORT RCHandle* RCSpatialFilter_Create(int type) { return newOwningCell(new SpatialFilter{type}); }
RC_EXPORT RCHandle* RCBoundBlock3d_Create() { return newOwningCell(new BoundBlock3d); }
