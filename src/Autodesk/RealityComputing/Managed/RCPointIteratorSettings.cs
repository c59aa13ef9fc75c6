/*
 * Mutable settings for point iteration: a read-only flag, a visible-points-only flag and a density
 * value. They are set through either constructor and can be changed later through properties.
 */
using System.Runtime.InteropServices;

namespace Autodesk.RealityComputing.Managed
{
    public class RCPointIteratorSettings
    {
        private bool _readOnly;
        private bool _visiblePointsOnly;
        private double _density;

        public RCPointIteratorSettings([MarshalAs(UnmanagedType.U1)] bool isReadOnly, [MarshalAs(UnmanagedType.U1)] bool isVisiblePointsOnly, double density)
        {   
            _readOnly = isReadOnly;
            _visiblePointsOnly = isVisiblePointsOnly;
            _density = density;
        }

        /// <summary>
        /// The defaults are read-only true, visible-points-only false and density -1.
        /// </summary>
        public RCPointIteratorSettings()
        {
            _readOnly = true;
            _visiblePointsOnly = false;
            _density = -1;
        }

        /*
         *		PUBLIC INTERFACE
         */
        public bool IsReadOnly
        {
            // The U1 attributes mark these bools as one byte for marshaling, the same as on the
            // other flag property.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _readOnly; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _readOnly = value; }
        }

        public bool IsVisiblePointsOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _visiblePointsOnly; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _visiblePointsOnly = value; }
        }

        public double Density
        {
            get { return _density; }
            set { _density = value; }
        }
    }
}
