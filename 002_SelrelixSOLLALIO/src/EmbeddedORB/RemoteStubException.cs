/*
 * Abstract base for stub exceptions that passes message and inner exception straight to
 * System.Exception.
 */
using System;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
    public abstract class RemoteStubException : System.Exception
    {
        public RemoteStubException() : base() { }
        public RemoteStubException(string message) : base(message) { }
        public RemoteStubException(string message, Exception inner) : base(message, inner) { }
    }
}
