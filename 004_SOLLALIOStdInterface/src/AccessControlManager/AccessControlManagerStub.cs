/*
 * Client-side proxy for a remote access-control object: each property and method turns a local
 * call into a request to the remote object chosen by the constructor's ORB client, remote address
 * and object id. Properties go through the base class's typed get and set helpers. Each getter has
 * its own numeric id and each setter a separate one, so a read-only property simply has no setter
 * id. Operations build a packet with prepareDataRequest and write their arguments in parameter
 * order. They then send and wait for the reply while holding a lock on the ORB's communication
 * interface, and read any result after the lock is released.
 */
using System;

using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.AccessControlManager
{
    /// <summary>
    /// Each instance is bound to one remote object: the constructor passes the ORB client, remote
    /// address and object id to the base together with the fixed value 532851941u, and every
    /// request below goes to that target.
    /// </summary>
    public sealed class AccessControlManagerStub : RemoteStub
    {
        /* Konstruktoren/Destruktoren */
        public AccessControlManagerStub(EmbeddedORBClient p_oORB, UInt32 p_uiRemoteORBAddress, Byte p_btRemoteObjectId) : 
            base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 532851941u)
        {
        }

        /* SIP interface */

        public UInt16 LockingStates
        {
            get
            {
                // Read-only: the value comes back as an unsigned 16-bit number through the base
                // helper, and no setter id exists for this attribute.
                return getUShortValue(1195923585);      /* getter method id */
            }
        }

        /// <summary>
        /// Reading and writing use two different ids, so the getter and the setter reach two
        /// distinct remote functions.
        /// </summary>
        public UInt16 SimLockingStates
        {
            get
            {
                return getUShortValue(-1038158773);      /* getter method id */
            }
            set
            {
                setUShortValue(value, -1020268673);      /* setter method id */
            }
        }

        public bool ParameterChanged
        {
            get
            {
                return getBoolValue(-1782469389);        /* getter method id */
            }
        }

        public bool LockStateSimOn
        {
            get
            {
                return getBoolValue(1898051257);        /* getter method id */
            }
            set
            {
                setBoolValue(value, 1919337493);        /* setter method id */
            }
        }

        public bool MaintenanceCodeAssigned
        {
            get
            {
                return getBoolValue(-868373920);        /* getter method id */
            }
        }

        public Byte VisibilitySelection
        {
            get
            {
                return getUByteValue(1225718331);       /* getter method id */
            }
        }

        public Byte AccessLevelSelection
        {
            get
            {
                return getUByteValue(-995857000);       /* getter method id */
            }
        }

        public bool WriteProtected
        {
            get
            {
                return getBoolValue(65751181);        /* getter method id */
            }
        }

        /// <summary>
        /// The three access-code properties are read/write unsigned 32-bit values, each with its
        /// own getter id and setter id.
        /// </summary>
        public UInt32 AccessCode
        {
            get
            {
                return getUIntValue(632994689);        /* getter method id */
            }
            set
            {
                setUIntValue(value, 633441917);        /* setter method id */
            }
        }

        public UInt32 NewAccessCode
        {
            get
            {
                return getUIntValue(-1718435415);        /* getter method id */
            }
            set
            {
                setUIntValue(value, -1703930851);        /* setter method id */
            }
        }

        public UInt32 ConfirmedNewAccessCode
        {
            get
            {
                return getUIntValue(-10140656);        /* getter method id */
            }
            set
            {
                setUIntValue(value, -752212980);        /* setter method id */
            }
        }


        public void lockDevice(Byte p_btLockCode, UInt32 p_uiAccessCode)
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(1166943341);
            // Arguments go into the packet in parameter order, one byte and then a 32-bit value;
            // this order is the request layout, so swapping the writes changes what the remote
            // side reads.
            t_dataPacket.writeUByte(p_btLockCode);
            t_dataPacket.writeUInt(p_uiAccessCode);
            // Send and receive happen under one lock on the shared communication interface, so no
            // other stub that locks the same object can slip its request between this send and the
            // matching reply.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                // The reply is awaited even though lockDevice returns nothing, which keeps each
                // request paired with its own reply before the lock is released.
                t_dataPacket = receiveDataResponse();
            }
        }

        public void unlockDevice(Byte p_btUnlockCode, UInt32 p_uiAccessCode)
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(1524584771);
            t_dataPacket.writeUByte(p_btUnlockCode);
            t_dataPacket.writeUInt(p_uiAccessCode);
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }
        }

        public void releaseExclusiveAccess()
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(766442314);
            // No arguments are written, so the request holds only what prepareDataRequest put in
            // it for this operation id.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }
        }

        public bool activateNewAccessCode()
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(1234177098);
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }

            // Reading can wait until after the lock because the reply is held in the local
            // t_dataPacket; the bool read here is the method's result.
            return (t_dataPacket.readBool());
        }

        public void resetAccessCodeToDefault()
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(1442845970);
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }
        }

        public bool checkTransactionAccess(Byte p_btInterfaceIndex, UInt16 p_usAccessControl, bool p_bWriteAccess)
        {
            /* requests for data must always be synchronized */
            EIOP_DataPacket t_dataPacket = prepareDataRequest(-676476382);
            // Three arguments are written in order: a byte, a 16-bit value, then a bool; the
            // layout must match what the remote side reads for this id.
            t_dataPacket.writeUByte(p_btInterfaceIndex);
            t_dataPacket.writeUShort(p_usAccessControl);
            t_dataPacket.writeBool(p_bWriteAccess);
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(t_dataPacket);
                t_dataPacket = receiveDataResponse();
            }

            return (t_dataPacket.readBool());
        }

    }
}
