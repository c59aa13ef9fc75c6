// Stand-in for the native point-cloud SDK, which cannot be had here: the handle cell that carries
// a native object to managed code, and the codes and bits that cross the boundary as int.
#pragma once
#include <cstdint>

#define RC_EXPORT extern "C" __attribute__((visibility("default")))

// The first field is what managed code reads; mRelease frees the object when the cell owns it.
struct RCHandle
{
    void* mNativeObject;
    void (*mRelease)(void*);
};

template <class T> RCHandle* newOwningCell(T* object)
{
    return new RCHandle{object, [](void* p) { delete static_cast<T*>(p); }};
}

enum RCCode
{
    rcOK = 100,
    rcFailed = 101,
    rcFileNotExist = 1001,
    rcFileOpenFailed = 1002,
    rcFileCorrupt = 1003,
    rcReadOnly = 1008,
    rcDuplicateFiles = 100017,
};

enum RCFileAccess { ReadOnly, ReadWrite, Overwrite };
enum RCProjectUserEdits { NoEdits, AllEdits };
enum RCAttributeType { RowIndex = 0x80, ColumnIndex = 0x100 };
