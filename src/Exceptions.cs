using System;

namespace psadumpschema
{
    /// <summary>
    /// Base class for all panel backup exceptions.
    /// </summary>
    class PSADumpSchemaException : Exception {
        /// <summary>
        /// Base for this library's own errors. It is internal, so outside callers can catch it only
        /// as Exception.
        /// </summary>
        public PSADumpSchemaException(string message) : base(message) {}
    }

    /// <summary>
    /// Exception indicates that object data was not found.
    /// </summary>
    class ObjectNotFoundException : PSADumpSchemaException {
        /// <summary>
        /// Thrown when an object is looked up before it has been registered.
        /// </summary>
        public ObjectNotFoundException(string message) : base(message) {}
    }
}
