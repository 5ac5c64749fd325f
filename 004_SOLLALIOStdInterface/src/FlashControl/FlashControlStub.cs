/*
 * Acts as a client-side proxy for a remote flash control object. Each operation builds a request
 * packet tagged with a fixed function id, sends it through the ORB client and decodes the
 * response. The request and its response are exchanged inside a lock on the ORB's communication
 * interface, so callers that lock the same object cannot interleave their send and receive steps.
 * Arguments are written and results are read in a fixed order and width that must match the
 * serving side. The ModuleNumber property goes through the base class helpers for single byte
 * values instead.
 */
using System;

using System.Runtime.InteropServices;      // required to use eorb interface

using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.FlashControl {
    /// <summary>
    /// Declares no fields of its own, so every call is a full round trip through RemoteStub's
    /// helpers.
    /// </summary>
    public sealed class FlashControlStub: RemoteStub {

        ////////////////////////////////////////////////////////////////////////////
        //////    interface functions

        /**
         *   \brief Constructor
         *   
         *   \param p_oORB                 Reference to the assigned client orb.
         *   \param p_uiRemoteORBAddress   Address of the remote ORB
         *   \param p_btRemoteObjectId     Unique object identifier within the remote ORB
         */
        public FlashControlStub(EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 0x4ECD2DDE) {
        }

        /**  InterfaceElement: ModuleNumber  ,  __________________  **/

        /**
         *   \brief
         *   Get/set ModuleNumber
         */
	    public byte ModuleNumber {
            // The getter and the setter use different function ids, so reading and writing are
            // separate remote operations.
            get {
                return getUByteValue(0x2390E992);
            }
            set {
                // The value is forwarded with the setter's own id.
                setUByteValue(value, 0x23999F9E);
            }
        }


        /**  Operation: getNumberOfModules  ,  __________________  **/

        /**
         *   \brief
         *   Call method "getNumberOfModules"
         */
        public byte getNumberOfModules( ) {
            // The request is prepared outside the lock, because only the send and the matching
            // receive need to run as one unit.
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(0x110CEB72);
            // Holding the lock across both steps keeps another caller from sending between this
            // request and its reply.
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
            // Decoding happens after the lock is released, on the local reference to the response
            // packet.
            return oEIOP_DataPacket.readUByte();
        }

        /**  Operation: getModuleNumber  ,  __________________  **/

        /**
         *   \brief
         *   Call method "getModuleNumber"
         */
        public byte getModuleNumber( string p_osIdentNumber, byte p_btIndex ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(0x56CFFBD0);
            // A String16 and then a byte follow the function id. The server has to read them in
            // this order.
            oEIOP_DataPacket.writeString16(p_osIdentNumber);
            oEIOP_DataPacket.writeUByte(p_btIndex);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
            return oEIOP_DataPacket.readUByte();
        }

        /**  Operation: getDeviceId  ,  __________________  **/

        /**
         *   \brief
         *   Call method "getDeviceId"
         */
        public uint getDeviceId( ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(0x20955EB7);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
            // The device id comes back as an unsigned int.
            return oEIOP_DataPacket.readUInt();
        }

        /**  Operation: setDeviceId  ,  __________________  **/

        /**
         *   \brief
         *   Call method "setDeviceId"
         */
        public void setDeviceId( uint p_uiDeviceId, string p_osAuthorisation ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(0x2095AD0B);
            oEIOP_DataPacket.writeUInt(p_uiDeviceId);
            // The authorisation string is written after the id, as a String16.
            oEIOP_DataPacket.writeString16(p_osAuthorisation);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                // The response is still received inside the lock, so the next call on this ORB
                // cannot send until this reply is in.
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

        /**  Operation: getDeviceTypes  ,  __________________  **/

        /**
         *   \brief
         *   Call method "getDeviceTypes"
         */
        [return: MarshalAs(UnmanagedType.LPArray, SizeConst = 10)]
        public Byte[] getDeviceTypes( ) {
            // The id literal is larger than int.MaxValue. unchecked wraps it to the negative int
            // with the same bits, and without it the constant conversion would not compile.
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(unchecked((int)0xCFCD775C));
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
            // Exactly 10 bytes are read, matching SizeConst on the return attribute. That
            // attribute only describes the length for interop marshalling.
            return oEIOP_DataPacket.readUByteArray((byte)10);
        }

        /**  Operation: setDeviceTypes  ,  __________________  **/

        /**
         *   \brief
         *   Call method "setDeviceTypes"
         */
        public void setDeviceTypes( [MarshalAs(UnmanagedType.LPArray, SizeConst = 10)]Byte[] p_abtDevTypes, string p_osAuthorisation ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(unchecked((int)0xCFBB9078));
            // The count 10 is passed explicitly, so the field size comes from this constant and
            // not from the array's own length.
            oEIOP_DataPacket.writeUByteArray(p_abtDevTypes, (byte)10);
            oEIOP_DataPacket.writeString16(p_osAuthorisation);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

        /**  Operation: getBootLoaderInfo  ,  __________________  **/

        /**
         *   \brief
         *   Call method "getBootLoaderInfo"
         */
        public sApplicationInfo getBootLoaderInfo( ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(unchecked((int)0xC3E5D66F));
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
            // The struct is filled field by field. C# requires all four fields to be assigned
            // before it is returned.
            sApplicationInfo soArg;
            // The order and widths are Name as String16, Version and BuildNr as String8, and
            // DeviceType as one byte.
            soArg.Name = oEIOP_DataPacket.readString16();
            soArg.Version = oEIOP_DataPacket.readString8();
            soArg.BuildNr = oEIOP_DataPacket.readString8();
            soArg.DeviceType = oEIOP_DataPacket.readUByte();
            return soArg;
        }

        /**  Operation: getApplicationInfo  ,  __________________  **/

        /**
         *   \brief
         *   Call method "getApplicationInfo"
         */
        public sApplicationInfo getApplicationInfo( ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(unchecked((int)0xB4C5F816));
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
            sApplicationInfo soArg;
            // Uses the same layout as getBootLoaderInfo, so the two replies share one decoding
            // sequence.
            soArg.Name = oEIOP_DataPacket.readString16();
            soArg.Version = oEIOP_DataPacket.readString8();
            soArg.BuildNr = oEIOP_DataPacket.readString8();
            soArg.DeviceType = oEIOP_DataPacket.readUByte();
            return soArg;
        }

        /**  Operation: setApplicationInfo  ,  __________________  **/

        /**
         *   \brief
         *   Call method "setApplicationInfo"
         */
        public void setApplicationInfo( sApplicationInfo p_stAppInfo ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(unchecked((int)0xB022544A));
            // Written in the same order and widths that getApplicationInfo reads.
            oEIOP_DataPacket.writeString16(p_stAppInfo.Name);
            oEIOP_DataPacket.writeString8(p_stAppInfo.Version);
            oEIOP_DataPacket.writeString8(p_stAppInfo.BuildNr);
            oEIOP_DataPacket.writeUByte(p_stAppInfo.DeviceType);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

        /**  Operation: eraseApplicationInfo  ,  __________________  **/

        /**
         *   \brief
         *   Call method "eraseApplicationInfo"
         */
        public void eraseApplicationInfo( ) {
            // Sends only the function id, with no arguments.
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(0x2B59DBEC);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

        /**  Operation: writeApplication  ,  __________________  **/

        /**
         *   \brief
         *   Call method "writeApplication"
         */
        public void writeApplication( [MarshalAs(UnmanagedType.LPArray, SizeConst = 118)]Byte[] p_abtAppCode ) {
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(unchecked((int)0xC9FFD15A));
            // Sends one block of 118 bytes per call, matching the SizeConst on the parameter.
            oEIOP_DataPacket.writeUByteArray(p_abtAppCode, (byte)118);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

        /**  Operation: startApplication  ,  __________________  **/

        /**
         *   \brief
         *   Call method "startApplication"
         */
        public void startApplication( ) {
            // Like eraseApplicationInfo, this sends an empty request and reads nothing from the
            // reply.
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(0x3F7F828E);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

        /**  Operation: startBootLoader  ,  __________________  **/

        /**
         *   \brief
         *   Call method "startBootLoader"
         */
        public void startBootLoader( ) {
            // The id needs unchecked for the same reason as the other ids above int.MaxValue.
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(unchecked((int)0x888C5A63));
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

        /**  Operation: startBootLoaderOrigin  ,  __________________  **/

        /**
         *   \brief
         *   Call method "startBootLoaderOrigin"
         */
        public void startBootLoaderOrigin( ) {
            // Sends an empty request under its own id, separate from startBootLoader.
            EIOP_DataPacket oEIOP_DataPacket = prepareDataRequest(0x14D14967);
            lock (a_oORB.CommunicationInterface) {
                sendDataRequest(oEIOP_DataPacket);
                oEIOP_DataPacket = receiveDataResponse();
            }
        }

    } // class FlashControlStub

} // namespace SOLLALIO.StdInterface.FlashControl
