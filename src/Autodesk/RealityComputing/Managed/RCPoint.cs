using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Snapshot of one point's data; Intensity and Classification are only meaningful when their
    /// Has flags are set.
    /// </summary>
    public struct RCPoint
    {
        private RCVector3d _position;
        private RCVector3d _normal;
        private RCColor _color;
        private bool _deleted;
        private bool _readOnly;
        private byte _classification;
        private float _intensity;
        private byte _normalizedIntensity;
        private int _regionId;
        private bool _hasIntensity;
        /// <summary>
        /// Guards _classification; ToString prints a placeholder when this is false.
        /// </summary>
        private bool _hasClassification;
        /// <summary>
        /// Identifies the point's source; nothing here checks it against any buffer size.
        /// </summary>
        private ulong _index;

        /// <summary>
        /// Position of the point
        /// </summary>
        public RCVector3d Position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// Normal of the point
        /// </summary>
        public RCVector3d Normal
        {
            get { return _normal; }
            set { _normal = value; }
        }

        /// <summary>
        /// Color of the point
        /// </summary>
        public RCColor Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// True if the point is marked as deleted, otherwise false
        /// </summary>
        public bool Deleted
        {
            // Marshalled as a one-byte boolean to match native bool.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _deleted; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _deleted = value; }
        }

        /// <summary>
        /// True if the point's internal data is read-only, otherwise false
        /// </summary>
        public bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _readOnly; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _readOnly = value; }
        }

        /// <summary>
        /// The point's classification, if any
        /// </summary>
        public byte Classification
        {
            get { return _classification; }
            set { _classification = value; }
        }

        /// <summary>
        /// The point's intensity, if any
        /// </summary>
        public float Intensity
        {
            get { return _intensity; }
            set { _intensity = value; }
        }

        /// <summary>
        /// A normalized version of the point's intensity (see Intensity, above), if any
        /// </summary>
        public byte NormalizedIntensity
        {
            get { return _normalizedIntensity; }
            set { _normalizedIntensity = value; }
        }

        /// <summary>
        /// The index of the region the point belongs to
        /// </summary>
        public int Region
        {
            get { return _regionId; }
            set { _regionId = value; }
        }

        /// <summary>
        /// True if the intensity member is valid, false otherwise
        /// </summary>
        public bool HasItensity
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _hasIntensity; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _hasIntensity = value; }
        }

        /// <summary>
        /// True if the classification member is valid, false otherwise
        /// </summary>
        public bool HasClassification
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _hasClassification; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _hasClassification = value; }
        }

        /// <summary>
        /// This value identifies the source of the point
        /// </summary>
        public ulong Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// NormalizedIntensity, Region and Index are printed regardless of the Has flags.
        /// </summary>
        public override string ToString()
        {
            var str = ("Point info:\n");
            str += ("Position:            " + _position.ToString() + "\n");
            str += ("Normal:              " + _normal.ToString() + "\n");
            str += ("Color:               " + _color.ToString() + "\n");
            str += ("Deleted:             " + ((_deleted) ? ("Yes") : ("No")) + "\n");
            str += ("Read Only:           " + ((_readOnly) ? ("Yes") : ("No")) + "\n");
            str += ("Classification:      " + ((_hasClassification) ? ("" + _classification) : ("Has no classification")) + "\n");
            str += ("Intensity:           " + ((_hasIntensity) ? ("" + _intensity) : ("Has no itensity")) + "\n");
            str += ("NormalizedIntensity: " + _normalizedIntensity + "\n");
            str += ("Region:              " + _regionId + "\n");
            str += ("Index                " + _index + "\n");
            return str;
        }
    }
}
