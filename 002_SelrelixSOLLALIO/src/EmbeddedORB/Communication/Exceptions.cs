/*
 * Defines the exception types for failed ORB communication. ORBCommunicationException extends
 * AbstractORBCommunicationException, and the timeout and collision exceptions both derive from it,
 * so a single catch of the base type handles all three. Each class offers the usual four
 * constructors: empty, message, message with inner exception, and serialization. Each class is
 * marked Serializable.
 */
using System;
using System.Runtime.Serialization;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication
{
    [Serializable()]
    public class ORBCommunicationException : AbstractORBCommunicationException
    {
        public ORBCommunicationException()
            : base()
        {
        }

        public ORBCommunicationException( string message )
            : base( message )
        {
        }

        public ORBCommunicationException( string message, System.Exception inner )
            : base( message, inner )
        {
        }
        /// <summary>
        /// Deserialization constructor, which the runtime uses to rebuild the exception from
        /// serialized data; the subclasses below chain to it.
        /// </summary>
        public ORBCommunicationException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }


    /// <summary>
    /// Timeout case. It adds no data beyond the message and inner exception.
    /// </summary>
    [Serializable()]
    public class ORBCommunicationTimeoutException : ORBCommunicationException
    {
        public ORBCommunicationTimeoutException()
            : base()
        {
        }

        public ORBCommunicationTimeoutException( string message )
            : base( message )
        {
        }

        public ORBCommunicationTimeoutException( string message, System.Exception inner )
            : base( message, inner )
        {
        }
        public ORBCommunicationTimeoutException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }


    /// <summary>
    /// Collision case. It is also a plain subclass of ORBCommunicationException with no extra
    /// fields.
    /// </summary>
    [Serializable()]
    public class ORBCommunicationCollisionException : ORBCommunicationException
    {
        public ORBCommunicationCollisionException()
            : base()
        {
        }

        public ORBCommunicationCollisionException( string message )
            : base( message )
        {
        }

        public ORBCommunicationCollisionException( string message, System.Exception inner )
            : base( message, inner )
        {
        }
        public ORBCommunicationCollisionException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}
