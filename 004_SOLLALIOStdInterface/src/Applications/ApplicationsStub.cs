/*
 * Client-side proxy for the applications object that ApplicationsSkeleton serves. Each property
 * and method sends the id that the skeleton's switch maps to the same member, and reads back the
 * types the skeleton writes. Properties use the base helpers. Operations write their arguments,
 * then send and wait for the reply under a lock on the ORB's communication interface, and read the
 * result after the lock is released.
 */
using System;

using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Applications
{
    public sealed class ApplicationsStub : RemoteStub
    {
        /* Konstruktoren/Destruktoren */
        public ApplicationsStub(EmbeddedORBClient p_oORB, UInt32 p_uiRemoteORBAddress, Byte p_btRemoteObjectId) : 
            base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 156382845u)
        {
        }

        /* SIP interface */

        public Byte TargetDeviceType
        {
            get
            {
                return getUByteValue(-1570759816);       /* getter method id */
            }
            set
            {
                setUByteValue(value, -1691765572);       /* setter method id */
            }
        }

        public String TargetApplicationName
        {
            get
            {
                // The name travels as a String16 in both directions, matching the skeleton's
                // readString16 and writeString16 for this attribute.
                return getString16Value(576633457);    /* getter method id */
            }
            set
            {
                setString16Value(value, -1717451811);    /* setter method id */
            }
        }

        /// <summary>
        /// Read-only: the skeleton has no set case for this attribute.
        /// </summary>
        public float ProgressBar
        {
            get
            {
                return getFloatValue(-1824585177);       /* getter method id */
            }
        }


        public Byte getNumOfApplications()
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(377593120);
            // The lock pairs this send with its own reply, so other threads locking the same
            // interface cannot interleave their requests.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }

            // One byte is read from the reply; the skeleton writes exactly that from the count it
            // gets back.
            return (t_dataPacket.readUByte());
        }

        public Byte getDeviceType(Byte p_btAppNumber)
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(-811698340);
            // The app number is the only argument; the skeleton reads exactly one byte before
            // calling getDeviceType.
            t_dataPacket.writeUByte(p_btAppNumber);
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }

            return (t_dataPacket.readUByte());
        }

        public String getApplicationName(Byte p_btAppNumber)
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(1463398664);
            t_dataPacket.writeUByte(p_btAppNumber);
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }

            return (t_dataPacket.readString16());
        }

        public void flashTargetApplication()
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(1658883341);
            // The stub reads no value from the reply, but waiting for it keeps the request and its
            // reply together under the lock.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }
        }

        public void cancelTargetApplication()
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(720771386);
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }
        }

    }
}
