/*
 * Runs one node of a packet-based request/response protocol over a shared communication link. It
 * answers hello, locate and data requests for its registered skeleton objects, and it also sends
 * hello and locate requests of its own and builds stubs from the answers. Every outgoing packet
 * goes through sendEIOP_Packet, which computes the CRC. Every incoming packet goes through
 * receiveEIOP_Packet, which checks the CRC, applies the address mask and turns error packets
 * addressed here into exceptions. Client calls hold the link's monitor through lockORB for one
 * exchange. listen handles one received packet per call and can relay packets for other addresses
 * through a matching bridging client.
 */
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using System;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
    public class EmbeddedOrbServer
    {
        /// <summary>
        /// A destination equal to this value is accepted by the receive filters whatever the local
        /// address and mask are.
        /// </summary>
        public const uint EIOP_BROADCAST_ADDRESS = 0xFFFFFFFF;

        /// <summary>
        /// All timeouts are in milliseconds; the Timeout and InterfaceTimeout setters accept values
        /// from 0 to EIOP_TIMEOUT_MAX inclusive.
        /// </summary>
        private const int EIOP_TIMEOUT_DEFAULT = 300;   // = 300 ms
        public const int EIOP_TIMEOUT_MAX = 15000;      // = 15.000 ms

        public const int EIOP_LATENCY_MAX = 1000;      // = 1.000 ms

        public const byte EIOP_RETRIES_MAX = 10;

        protected ORB_Communication _commInterface = null;

        protected uint _localAddress;
        /// <summary>
        /// Shared counter that stamps every outgoing request. As a byte it wraps from 255 to 0 in
        /// the default unchecked context. Responses built by this server copy the request's id
        /// instead.
        /// </summary>
        protected byte _actualRequestId;

        /// <summary>
        /// When true, InterfaceTimeout is also written to the link's ReadTimeout and WriteTimeout.
        /// Receive waits themselves use _timeout.
        /// </summary>
        protected bool _interfaceTimeoutRelay = false;

        protected int _timeout = EIOP_TIMEOUT_DEFAULT;
        protected int _interfaceTimeout = EIOP_TIMEOUT_DEFAULT;

        /// <summary>
        /// Number of extra attempts locate makes after a communication failure, so locate makes
        /// _retries + 1 attempts in total.
        /// </summary>
        protected int _retries = 0;
        protected int _retryLatentencyTime = 0;

        /// <summary>
        /// Milliseconds lockORB waits for the link's monitor before giving up.
        /// </summary>
        protected int _lockTimeOut = 10;              // = 10 ms

        protected string _oRBIdentification = null;

        /// <summary>
        /// A registered object's position in this list is the object id sent in locate responses
        /// and used as the index for data requests, so reordering the list changes the ids.
        /// </summary>
        protected System.Collections.Generic.List<RemoteObjectItem> _remoteObjectItemList = null;
        protected System.Collections.Generic.List<ForwardingItem> _forwardingItemList = null;
        protected System.Collections.Generic.List<BridgingItem> _bridgingItemList = null;

        public uint LocalAddress
        {
            get
            {
                return _localAddress;
            }
            set
            {
                _localAddress = value;
            }
        }

        public ORB_Communication CommunicationInterface
        {
            get
            {
                return _commInterface;
            }
            set
            {
                _commInterface = value;
                // Reassigning the property to itself runs its setter again, so a newly attached
                // link receives the current timeout when relaying is on.
                InterfaceTimeout = InterfaceTimeout;
            }
        }

        public int MaxTimeout { get { return EIOP_TIMEOUT_MAX; } }
        public int Timeout
        {
            get
            {
                return _timeout;
            }
            set
            {
                if ((value >= 0) && (value <= EIOP_TIMEOUT_MAX))
                {
                    _timeout = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Argument of EmbeddedORBClient.Timeout is out of range.");
                }
            }
        }

        public int InterfaceTimeout
        {
            get
            {
                return _interfaceTimeout;
            }
            set
            {
                if ((value >= 0) && (value <= EIOP_TIMEOUT_MAX))
                {
                    _interfaceTimeout = value;
                    // The value is pushed to the link only when relaying is on and a link is
                    // attached; otherwise it is only stored.
                    if (_interfaceTimeoutRelay && (_commInterface != null))
                    {
                        _commInterface.ReadTimeout = _interfaceTimeout;
                        _commInterface.WriteTimeout = _interfaceTimeout;
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Argument of EmbeddedORBClient.InterfaceTimeout is out of range.");
                }
            }
        }

        public bool InterfaceTimeoutRelay
        {
            get
            {
                return _interfaceTimeoutRelay;
            }
            set
            {
                _interfaceTimeoutRelay = value;

                if (_interfaceTimeoutRelay)
                {
                    // Enabling relaying pushes the stored value to the link at once. Disabling it
                    // leaves whatever the link already has.
                    InterfaceTimeout = InterfaceTimeout;
                }
            }
        }

        public int MaxRetries { get { return EIOP_RETRIES_MAX; } }
        public int Retries
        {
            get
            {
                return _retries;
            }
            set
            {
                // Accepts 0 to 10 retries; for example 11 throws and keeps the previous value.
                if ((value >= 0) && (value <= EIOP_RETRIES_MAX))
                {
                    _retries = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Argument of EmbeddedORBClient.Retries is out of range.");
                }
            }
        }

        public int MaxRetryLatencyTime { get { return EIOP_LATENCY_MAX; } }
        public int RetryLatencyTime
        {
            get
            {
                return _retryLatentencyTime;
            }
            set
            {
                // Accepts a pause of 0 to 1000 ms between locate attempts; 0 means retry without
                // sleeping.
                if ((value >= 0) && (value <= EIOP_LATENCY_MAX))
                {
                    _retryLatentencyTime = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Argument of EmbeddedORBClient.RetryLatencyTime is out of range.");
                }
            }
        }

        /// <summary>
        /// The default of all ones requires the whole destination to equal LocalAddress. With mask
        /// 0xFFFFFF00 and local 0x12345601, destination 0x123456AB also counts as local.
        /// </summary>
        protected uint _localAddressMask = EIOP_BROADCAST_ADDRESS;
        public uint LocalAddressMask
        {
            get
            {
                return _localAddressMask;
            }
            set
            {
                _localAddressMask = value;
            }
        }

        /// <summary>
        /// These counts report 0 while the matching list is null.
        /// </summary>
        public int RegisteredRemoteObjectsNbr { get { if (_remoteObjectItemList != null) return _remoteObjectItemList.Count; else return 0; } }
        public int RegisteredForwardingItemsNbr { get { if (_forwardingItemList != null) return _forwardingItemList.Count; else return 0; } }
        public int RegisteredBridgingItemsNbr { get { if (_bridgingItemList != null) return _bridgingItemList.Count; else return 0; } }

        public int LockTimeOut
        {
            get { return _lockTimeOut; }
            set { _lockTimeOut = value; }
        }

        /// <summary>
        /// Forwarding and bridging lists start as null; bridging can be attached later through
        /// registerBridgingInformation. The remote object list is stored as given and not copied.
        /// </summary>
        public EmbeddedOrbServer(
            ORB_Communication commInterface,
            uint localAddress,
            string orbRemoteIdentification,
            System.Collections.Generic.List<RemoteObjectItem> remoteObjectItemList,
            int lockTimeout
        )
        {
            _commInterface = commInterface;
            _localAddress = localAddress;
            _oRBIdentification = orbRemoteIdentification;

            registerRemoteObjects(remoteObjectItemList);
            registerForwardingInformation(null);
            registerBridgingInformation(null);
            _lockTimeOut = lockTimeout;
        }

        /// <summary>
        /// Uses the link object itself as the monitor, so any code that locks the same link, such
        /// as executeBridge on a bridging client, is excluded as well. Returns false if the monitor
        /// isn't free within LockTimeOut ms.
        /// </summary>
        public bool lockORB()
        {
            return System.Threading.Monitor.TryEnter(_commInterface, LockTimeOut);
        }


        /// <summary>
        /// Monitor.Exit throws when the calling thread doesn't hold the monitor. That exception is
        /// caught here, so unlocking after a failed lock just returns false.
        /// </summary>
        public bool unlockORB()
        {
            try
            {
                System.Threading.Monitor.Exit(_commInterface);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public ORB_Information hello(uint remoteORBAddress)
        {
            return hello(remoteORBAddress, null);
        }

        /// <summary>
        /// The finally block always unlocks. Every failure, including a lock timeout or a wrong
        /// reply type, reaches the caller as RemoteORBNotFoundException with the cause as inner
        /// exception.
        /// </summary>
        public ORB_Information hello(uint remoteORBAddress, string prefix)
        {
            try
            {
                if (lockORB())
                {
                    sendHelloRequest(remoteORBAddress, prefix);
                    return receiveHelloResponse();
                }
                else
                {
                    throw new EmbeddedORBException("ORB Lock Time Out Error.");
                }
            }
            catch (System.Exception ex)
            {
                throw new RemoteORBNotFoundException("RemoteORB with address '" + String.Format("0x{0:X2}", remoteORBAddress) + "' not found!", ex);
            }
            finally
            {
                unlockORB();
            }
        }

        protected void sendHelloRequest(uint remoteORBAddress, string prefix)
        {
            EIOP_DataPacket request = new EIOP_DataPacket();

            request.SourceAddress = _localAddress;
            request.DestinationAddress = remoteORBAddress;
            request.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_HELLO_REQUEST;
            request.RequestId = _actualRequestId++;

            // The prefix is written only when non-empty. The answering side in sendHelloResponse
            // includes its identification only when the request carries no data.
            if ((prefix != null) && !prefix.Equals(""))
            {
                request.writeString16(prefix);
            }

            sendEIOP_Packet(request);
        }

        protected ORB_Information receiveHelloResponse()
        {
            ORB_Information orbInfo = new ORB_Information();
            EIOP_DataPacket response = receiveEIOP_Packet();
            // Error packets addressed here have already been turned into exceptions by
            // receiveEIOP_Packet. Any other unexpected type is rejected at this point.
            if (response.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_HELLO_RESPONSE)
            {
                orbInfo.a_uiAddress = response.SourceAddress;
                orbInfo.a_osIdentification = response.readString64();
            }
            else
            {
                throw new EmbeddedORBException("Invalid EIOP message");
            }
            return orbInfo;
        }

        public RemoteStub locate(uint remoteORBAddress, string objectIdentifier, System.Type stubObjectType)
        {
            LocateInformation locateInformation = new LocateInformation();
            RemoteStub result;
            // Retry trace with _retries = 2: the first failure sleeps and leaves tries at 1, the
            // second leaves 0, and the third failure is rethrown. On success tries becomes 0 and
            // then -1, which ends the loop.
            int tries = _retries;

            try
            {
                if (lockORB())
                {
                    do
                    {
                        try
                        {
                            sendLocateRequest(remoteORBAddress, objectIdentifier);
                            locateInformation = receiveLocateResponse();
                            tries = 0;
                        }
                        catch (ORBCommException ex)
                        {
                            if (tries == 0)
                            {
                                throw ex;
                            }
                            else
                            {
                                if (_retryLatentencyTime > 0)
                                {
                                    System.Threading.Thread.Sleep(_retryLatentencyTime);
                                }
                            }
                        }
                        tries--;
                    } while (tries >= 0);

                    unlockORB();
                }
                else
                {
                    throw new EmbeddedORBException("ORB Lock Time Out");
                }

                // Stubs talk through an EmbeddedORBClient on this server's link; the stub type's
                // first constructor takes (client, uint address, byte object id), a traceable stub
                // also the object identifier.
                var client = new EmbeddedORBClient(_commInterface, _localAddress) { Timeout = _timeout, Retries = _retries, RetryLatencyTime = _retryLatentencyTime };
                var args = stubObjectType.IsSubclassOf(typeof(TraceableRemoteStub)) ? new object[] { client, remoteORBAddress, locateInformation.RemoteObjectId, objectIdentifier } : new object[] { client, remoteORBAddress, locateInformation.RemoteObjectId };
                result = (RemoteStub)stubObjectType.GetConstructors()[0].Invoke(args);
            }
            catch (Exception ex)
            {
                // Unlocking here is needed when a failure happens while the monitor is held. After
                // the normal unlock above it only returns false.
                unlockORB();
                throw new RemoteObjectNotFoundException("Remoteobject '" + objectIdentifier + "' not found!", ex);
            }

            // This check runs outside the try, so a type mismatch surfaces unwrapped. The stub's
            // own type id must equal the type the remote server reported for the object.
            if (result.a_uiDataTypeId != locateInformation.RemoteObjectType)
            {
                throw new RemoteObjectNotFoundException("Remoteobject '" + objectIdentifier + "' fits not the data type of the stub object!");
            }

            return result;
        }

        protected void sendLocateRequest(uint remoteORBAddress, string objectIdentifier)
        {
            EIOP_DataPacket request = new EIOP_DataPacket();

            request.SourceAddress = _localAddress;
            request.DestinationAddress = remoteORBAddress;
            request.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_LOCATE_REQUEST;
            request.RequestId = _actualRequestId++;

            // The identifier uses 32-style string encoding, which sendLocateResponse reads back
            // with readString32.
            request.writeString32(objectIdentifier);

            sendEIOP_Packet(request);
        }

        protected LocateInformation receiveLocateResponse()
        {
            LocateInformation locateInformation = new LocateInformation();
            EIOP_DataPacket response = receiveEIOP_Packet();
            if (response.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_LOCATE_RESPONSE)
            {
                // The reply carries the object's position in the server's list as one byte, then
                // its type id written as an int and read back as uint.
                locateInformation.RemoteObjectId = response.readUByte();
                locateInformation.RemoteObjectType = (uint)response.readInt();
            }
            else 
            {
                throw new EmbeddedORBException("Invalid EIOP message");
            }

            return locateInformation;
        }

        /**
         * remote object interaction
         */
        internal void sendDataRequest(uint remoteORBAddress, EIOP_DataPacket eIOP_Packet)
        {
            // The caller builds the payload; only the header fields are overwritten here, and a
            // fresh request id is taken from the shared counter.
            eIOP_Packet.SourceAddress = _localAddress;
            eIOP_Packet.DestinationAddress = remoteORBAddress;
            eIOP_Packet.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_DATA_REQUEST;
            eIOP_Packet.RequestId = _actualRequestId++;

            sendEIOP_Packet(eIOP_Packet);
        }

        /// <summary>
        /// Only a DATA_RESPONSE is returned; error packets have already raised their exceptions in
        /// receiveEIOP_Packet.
        /// </summary>
        internal EIOP_DataPacket receiveDataResponse()
        {
            EIOP_DataPacket response = receiveEIOP_Packet();
            if (response.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_DATA_RESPONSE)
            {
                return response;
            }
            else 
            {
                throw new EmbeddedORBException("Invalid EIOP message");
            }
        }

        /**
         * common code
         * 
         */
        protected void sendEIOP_Packet(EIOP_DataPacket eIOP_Packet)
        {
            // The CRC is computed last, after every header and payload field is set, so nothing
            // may change the packet between this call and the send.
            eIOP_Packet.calculateCRC();

            _commInterface.send(eIOP_Packet);
        }

        protected EIOP_DataPacket receiveEIOP_Packet()
        {
            EIOP_DataPacket eIOP_Packet = null;

            try
            {
                // Any link failure is rewrapped as ORBCommException, which locate retries and
                // listen absorbs.
                eIOP_Packet = _commInterface.receive(_timeout);
            }
            catch (Exception ex)
            {
                throw new ORBCommException("Communication Error.", ex);
            }

            if (!eIOP_Packet.checkCRC())
            {
                throw new ORBCommException("CRC error");
            }

            // Error packets are decoded only when addressed to this node or broadcast. Error
            // packets for other addresses come back as ordinary packets, so listen can bridge
            // them.
            if (eIOP_Packet.DestinationAddress == EIOP_BROADCAST_ADDRESS ||
                ((eIOP_Packet.DestinationAddress & _localAddressMask) == (_localAddress & _localAddressMask)))
            {
                if (eIOP_Packet.MessageType == eEIOP_MessageType.eEIOP_MESSAGE_ERROR)
                {
                    // The first payload byte is the error code. For skeleton execution errors it
                    // is followed by an int status, matching what sendErrorResponse writes.
                    eEIOP_Error errorCode = (eEIOP_Error)eIOP_Packet.readUByte();

                    if (errorCode == eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION)
                    {
                        var executionError = (eSkeletonExecutionError)(uint)eIOP_Packet.readInt();
                        throw new EIOP_ExecException("EIOP(EAO) error: " + errorCode + " - " + executionError, executionError);
                    }
                    else if (errorCode == eEIOP_Error.eEIOP_ERROR_TRANSMISSION)
                    {
                        // Transmission errors map to ORBCommException so that locate treats them
                        // as retryable.
                        throw new ORBCommException("Transmission error");
                    }
                    else
                    {
                        throw new EIOP_Exception("EIOP error: " + errorCode, errorCode);
                    }
                }
            }

            return eIOP_Packet;
        }

        /// <summary>
        /// The reply copies the request id so the requester can match it. The identification string
        /// is included only when the request had no payload.
        /// </summary>
        protected void sendHelloResponse(EIOP_DataPacket packet)
        {
            EIOP_DataPacket eIOP_Packet = new EIOP_DataPacket();

            if (packet.DataLength == 0)
            {
                eIOP_Packet.writeString64(_oRBIdentification);
            }

            eIOP_Packet.SourceAddress = LocalAddress;
            eIOP_Packet.DestinationAddress = packet.SourceAddress;
            eIOP_Packet.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_HELLO_RESPONSE;
            eIOP_Packet.RequestId = packet.RequestId;

            sendEIOP_Packet(eIOP_Packet);
        }

        private void sendLocateResponse(EIOP_DataPacket packet)
        {
            EIOP_DataPacket eIOP_Packet = new EIOP_DataPacket();
            string identifier = string.Empty;
            byte objectId = 0, loopObjectId = 0;
            uint objectType = 0;
            bool objectFound = false;

            // The first entry with an equal identifier wins, so later duplicates can never be
            // located. For example, with list [A, B, C] and identifier "B" the reply carries id 1.
            identifier = packet.readString32();

            loopObjectId = 0;

            if (_remoteObjectItemList != null)
            {
                foreach (RemoteObjectItem remObj in _remoteObjectItemList)
                {
                    if (remObj.RemoteObjectIdentifier == identifier)
                    {
                        objectType = remObj.RemoteObjectSkeleton.TypeID;
                        objectId = loopObjectId;
                        objectFound = true;
                        break;
                    }

                    loopObjectId++;
                }
            }

            // A found object gets its id and type in the reply. An unknown identifier gets
            // OBJECT_NOT_FOUND instead.
            if (objectFound)
            {
                eIOP_Packet.writeUByte(objectId);
                eIOP_Packet.writeInt((int)objectType);
                eIOP_Packet.DestinationAddress = packet.SourceAddress;
                eIOP_Packet.SourceAddress = LocalAddress;
                eIOP_Packet.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_LOCATE_RESPONSE;
                eIOP_Packet.RequestId = packet.RequestId;

                sendEIOP_Packet(eIOP_Packet);
            }
            else
            {
                sendErrorResponse(packet, eEIOP_Error.eEIOP_ERROR_OBJECT_NOT_FOUND);
            }
        }

        private void sendDataResponse(EIOP_DataPacket packet)
        {
            EIOP_DataPacket eIOP_Packet = new EIOP_DataPacket();
            byte objectId;
            int functionId;
            EaoStatus eaoStatus;
            OrbStatus orbError = OrbStatus.ErrOrbOk;

            objectId = packet.readUByte();

            // The object id read from the packet is used directly as a list index and must be
            // below the count. For example, with 3 registered objects id 3 is answered with
            // OBJECT_NOT_FOUND and no function id is read.
            if ((_remoteObjectItemList != null) && (objectId < RegisteredRemoteObjectsNbr))
            {
                functionId = packet.readInt();

                // The skeleton reads its arguments from the request and writes results into the
                // new packet. Its OrbStatus and EaoStatus choose between a data response and one
                // of the error codes below.
                orbError = _remoteObjectItemList[objectId].RemoteObjectSkeleton.invoke(functionId, packet, eIOP_Packet, out eaoStatus);

                if (orbError == OrbStatus.ErrOrbOk)
                {
                    if (eaoStatus == EaoStatus.ErrEaoOk)
                    {
                        eIOP_Packet.SourceAddress = LocalAddress;
                        eIOP_Packet.DestinationAddress = packet.SourceAddress;
                        eIOP_Packet.RequestId = packet.RequestId;
                        eIOP_Packet.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_DATA_RESPONSE;

                        sendEIOP_Packet(eIOP_Packet);
                    }
                    else
                    {
                        // Reaching this line means the skeleton ran but reported a non-OK status,
                        // and that status travels to the caller inside the error packet.
                        sendErrorResponse(packet, eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION, eaoStatus);
                    }
                }
                else if (orbError == OrbStatus.ErrOrbEiopDataPacketError)
                {
                    sendErrorResponse(packet, eEIOP_Error.eEIOP_ERROR_DATA_ORGANISATION);
                }
                else if (orbError == OrbStatus.ErrOrbInvalidFunctionError)
                {
                    sendErrorResponse(packet, eEIOP_Error.eEIOP_ERROR_FUNCTION_NOT_FOUND);
                }
                else
                {
                    sendErrorResponse(packet, eEIOP_Error.eEIOP_ERROR_TRANSMISSION);
                }
            }
            else
            {
                sendErrorResponse(packet, eEIOP_Error.eEIOP_ERROR_OBJECT_NOT_FOUND);
            }
        }

        /// <summary>
        /// The status argument is serialized only for skeleton execution errors. Every other error
        /// packet carries just the one code byte.
        /// </summary>
        private void sendErrorResponse(EIOP_DataPacket packet, eEIOP_Error errorCode, EaoStatus eAO_Status = EaoStatus.ErrEaoOk)
        {
            EIOP_DataPacket eIOP_Packet = new EIOP_DataPacket();

            eIOP_Packet.DestinationAddress = packet.SourceAddress;
            eIOP_Packet.RequestId = packet.RequestId;
            eIOP_Packet.MessageType = eEIOP_MessageType.eEIOP_MESSAGE_ERROR;

            eIOP_Packet.writeUByte((byte)errorCode);
            if (errorCode == eEIOP_Error.eEIOP_ERROR_SKELETON_EXECUTION)
            {
                eIOP_Packet.writeInt((int)(uint)eAO_Status);
            }

            sendEIOP_Packet(eIOP_Packet);
        }

        /// <summary>
        /// Holds the bridging client's link monitor for the whole send/receive pair, waiting
        /// without a timeout. The packet is forwarded with its original addresses and request id.
        /// </summary>
        private EIOP_DataPacket executeBridge(EIOP_DataPacket inputPacket, EmbeddedORBClient bridgingORB)
        {
            lock (bridgingORB.CommunicationInterface)
            {
                bridgingORB.sendEIOP_Packet(inputPacket);

                try
                {
                    // The reply is returned after only a CRC check, without any address or type
                    // filtering. Every failure here, including the CRC error thrown just above, is
                    // rewrapped as ORBCommException.
                    EIOP_DataPacket response = bridgingORB.CommunicationInterface.receive(bridgingORB.Timeout);
                    if (!response.checkCRC())
                    {
                        throw new ORBCommException("CRC error");
                    }
                    return response;
                }
                catch (Exception ex)
                {
                    throw new ORBCommException("Communication Error.", ex);
                }
            }
        }

        private EIOP_DataPacket bridge(EIOP_DataPacket packet)
        {
            if (_bridgingItemList != null)
            {
                foreach (BridgingItem bridgingItem in _bridgingItemList)
                {
                    // The first bridging item whose masked filter matches the masked destination
                    // handles the packet. For example, filter 0x00000200 with mask 0xFFFFFF00
                    // takes any destination from 0x200 to 0x2FF.
                    if ((packet.DestinationAddress & bridgingItem.AddressFilterMask) == (bridgingItem.AddressFilter & bridgingItem.AddressFilterMask))
                    {
                        return executeBridge(packet, bridgingItem.OrbClient);
                    }
                }
            }

            // When no bridge matches, or no bridging list is set, this ORBCommException leads
            // listen to drop the packet silently.
            throw new ORBCommException("Communication Timeout.");
        }

        private void registerRemoteObjects(System.Collections.Generic.List<RemoteObjectItem> remoteObjectItemList)
        {
            _remoteObjectItemList = remoteObjectItemList;
        }

        private void registerForwardingInformation(System.Collections.Generic.List<ForwardingItem> forwardingList)
        {
            _forwardingItemList = forwardingList;
        }

        /// <summary>
        /// Replaces the whole bridging list. Passing null turns bridging off for every destination.
        /// </summary>
        public void registerBridgingInformation(System.Collections.Generic.List<BridgingItem> bridgingList)
        {
            _bridgingItemList = bridgingList;
        }

        /// <summary>
        /// Handles exactly one received packet per call, so the caller has to loop. It doesn't take
        /// lockORB; it only uses the link.
        /// </summary>
        public void listen(bool bridgingEnabled = false)
        {
            EIOP_DataPacket eIOP_Packet = null;
            try
            {
                eIOP_Packet = receiveEIOP_Packet();

                if (eIOP_Packet != null)
                {
                    // A destination counts as local when it is the broadcast address or matches
                    // LocalAddress under LocalAddressMask, which is the same test
                    // receiveEIOP_Packet uses.
                    if ((eIOP_Packet.DestinationAddress != EIOP_BROADCAST_ADDRESS) &&
                        (!((eIOP_Packet.DestinationAddress & _localAddressMask) == (_localAddress & _localAddressMask))))
                    {
                        if (bridgingEnabled)
                        {
                            // The bridged reply is sent back over this server's own link.
                            // sendEIOP_Packet recomputes its CRC, and its addresses are left as
                            // the far node set them.
                            eIOP_Packet = bridge(eIOP_Packet);

                            sendEIOP_Packet(eIOP_Packet);
                        }
                        else
                        {
                            throw new ORBCommException("Communication Timeout.");
                        }
                    }
                    else
                    {
                        switch (eIOP_Packet.MessageType)
                        {
                            case eEIOP_MessageType.eEIOP_MESSAGE_DATA_REQUEST:
                                sendDataResponse(eIOP_Packet);
                                break;
                            case eEIOP_MessageType.eEIOP_MESSAGE_LOCATE_REQUEST:
                                sendLocateResponse(eIOP_Packet);
                                break;
                            case eEIOP_MessageType.eEIOP_MESSAGE_HELLO_REQUEST:
                                sendHelloResponse(eIOP_Packet);
                                break;
                            default:
                                // Any other message type addressed here, including a response
                                // type, is answered with INVALID_REQUEST.
                                sendErrorResponse(eIOP_Packet, eEIOP_Error.eEIOP_ERROR_INVALID_REQUEST);
                                break;
                        }
                    }
                }
            }
            catch (ORBCommException commEx)
            {
                // Only communication failures end here, such as receive errors, CRC errors,
                // unroutable packets and failed bridges. listen then returns normally with nothing
                // sent. Other exceptions, like EIOP_Exception from error packets, reach the
                // caller.
                var iex = commEx.InnerException;
            }
        }
    }
}
