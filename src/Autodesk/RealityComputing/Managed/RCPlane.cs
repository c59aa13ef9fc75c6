/*
 * Holds a plane as plain values: an origin, a normal, U and V axes and four coefficients, each
 * behind a property that only reads or writes its backing field. No setter checks or recomputes
 * any other field. Changing Normal leaves the axes and coefficients as they were, so keeping them
 * consistent is up to the caller.
 */
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Because this is a struct, every assignment or property read copies the whole plane. Setting
    /// a property on a copy leaves the original unchanged.
    /// </summary>
    public struct RCPlane
    {
        private RCVector3d _origin;
        private RCVector3d _normal;
        private RCVector3d _uAxis;
        private RCVector3d _vAxis;
        private double     _a;
        private double     _b;
        private double     _c;
        private double     _d;
        public RCVector3d Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                _origin = value;
            }
        }

        public RCVector3d Normal
        {
            get
            {
                return _normal;
            }
            set
            {
                _normal = value;
            }
        }

        public RCVector3d UAxis
        {
            get
            {
                return _uAxis;
            }
            set
            {
                _uAxis = value;
            }
        }

        public RCVector3d VAxis
        {
            get
            {
                return _vAxis;
            }
            set
            {
                _vAxis = value;
            }
        }

        public double CoefficientA
        {
            get
            {
                return _a;
            }
            set
            {
                _a = value;
            }
        }

        public double CoefficientB
        {
            get
            {
                return _b;
            }
            set
            {
                _b = value;
            }
        }

        public double CoefficientC
        {
            get
            {
                return _c;
            }
            set
            {
                _c = value;
            }
        }

        public double CoefficientD
        {
            get
            {
                return _d;
            }
            set
            {
                _d = value;
            }
        }
    }
}
