/*
 * Abstract base for server-side skeletons. Each subclass carries a type id and implements invoke,
 * which takes a function id with input and output packets and returns an OrbStatus plus a function
 * status.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.ServerSide
{
    public abstract class RemoteSkeleton
    {
        protected readonly UInt32 a_uiTypeID;
        
        internal UInt32 TypeID
        {
            get { return a_uiTypeID; }
        }

        public abstract OrbStatus invoke(int functionId, EIOP_DataPacket inputBuffer, EIOP_DataPacket outputBuffer, out EaoStatus functionStatus);

        protected RemoteSkeleton(UInt32 p_iTypeID)
        {
            a_uiTypeID = p_iTypeID;
        }
    }
}
