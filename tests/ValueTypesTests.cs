/*
 * Checks the managed value types (3D and 2D vectors, point, box, transform, color and the
 * spherical-model helpers) against fixed numbers and exact text. It covers arithmetic, tolerant
 * equality and normalizing, the text that ToString builds, and how values are written into native
 * structs through caller-supplied pointers. It also checks that native strings read as null come
 * back empty.
 */
using Autodesk.RealityComputing.Managed;
using Xunit;

public class ValueTypesTests
{
    [Fact]
    public void Vector3dArithmetic()
    {
        var a = new RCVector3d(0, 0, 0);
        var b = new RCVector3d(1, 2, 2);
        // The components are (1, 2, 2), so the squared distance from the origin is 1+4+4 = 9, and
        // the length is its root, 3.
        Assert.Equal(9, a.DistanceSqTo(b));
        Assert.Equal(3, b.Length());
        Assert.Equal(9, b.LengthSq());
        // 1·2 + 2·1 + 2·2 = 8.
        Assert.Equal(8, b.Dot(new RCVector3d(2, 1, 2)));
        // The equality tolerance lies between 3e-4 and 4e-4: the first offset counts as equal and
        // the next does not.
        Assert.True(a.Equality(new RCVector3d(3e-4, 0, 0)));
        Assert.False(a.Equality(new RCVector3d(4e-4, 0, 0)));
        Assert.Equal("(1.0000, 2.0000, 0.0000)", RCVector3d.Min(new RCVector3d(1, 5, 0), new RCVector3d(3, 2, 0)).ToString());
        Assert.Equal("(3.0000, 5.0000, 1.0000)", RCVector3d.Max(new RCVector3d(1, 5, 0), new RCVector3d(3, 2, 1)).ToString());
        Assert.Equal("(2.0000, 4.0000, 4.0000)", (b + b).ToString());
        Assert.Equal("(0.0000, 0.0000, 0.0000)", (b - b).ToString());
        Assert.Equal("(0.5000, 1.0000, 1.0000)", (0.5 * b).ToString());
        b.Normalize();
        // Normalizing divides by the length 3, giving 1/3 and 2/3, which ToString rounds to four
        // decimals.
        Assert.Equal("(0.3333, 0.6667, 0.6667)", b.ToString());
        a.Normalize();
        // A zero vector stays all zeros after Normalize, with no NaN components.
        Assert.Equal("(0.0000, 0.0000, 0.0000)", a.ToString());
    }

    [Fact]
    public void Vector2dArithmetic()
    {
        var v = new RCVector2d(1.5, 2);
        // Unlike the 3D vector, the 2D text has no fixed number of decimals.
        Assert.Equal("(3, 4)", (v + v).ToString());
        Assert.Equal("(0, 0)", (v - v).ToString());
        Assert.Equal("(3, 4)", (2 * v).ToString());
    }

    [Fact]
    public void TextOfValueTypes()
    {
        var point = new RCPoint { Position = new RCVector3d(1, 2, 3), Color = new RCColor(1, 2, 3, 4), Index = 7 };
        string text = point.ToString();
        Assert.Contains("Position:            (1.0000, 2.0000, 3.0000)\n", text);
        Assert.Contains("Color:               (1, 2, 3, 4)\n", text);
        // While the Has flags are false, placeholder text takes the place of the classification
        // and intensity values.
        Assert.Contains("Classification:      Has no classification\n", text);
        Assert.Contains("Intensity:           Has no itensity\n", text);
        // The index line always ends the text, and its label has no colon.
        Assert.EndsWith("Index                7\n", text);
        point.HasClassification = true;
        point.Classification = 5;
        point.HasItensity = true;
        point.Intensity = 0.5f;
        point.Deleted = true;
        text = point.ToString();
        Assert.Contains("Classification:      5\n", text);
        Assert.Contains("Intensity:           0.5\n", text);
        Assert.Contains("Deleted:             Yes\n", text);

        var box = new RCBox { minPoint = new RCVector3d(0, 0, 0), maxPoint = new RCVector3d(1, 1, 1) };
        Assert.Equal("Min point:  (0.0000, 0.0000, 0.0000).\nMax point:  (1.0000, 1.0000, 1.0000)", box.ToString());
        var transform = new RCTransform { translation = new RCVector3d(1, 0, 0), scale = new RCVector3d(1, 1, 1) };
        Assert.Equal("\nTranslation:            (1.0000, 0.0000, 0.0000)\nScale:                  (1.0000, 1.0000, 1.0000)\n"
            + "Rotation(Euler angles): (0.0000, 0.0000, 0.0000)\n", transform.ToString());
        Assert.Equal("Start:  0. End: 6.5. Step: 0.5", new RCSphericalModel.AngularParameters(0, 6.5, 0.5).ToString());
        Assert.Equal("Azimuth:  1.5. Elevation: -0.25", new RCSphericalModel.PolarIndex(1.5, -0.25).ToString());
    }

    [Fact]
    public unsafe void IntoNativeStorage()
    {
        var v = new RCVector3d(1, 2, 3);
        AcGePoint3d point;
        // Each conversion writes through the given pointer and returns that same pointer, so the
        // result can be chained.
        Assert.True(v.ToAcGePoint3D(&point) == &point);
        Assert.Equal((1.0, 2.0, 3.0), (point.x, point.y, point.z));
        AcGeVector3d vector;
        Assert.True(v.ToAcGeVector3D(&vector) == &vector);
        Assert.Equal((1.0, 2.0, 3.0), (vector.x, vector.y, vector.z));

        var w = new RCVector2d(4, 5);
        Autodesk.RealityComputing.Foundation.RCVector2d native;
        Assert.True(w.ToReCapObject(&native) == &native);
        Assert.Equal((4.0, 5.0), (native.x, native.y));
        AcGeVector2d vector2;
        // On the 2D vector, ToAcGeVector3D fills an AcGeVector2d.
        Assert.True(w.ToAcGeVector3D(&vector2) == &vector2);
        Assert.Equal((4.0, 5.0), (vector2.x, vector2.y));

        Autodesk.RealityComputing.Foundation.RCColor color;
        Assert.True(new RCColor(10, 20, 30, 40).ToReCapObject(&color) == &color);
        Assert.Equal((10, 20, 30, 40), (color.r, color.g, color.b, color.a));

        // Every byte is set to a nonzero value first, so the check below can show that
        // DisposeNative cleared the whole buffer.
        byte* plane = stackalloc byte[24];
        for (int i = 0; i < 24; i++)
            plane[i] = 0xFF;
        AcGePlane.DisposeNative((AcGePlane*)plane);
        for (int i = 0; i < 24; i++)
            Assert.Equal(0, plane[i]);
    }

    [Fact]
    public unsafe void NullNativeStringReadsEmpty()
    {
        // A null native pointer converts to an empty string, not to null.
        Assert.Equal("", Module1.convertFromRecapANSI(null));
        Assert.Equal("", Module1.convertFromRecapUnicode(null));
    }
}
