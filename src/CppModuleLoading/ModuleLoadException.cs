/*
 * Exception used when a C++ module fails to load; Nested holds the message text for a failure that
 * follows the primary one.
 */
using System;
using System.Runtime.Serialization;

namespace CppModuleLoading
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        /// <summary>
        /// Rebuilds the exception from serialized data, as the Serializable attribute needs.
        /// </summary>
        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }
}
