// Stand-in for the native point-cloud SDK, which cannot be had here: native value types filled
// from managed values, native strings, and the release of handle cells.
#include "rcnative.h"
#include <cstring>
#include <string>

struct AcGePoint3d { double x, y, z; };
struct AcGeVector3d { double x, y, z; };
struct AcGeVector2d { double x, y; };
struct RCVector2d { double x, y; };
struct RCColor { uint8_t r, g, b, a; };
struct AcGePlane { uint8_t data[24]; };

struct RCString
{
    std::string mAnsi;
    std::u16string mUnicode;
};

RC_EXPORT void AcGePoint3d_Set(AcGePoint3d* p, double x, double y, double z) { *p = {x, y, z}; }
RC_EXPORT void AcGeVector3d_Set(AcGeVector3d* v, double x, double y, double z) { *v = {x, y, z}; }
RC_EXPORT void AcGeVector2d_Set(AcGeVector2d* v, double x, double y) { *v = {x, y}; }
RC_EXPORT void RCVector2d_Set(RCVector2d* v, double x, double y) { *v = {x, y}; }
RC_EXPORT void RCColor_Set(RCColor* c, uint8_t r, uint8_t g, uint8_t b, uint8_t a) { *c = {r, g, b, a}; }
RC_EXPORT void AcGePlane_DisposeNative(AcGePlane* plane) { std::memset(plane, 0, sizeof(AcGePlane)); }

RC_EXPORT const char* GetAnsiChars(RCString* s) { return s ? s->mAnsi.c_str() : nullptr; }
RC_EXPORT const char16_t* GetUnicodeChars(RCString* s) { return s ? s->mUnicode.c_str() : nullptr; }

RC_EXPORT void RCHandle_Release(RCHandle* cell)
{
    if (cell->mRelease && cell->mNativeObject)
        cell->mRelease(cell->mNativeObject);
    delete cell;
}
