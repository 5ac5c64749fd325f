/*
 * A proxy for one object on a remote ORB, reached through an EmbeddedORBClient. Each property
 * forwards to the base float getter or setter with its own fixed request number. setThreshold
 * builds its request packet itself, sends it and reads the reply.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.RID
{
    public class RIDStub : RemoteStub
    {
        /// <summary>
        /// The last base argument is the same fixed number RIDTraceableStub passes, and every
        /// request number below also matches that class, so the two stay in step.
        /// </summary>
        public RIDStub(EmbeddedORBClient p_oORB, UInt32 p_uiRemoteORBAddress, Byte p_btRemoteObjectId)
            : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 1843640708)
        {}

        public Single RawCps1
        {
            get
            {
                return getFloatValue(1048830066);
            }
        }

        public Single RawCps2
        {
            get
            {
                return getFloatValue(-1680053289);
            }
        }

        public Single FilteredCps
        {
            get
            {
                return getFloatValue(1047251209);
            }
        }

        public Single TimeConstant
        {
            get
            {
                return getFloatValue(-1217440851);
            }
            set
            {
                // The setter uses a request number distinct from the getter's, so a read and a
                // write are separate remote operations.
                setFloatValue(value, -1216953087);
            }
        }

        public Single ThresholdFb1
        {
            get
            {
                return getFloatValue(-1066958673);
            }
        }

        public Single ThresholdFb2
        {
            get
            {
                return getFloatValue(889356463);
            }
        }

        public void setThreshold(Single p_fVoltage)
        {
            EIOP_DataPacket oDataPacket = prepareDataRequest(-195343659);
            oDataPacket.writeFloat(p_fVoltage);

            // Send and receive run under one lock on the shared communication interface, so no
            // other caller holding that lock can slip its own exchange between them.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(oDataPacket);
                // The reply is read but no value is taken from it.
                oDataPacket = receiveDataResponse();
            }
        }
    }
}
