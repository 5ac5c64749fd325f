/*
 * Client-side proxy for a remote diagnostics object reached through the embedded ORB, plus the
 * value structs its calls return. Each property reads one remote value through the base class's
 * getters, keyed by a constant identifier. Each method builds a packet with prepareDataRequest,
 * appends its arguments, then sends it and receives the reply while holding a lock on the ORB's
 * communication interface. Result structs are filled field by field from the reply, so the read
 * order in each method is the layout the remote side must produce. All stubs on one ORB client
 * share that lock.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.BaseTypes;

namespace SOLLALIO.StdInterface.Diagnostics
{
		/// <summary>
		/// Snapshot of the active event, as decoded by viewActive. The constructor serves local
		/// construction only, since viewActive assigns the fields directly.
		/// </summary>
		public struct ActualEvent
		{
		public String EventDescriptor;
		public String EventDate;
		public String EventTime;
		public ushort HelptextIndex;
		public ushort InstructionsIndex;

		public ushort SID;
		public Byte GID;
		public Byte NamurStatus;
		public Byte Severity;
		public Boolean Acknowledge;

	        public ActualEvent(String p_osEventDescriptor, String p_osEventDate, String p_osEventTime, ushort p_usHelptextIndex, ushort p_usInstructionsIndex, ushort p_usSID, Byte p_btGID, Byte p_btNamurStatus, Byte p_btSeverity, Boolean p_bAcknowledge)
		    {
		    	EventDescriptor = p_osEventDescriptor;
		    	EventDate = p_osEventDate;
		    	EventTime = p_osEventTime;
		    	HelptextIndex = p_usHelptextIndex;
		    	InstructionsIndex = p_usInstructionsIndex;

		    	SID = p_usSID;
		    	GID = p_btGID;
		    	NamurStatus = p_btNamurStatus;
		    	Severity = p_btSeverity;
		    	Acknowledge = p_bAcknowledge;
		    }

	    }


		/// <summary>
		/// Same leading fields as ActualEvent but without GID, NamurStatus, Severity and
		/// Acknowledge. getEventHistoryEntry fills it.
		/// </summary>
		public struct EventHistoryEntry
		{
		public String EventDescriptor;
		public String EventDate;
		public String EventTime;
		public ushort HelptextIndex;
		public ushort InstructionsIndex;

		public ushort SID;

	        public EventHistoryEntry(String p_osEventDescriptor, String p_osEventDate, String p_osEventTime, ushort p_usHelptextIndex, ushort p_usInstructionsIndex, ushort p_usSID)
		    {
		    	EventDescriptor = p_osEventDescriptor;
		    	EventDate = p_osEventDate;
		    	EventTime = p_osEventTime;
		    	HelptextIndex = p_usHelptextIndex;
		    	InstructionsIndex = p_usInstructionsIndex;

		    	SID = p_usSID;
		    }

	    }


		/// <summary>
		/// Summary record filled by getSummaryEntry. Dates and times stay as the strings received,
		/// and all four are read before the numeric fields.
		/// </summary>
		public struct EventSummaryEntry
		{
	        public String EventDateIn;
	        public String EventDateOut;
	        public String EventTimeIn;
	        public String EventTimeOut;

	        public ushort SID;
	        public Byte GID;
	        public ushort Counter;
	        public ushort HelptextIndex;

	        public EventSummaryEntry(String p_osEventDateIn, String p_osEventDateOut, String p_osEventTimeIn, String p_osEventTimeOut, ushort p_usSID, Byte p_btGID, ushort p_usCounter, ushort p_usHelptextIndex)
		    {
		    	EventDateIn = p_osEventDateIn;
		    	EventDateOut = p_osEventDateOut;
		    	EventTimeIn = p_osEventTimeIn;
		    	EventTimeOut = p_osEventTimeOut;

		    	SID = p_usSID;
		    	GID = p_btGID;
		    	Counter = p_usCounter;
		    	HelptextIndex = p_usHelptextIndex;
		    }

	    }


		/// <summary>
		/// Result of getEventIndexData: GID is read first, then the two ushort indices.
		/// </summary>
		public struct EventIndexData
		{
		public Byte GID;
		public ushort HelptextIndex;
		public ushort InstructionsIndex;

	        public EventIndexData(Byte p_btGID, ushort p_usHelptextIndex, ushort p_usInstructionsIndex)
		    {
		    	GID = p_btGID;
		    	HelptextIndex = p_usHelptextIndex;
		    	InstructionsIndex = p_usInstructionsIndex;
		    }

	    }


		/// <summary>
		/// Result of getEventRegItem. HelpText is read with readString16, not the readString8 used
		/// for the other structs' strings.
		/// </summary>
		public struct EventRegItem
		{
		public Byte GID;
		public String HelpText;
		public Boolean Acknowledge;

	        public EventRegItem(Byte p_btGID, String p_osHelpText, Boolean p_bAcknowledge)
		    {
		    	GID = p_btGID;
		    	HelpText = p_osHelpText;
		    	Acknowledge = p_bAcknowledge;
		    }

	    }



		/// <summary>
		/// The fourth base-constructor argument is a fixed constant shared by every instance. The
		/// first three arguments choose the ORB client and the remote object that calls go to.
		/// </summary>
		public sealed class DiagnosticsStub: RemoteStub
		{
		public DiagnosticsStub(EmbeddedORBClient p_oORB, UInt32 p_uiRemoteORBAddress, Byte p_btRemoteObjectId)
		: base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 0x7B3E2598)
		{}

		/// <summary>
		/// The value comes from getUByteValue with this property's own identifier. This class keeps
		/// no field to cache it.
		/// </summary>
		public Byte HistoryEntryCount
		{
			get
			{
				return getUByteValue(0x6D6066F1);
			}
		}


		public Byte SummaryEntryCount
		{
			get
			{
				return getUByteValue(0x53C1DB93);
			}
		}


		public Byte ActiveNamurStatus
		{
			get
			{
				// A hex literal above Int32.MaxValue is a uint in C#, so unchecked reinterprets
				// its bits as a negative Int32 rather than failing to compile.
				return getUByteValue(unchecked((Int32)0x9207BB4E));
			}
		}


		public UInt32 SummaryTimestamp
		{
			get
			{
				// The result is a full 32-bit value read through getUIntValue, unlike the
				// byte-sized counts above.
				return getUIntValue(unchecked((Int32)0xB77D3434));
			}
		}


		public UInt32 HistoryTimestamp
		{
			get
			{
				return getUIntValue(unchecked((Int32)0xB93C775F));
			}
		}


		public Byte NumberOfEventRegs
		{
			get
			{
				return getUByteValue(0x4C6642DE);
			}
		}



		/// <summary>
		/// Sends a request with no arguments and decodes ten fields. A struct local built without
		/// new must have every field assigned before it is returned. Adding a field to ActualEvent
		/// therefore needs a matching read here, or this stops compiling.
		/// </summary>
		public ActualEvent viewActive()
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(0x45BDA041);
			// Send and receive share one lock on the communication interface. No other caller
			// taking the same lock can send a request or consume this reply in between.
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			ActualEvent _strTemp;
			// Three strings come first, then two ushorts, then SID, GID, NamurStatus, Severity and
			// the bool. Reordering any read shifts every following field.
			_strTemp.EventDescriptor = oDataPkt.readString8();
			_strTemp.EventDate = oDataPkt.readString8();
			_strTemp.EventTime = oDataPkt.readString8();
			_strTemp.HelptextIndex = oDataPkt.readUShort();
			_strTemp.InstructionsIndex = oDataPkt.readUShort();

			_strTemp.SID = oDataPkt.readUShort();
			_strTemp.GID = oDataPkt.readUByte();
			_strTemp.NamurStatus = oDataPkt.readUByte();
			_strTemp.Severity = oDataPkt.readUByte();
			_strTemp.Acknowledge = oDataPkt.readBool();
			return _strTemp;
		}


		/// <summary>
		/// The reply is received and then dropped. The method returns only after
		/// receiveDataResponse returns.
		/// </summary>
		public void acknowledgeActiveEvent()
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0x92050530));
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}


		/// <summary>
		/// The GID byte follows the header from prepareDataRequest and is the request's only
		/// argument.
		/// </summary>
		public void acknowledgeByGid(Byte p_btGID)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0x8D52D513));
			oDataPkt.writeUByte(p_btGID);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}


		/// <summary>
		/// Works like acknowledgeByGid, except the identifier is written as a ushort.
		/// </summary>
		public void acknowledgeBySid(ushort p_usSID)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0x8D5ED513));
			oDataPkt.writeUShort(p_usSID);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}



		/// <summary>
		/// Takes one index byte and returns the GID and the two text indices the remote side
		/// reports for it.
		/// </summary>
		public EventIndexData getEventIndexData(Byte p_btEventIndex)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(0x3102DA42);
			oDataPkt.writeUByte(p_btEventIndex);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			EventIndexData _strTemp;
			_strTemp.GID = oDataPkt.readUByte();
			_strTemp.HelptextIndex = oDataPkt.readUShort();
			_strTemp.InstructionsIndex = oDataPkt.readUShort();
			return _strTemp;
		}



		/// <summary>
		/// The entry number is a single byte, so only entries 0 to 255 can be requested.
		/// </summary>
		public EventHistoryEntry getEventHistoryEntry(Byte p_btEntryNumber)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(0x07567251);
			oDataPkt.writeUByte(p_btEntryNumber);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			EventHistoryEntry _strTemp;
			_strTemp.EventDescriptor = oDataPkt.readString8();
			_strTemp.EventDate = oDataPkt.readString8();
			_strTemp.EventTime = oDataPkt.readString8();
			_strTemp.HelptextIndex = oDataPkt.readUShort();
			_strTemp.InstructionsIndex = oDataPkt.readUShort();

			_strTemp.SID = oDataPkt.readUShort();
			return _strTemp;
		}


		/// <summary>
		/// Sends no arguments and ignores the content of the reply.
		/// </summary>
		public void clearHistory()
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0xAC60869D));
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}



		/// <summary>
		/// Reads four strings, then SID (ushort), GID (byte), Counter (ushort) and HelptextIndex
		/// (ushort). The byte between the ushorts must match the remote layout exactly.
		/// </summary>
		public EventSummaryEntry getSummaryEntry(Byte p_btEntryNumber)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0xD6F6C5FD));
			oDataPkt.writeUByte(p_btEntryNumber);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			EventSummaryEntry _strTemp;
			_strTemp.EventDateIn = oDataPkt.readString8();
			_strTemp.EventDateOut = oDataPkt.readString8();
			_strTemp.EventTimeIn = oDataPkt.readString8();
			_strTemp.EventTimeOut = oDataPkt.readString8();

			_strTemp.SID = oDataPkt.readUShort();
			_strTemp.GID = oDataPkt.readUByte();
			_strTemp.Counter = oDataPkt.readUShort();
			_strTemp.HelptextIndex = oDataPkt.readUShort();
			return _strTemp;
		}


		public void clearSummary()
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0xC969A6A0));
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}



		/// <summary>
		/// Returns the raw 32-bit register value at the given index. No bits are interpreted here.
		/// </summary>
		public UInt32 getEventReg(Byte p_btEventRegIndex)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(0x71B588F9);
			oDataPkt.writeUByte(p_btEventRegIndex);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			UInt32 _uiTemp;
			_uiTemp = oDataPkt.readUInt();
			return _uiTemp;
		}



		/// <summary>
		/// Two argument bytes are written, the index first and the flag second.
		/// </summary>
		public EventRegItem getEventRegItem(Byte p_btEventRegIndex, Byte p_btEventFlag)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0xD5394EE6));
			oDataPkt.writeUByte(p_btEventRegIndex);
			oDataPkt.writeUByte(p_btEventFlag);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			EventRegItem _strTemp;
			_strTemp.GID = oDataPkt.readUByte();
			// Using readString8 here instead would misalign the bool read after it.
			_strTemp.HelpText = oDataPkt.readString16();
			_strTemp.Acknowledge = oDataPkt.readBool();
			return _strTemp;
		}
	}
}
