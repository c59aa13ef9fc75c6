/*
 * Exercises each native-backed wrapper alone, without a project, checking sizes, attributes,
 * counts, formatting and filter kinds. It also disposes one of every wrapper.
 */
using System;
using Autodesk.RealityComputing.Managed;
using Xunit;

public class NativeObjectsTests
{
    [Fact]
    public void PointBufferSizes()
    {
        using var buffer = new RCPointBuffer();
        // A new buffer holds 0 points; Resize sets the count and Clear brings it back to 0.
        Assert.Equal(0u, buffer.GetSize());
        buffer.Resize(5);
        Assert.Equal(5u, buffer.GetSize());
        buffer.Clear();
        Assert.Equal(0u, buffer.GetSize());
    }

    [Fact]
    public void PointBufferAttributes()
    {
        using var buffer = new RCPointBuffer();
        Assert.False(buffer.HasAttribute(RCAttributeType.Color));
        Assert.True(buffer.AddAttribute(RCAttributeType.Color));
        // Adding an attribute that is already present returns false, and so does removing one that
        // is absent.
        Assert.False(buffer.AddAttribute(RCAttributeType.Color));
        Assert.True(buffer.HasAttribute(RCAttributeType.Color));
        Assert.False(buffer.HasAttribute(RCAttributeType.Normal));
        Assert.True(buffer.RemoveAttribute(RCAttributeType.Color));
        Assert.False(buffer.RemoveAttribute(RCAttributeType.Color));
        Assert.False(buffer.HasAttribute(RCAttributeType.Color));
    }

    [Fact]
    public void PointBufferRowAndColumnIndexes()
    {
        using var buffer = new RCPointBuffer();
        buffer.Resize(2);
        // The row and column index setters fail until their attribute is added, and each attribute
        // enables only its own setter.
        Assert.False(buffer.SetColumnIndexAt(1, 7));
        Assert.False(buffer.SetRowIndexAt(1, 7));
        buffer.AddAttribute(RCAttributeType.ColumnIndex);
        Assert.True(buffer.SetColumnIndexAt(1, 7));
        // Index 2 is past the end of a buffer resized to 2, so the setter fails even with the
        // attribute present.
        Assert.False(buffer.SetColumnIndexAt(2, 7));
        Assert.False(buffer.SetRowIndexAt(1, 7));
        buffer.AddAttribute(RCAttributeType.RowIndex);
        Assert.True(buffer.SetRowIndexAt(1, 7));
        Assert.False(buffer.SetRowIndexAt(2, 7));
    }

    [Fact]
    public void PointBufferCoordinateType()
    {
        using var buffer = new RCPointBuffer();
        Assert.Equal(RCCoordinateType.Cartesian, buffer.GetCoordinateType());
        buffer.SetCoordinateType(RCCoordinateType.Spherical);
        Assert.Equal(RCCoordinateType.Spherical, buffer.GetCoordinateType());
    }

    [Fact]
    public void SphericalModelCountsAndPrecision()
    {
        using var model = new RCSphericalModel(new RCSphericalModel.AngularParameters(0, 6, 0.5),
                                               new RCSphericalModel.AngularParameters(-1, 1, 0.3));
        // Columns are the azimuth span over its step, 6 / 0.5 = 12. Rows come out as 7 for a span
        // of 2 at step 0.3, which is about 6.67.
        Assert.Equal(12u, model.GetColumnCount());
        Assert.Equal(7u, model.GetRowCount());
        Assert.Equal(6.0 / 1024, model.ComputeTargetPrecision(10));
        using var flat = new RCSphericalModel(new RCSphericalModel.AngularParameters(0, 1, 0.1),
                                              new RCSphericalModel.AngularParameters(0, 8, 0));
        // A zero elevation step yields 0 rows instead of failing, and the precision for an
        // argument of 3 is then 1.0.
        Assert.Equal(0u, flat.GetRowCount());
        Assert.Equal(1.0, flat.ComputeTargetPrecision(3));
    }

    [Fact]
    public void CylinderProperties()
    {
        using var cylinder = new RCCylinder();
        Assert.False(cylinder.IsBounded());
        // A new cylinder points along z, and vectors format with four decimals.
        Assert.Equal("(0.0000, 0.0000, 1.0000)", cylinder.AxisOfSymmetry.ToString());
        cylinder.Origin = new RCVector3d(1, 2, 3);
        cylinder.AxisOfSymmetry = new RCVector3d(0, 1, 0);
        cylinder.Radius = 0.5;
        cylinder.Height = 4;
        Assert.True(cylinder.IsBounded());
        // ToString puts origin, radius, axis and height on separate lines; vectors show four
        // decimals, while radius and height print as plain numbers.
        Assert.Equal("Origin:  (1.0000, 2.0000, 3.0000).\nRadius:  0.5.\nAxis of Symmetry:  (0.0000, 1.0000, 0.0000).\nHeight:  4",
                     cylinder.ToString());
    }

    [Fact]
    public void FilterTypes()
    {
        using var inverse = new RCInverseFilter();
        using var multiple = new RCMultiSpatialFilter();
        using var multiPlane = new RCMultiPlaneSpatialFilter();
        Assert.Equal(FilterType.Inverse, inverse.GetType());
        Assert.Equal(FilterType.Multiple, multiple.GetType());
        Assert.Equal(FilterType.MultiPlane, multiPlane.GetType());
    }

    [Fact]
    public void ProjectionCallsAndDisposeOnEachWrapper()
    {
        var projection = new RCProjection();
        projection.SetOrthographic(-1, 1, -1, 1, 0.1, 100);
        projection.SetPerspective(60, 1.5, 0.1, 100);
        // The projection is not in a using statement, so it is disposed in this loop along with
        // one of every other wrapper, including a spherical model built from default parameters.
        IDisposable[] wrappers = { projection, new RCPointBuffer(), new RCCylinder(), new RCBoundBlock3d(), new RCInverseFilter(),
            new RCMultiSpatialFilter(), new RCMultiPlaneSpatialFilter(),
            new RCSphericalModel(new RCSphericalModel.AngularParameters(), new RCSphericalModel.AngularParameters()) };
        foreach (IDisposable wrapper in wrappers)
            wrapper.Dispose();
    }
}
