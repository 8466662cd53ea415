using System;
using System.Runtime.Serialization;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls.Exceptions
{
    /// <summary>
    /// Raised when a resource of the controls (an icon) cannot be loaded.
    /// </summary>
    [Serializable]
    public class ResourceException : Exception
    {
        /// <summary>
        /// Initializes a new instance with the exception that made the load fail.
        /// </summary>
        public ResourceException(Exception innerException)
            : base("A resource of the DTM user interface could not be loaded.", innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance from serialized data.
        /// </summary>
        protected ResourceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
