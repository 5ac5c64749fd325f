/*
 * Exposes a remote locale-management object as ordinary C# properties and methods, forwarding each
 * access to the base RemoteStub with a fixed numeric identifier. Properties pass a single value
 * through the base class's typed get and set helpers. Methods build a request packet with
 * prepareDataRequest, write their arguments in a fixed order, and then send it and wait for the
 * response while holding a lock on the ORB's communication interface. The identifiers and field
 * orders must match what the remote side expects.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB;

namespace SOLLALIO.StdInterface.CommonLocaleManager
{
    public sealed class CommonLocaleManagerStub : RemoteStub
    {
        /// <summary>
        /// Binds the stub to one remote object, given by an ORB address and an object id. The
        /// constant passed to the base constructor identifies the interface and has to stay in step
        /// with the remote implementation.
        /// </summary>
        public CommonLocaleManagerStub(EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, /* IID */ 180294937)
        {
        }

        /// <summary>
        /// The five properties from here through SelectionVoltage only have getters, so callers
        /// cannot assign them through this stub.
        /// </summary>
        public byte SelectionCurrentOutput
        {
            get
            {
                return(getUByteValue(/* AID_O_SELECTION_CURRENT_OUTPUT */ -828264489));
            }
        }
        public byte SelectionSensor
        {
            get
            {
                return(getUByteValue(/* AID_O_SELECTION_SENSOR */ -238890500));
            }
        }
        public byte SelectionTemperature
        {
            get
            {
                return(getUByteValue(/* AID_O_SELECTION_TEMPERATURE */ 1338776753));
            }
        }
        public byte SelectionLength
        {
            get
            {
                return(getUByteValue(/* AID_O_SELECTION_LENGTH */ -330508454));
            }
        }
        public byte SelectionVoltage
        {
            get
            {
                return(getUByteValue(/* AID_O_SELECTION_VOLTAGE */ 1816240006));
            }
        }
        /// <summary>
        /// Unlike the byte-valued properties, this value is read with the base class's 16-bit
        /// string helper.
        /// </summary>
        public string ActualDateTime
        {
            get
            {
                return(getString16Value(/* AID_O_ACTUAL_DATE_TIME */ -1344939042));
            }
        }
        /// <summary>
        /// Each read/write property from here on uses one identifier for get and a different one
        /// for set. Changing one of them does not update the other. Setters pass the value through
        /// unchecked, so any byte from 0 to 255 reaches the remote side.
        /// </summary>
        public byte SelectorCurrentOutput
        {
            get
            {
                return(getUByteValue(/* AID_SELECTION_CURRENT_OUTPUT */ 1513134496));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_SELECTION_CURRENT_OUTPUT */ -170409797);
            }
        }
        public byte SelectorSensor
        {
            get
            {
                return(getUByteValue(/* AID_SELECTION_SENSOR */ 1401776009));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_SELECTION_SENSOR */ 1411285173);
            }
        }
        public byte SelectorTemperature
        {
            get
            {
                return(getUByteValue(/* AID_SELECTION_TEMPERATURE */ -1481711170));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_SELECTION_TEMPERATURE */ -1176304662);
            }
        }
        public byte SelectorLength
        {
            get
            {
                return(getUByteValue(/* AID_SELECTION_LENGTH */ 931883111));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_SELECTION_LENGTH */ 939031739);
            }
        }
        public byte SelectorVoltage
        {
            get
            {
                return(getUByteValue(/* AID_SELECTION_VOLTAGE */ 842821988));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_SELECTION_VOLTAGE */ 828082352);
            }
        }
        /// <summary>
        /// The format properties use the same get/set pairing as the selector properties above,
        /// each with its own pair of identifiers.
        /// </summary>
        public byte FormatCurrent
        {
            get
            {
                return(getUByteValue(/* AID_FORMAT_CURRENT */ -249314928));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_FORMAT_CURRENT */ -238355756);
            }
        }
        public byte FormatDetectorValue
        {
            get
            {
                return(getUByteValue(/* AID_FORMAT_DETECTORVALUE */ -1367077196));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_FORMAT_DETECTORVALUE */ -497013720);
            }
        }
        public byte FormatTemperature
        {
            get
            {
                return(getUByteValue(/* AID_FORMAT_TEMPERATURE */ -1610110541));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_FORMAT_TEMPERATURE */ -634254337);
            }
        }
        public byte FormatLength
        {
            get
            {
                return(getUByteValue(/* AID_FORMAT_LENGTH */ 974806782));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_FORMAT_LENGTH */ 975269954);
            }
        }
        public byte FormatVoltage
        {
            get
            {
                return(getUByteValue(/* AID_FORMAT_VOLTAGE */ 342942584));
            }

            set 
            {
                setUByteValue(value, /* AID_SET_FORMAT_VOLTAGE */ 362552500);
            }
        }
        /// <summary>
        /// This is the only boolean property, and it goes through the bool helpers rather than the
        /// byte helpers.
        /// </summary>
        public bool SIonly
        {
            get
            {
                return(getBoolValue(/* AID_SI_ONLY */ 1973319836));
            }

            set 
            {
                setBoolValue(value, /* AID_SET_SI_ONLY */ 1973338312);
            }
        }
        /// <summary>
        /// This 16-bit property uses the ushort helpers, so values from 0 to 65535 are passed
        /// through.
        /// </summary>
        public UInt16 CountryCode
        {
            get
            {
                return(getUShortValue(/* AID_COUNTRY_CODE */ -1928148852));
            }

            set 
            {
                setUShortValue(value, /* AID_SET_COUNTRY_CODE */ -1915512192);
            }
        }
        /// <summary>
        /// This property is read-only, like the Selection properties near the top of the class.
        /// </summary>
        public byte NumberOfDays
        {
            get
            {
                return(getUByteValue(/* AID_NUMBER_OF_DAYS */ 1040290619));
            }
        }

        /// <summary>
        /// The request carries no arguments, only the method identifier.
        /// </summary>
        public void setDisplayFormatDefaults()
        {
            EIOP_DataPacket	eIBPPacket;

            eIBPPacket = prepareDataRequest(/* MID_SET_DISPLAY_FORMAT_DEFAULTS */ -1184604717);

            // Sending and receiving inside one lock means no other caller that locks the same
            // object can slip its own request in between. That keeps each response matched to the
            // request that produced it.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(eIBPPacket);
                eIBPPacket = receiveDataResponse();
            }
        }

        /// <summary>
        /// Sends the date as MDay and Month (one byte each) followed by Year as a 16-bit value. The
        /// order has to match the receiver.
        /// </summary>
        public void setDate(sLocaleDate p_stActualDate)
        {
            EIOP_DataPacket	eIBPPacket;
            eIBPPacket = prepareDataRequest(/* MID_SET_DATE */ -583728601);

            eIBPPacket.writeUByte(p_stActualDate.MDay);
            eIBPPacket.writeUByte(p_stActualDate.Month);
            eIBPPacket.writeUShort(p_stActualDate.Year);

            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(eIBPPacket);
                eIBPPacket = receiveDataResponse();
            }
        }

        /// <summary>
        /// The order here is seconds first. For example, Sec 30, Min 15, Hour 9 is written as the
        /// byte sequence 30, 15, 9.
        /// </summary>
        public void setTime(sLocaleTime p_stActualTime)
        {
            EIOP_DataPacket	eIBPPacket;
            eIBPPacket = prepareDataRequest(/* MID_SET_TIME */ 1569456671);

            eIBPPacket.writeUByte(p_stActualTime.Sec);
            eIBPPacket.writeUByte(p_stActualTime.Min);
            eIBPPacket.writeUByte(p_stActualTime.Hour);

            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(eIBPPacket);
                eIBPPacket = receiveDataResponse();
            }
        }

        /// <summary>
        /// Fields are read back in the order Sec, Min, Hour, MDay, Month, Year. This is the same
        /// order setCustomizableDateTime writes them, so the two methods must be changed together.
        /// </summary>
        public sLocaleDateTime getCustomizableDateTime()
        {
            EIOP_DataPacket	eIBPPacket;

            eIBPPacket = prepareDataRequest(/* MID_GET_CUSTOMIZABLE_DATE_TIME */ 248104267);

            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(eIBPPacket);
                eIBPPacket = receiveDataResponse();
            }
            // The struct is declared without initialisation, so C# needs every field assigned
            // before the return below. Any field added to sLocaleDateTime has to be read here as
            // well.
            sLocaleDateTime	stValue;

            // Parsing happens after the lock is released, because the packet is a local object and
            // no longer shared.
            stValue.Sec = eIBPPacket.readUByte();
            stValue.Min = eIBPPacket.readUByte();
            stValue.Hour = eIBPPacket.readUByte();
            stValue.MDay = eIBPPacket.readUByte();
            stValue.Month = eIBPPacket.readUByte();
            stValue.Year = eIBPPacket.readUShort();

            return(stValue);
        }

        /// <summary>
        /// Writes five single-byte fields and then a 16-bit year, giving seven bytes of payload if
        /// the helpers write one and two bytes respectively.
        /// </summary>
        public void setCustomizableDateTime(sLocaleDateTime p_stValue)
        {
            EIOP_DataPacket	eIBPPacket;
            eIBPPacket = prepareDataRequest(/* MID_SET_CUSTOMIZABLE_DATE_TIME */ -2056897696);

            // The write order mirrors the read order in getCustomizableDateTime.
            eIBPPacket.writeUByte(p_stValue.Sec);
            eIBPPacket.writeUByte(p_stValue.Min);
            eIBPPacket.writeUByte(p_stValue.Hour);
            eIBPPacket.writeUByte(p_stValue.MDay);
            eIBPPacket.writeUByte(p_stValue.Month);
            eIBPPacket.writeUShort(p_stValue.Year);

            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(eIBPPacket);
                eIBPPacket = receiveDataResponse();
            }
        }
    }
}
