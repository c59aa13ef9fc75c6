/*
 * Holds a transform as three vectors (translation, scale and rotation), stored and returned
 * exactly as given, and formats them for display.
 */
using Autodesk.RealityComputing.Foundation;
using Autodesk.RealityComputing.Data;

namespace Autodesk.RealityComputing.Managed
{
    public struct RCTransform
    {
        private RCVector3d _translation;
        private RCVector3d _scale;
        private RCVector3d _rotation;

        /// <summary>
        /// The output starts with a newline and ends each of its three lines with one. The labels
        /// are padded to equal width so the values line up, and rotation is labelled as Euler
        /// angles.
        /// </summary>
        public override string ToString()
        {
            return "\n"
                + "Translation:            " + translation.ToString() + "\n"
                + "Scale:                  " + scale.ToString() + "\n"
                + "Rotation(Euler angles): " + rotation.ToString() + "\n";
        }

        public RCVector3d translation
        {
            get 
            {
                return _translation;
            }
            set
            {
                _translation = value;
            }
        }
        
        public RCVector3d scale
        {
            get 
            {
                return _scale;
            }
            set
            {
                _scale = value;
            }
        }
        
        public RCVector3d rotation
        {
            get 
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
            }
        }
    }
}
