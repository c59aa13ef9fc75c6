/*
 * Gives each point attribute its own bit, so a set of attributes is their bitwise OR; for example,
 * Position | Color is 0b11, or 3.
 */
using System;

namespace Autodesk.RealityComputing.Managed;

/// <summary>
/// Bit patterns identifying a type of point attribute.
/// </summary>
[Flags]
public enum RCAttributeType
{
    /// <summary>
    /// Zero marks an empty set, and HasFlag(None) is true for any value.
    /// </summary>
    None = 0b_0000_0000_0000,
    Position = 0b_0000_0000_0001,
    Color = 0b_0000_0000_0010,
    Intensity = 0b_0000_0000_0100,
    Classification = 0b_0000_0000_1000,
    Normal = 0b_0000_0001_0000,
    SegmentId = 0b_0000_0010_0000,
    TimeStamp = 0b_0000_0100_0000,
    RowIndex = 0b_0000_1000_0000,
    ColumnIndex = 0b_0001_0000_0000,
    End = 0b_0010_0000_0000,
};
