/*
 * Abstract base of the communication interface parameter objects, giving each one a virtual
 * shallow copy.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Base class for communication interface definition
    /// </summary>
    [Serializable]
    public abstract class ComInterface
    {
        /// <summary>
        /// Create a shallow clone
        /// </summary>
        /// <returns>Shallow cloned object</returns>
        public virtual ComInterface ShallowClone()
        {
            // MemberwiseClone keeps the runtime subtype, so this cast never yields null; reference
            // members such as lists stay shared with the original.
            return MemberwiseClone() as ComInterface;
        }
    }
}
