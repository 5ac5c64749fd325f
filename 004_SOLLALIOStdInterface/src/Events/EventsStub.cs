/*
 * Client-side proxy for a remote events object, built on the same RemoteStub pattern as the
 * diagnostics stub. Properties map to getUByteValue, getUIntValue and setUByteValue calls with
 * fixed identifiers. Each method sends one request and receives its reply under the lock on the
 * shared communication interface. Event identifiers are written as UInt32 arguments. Replies carry
 * 16-bit GIDs and strings read with readString32.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.BaseTypes;


namespace SOLLALIO.StdInterface.Events
{
		public sealed class EventsStub: RemoteStub
		{
		public EventsStub(EmbeddedORBClient p_oORB, UInt32 p_uiRemoteORBAddress, Byte p_btRemoteObjectId)
		: base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 0xA3707DF6)
		{}

		/// <summary>
		/// The setter passes a different identifier than the getter, so the two constants are not
		/// interchangeable.
		/// </summary>
		public Byte WorkMode
		{
			get
			{
				return getUByteValue(0x1A8DE484);
			}
			set
			{
				setUByteValue(value, 0x1A8E2DC8);
			}
		}


		/// <summary>
		/// Only the getter needs unchecked, because the setter's identifier fits in Int32.
		/// </summary>
		public Byte PrioritizerNumber
		{
			get
			{
				return getUByteValue(unchecked((Int32)0xCFE53F36));
			}
			set
			{
				setUByteValue(value, 0x074A2262);
			}
		}


		public Byte NumberOfPrioritizers
		{
			get
			{
				return getUByteValue(unchecked((Int32)0xC0A1A5B8));
			}
		}


		public Byte NumberOfSummaryEntries
		{
			get
			{
				return getUByteValue(unchecked((Int32)0xC9D5DA03));
			}
		}


		/// <summary>
		/// The value is read as a 32-bit number with getUIntValue. This class stores no copy of it.
		/// </summary>
		public UInt32 SummaryChangeCounter
		{
			get
			{
				return getUIntValue(0x1B1198BC);
			}
		}


		public Byte NumberOfLogEntries
		{
			get
			{
				return getUByteValue(unchecked((Int32)0xBDF7BDE4));
			}
		}


		public UInt32 LogChangeCounter
		{
			get
			{
				return getUIntValue(unchecked((Int32)0xECB245F2));
			}
		}


		/// <summary>
		/// SID and GID are read as ushorts, then HelpText, Severity and Persistence. Every
		/// ActiveEntry field must be assigned before the return.
		/// </summary>
		public ActiveEntry viewActive()
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(0x45BDA041);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			ActiveEntry _strTemp;
			_strTemp.SID = oDataPkt.readUShort();
			_strTemp.GID = oDataPkt.readUShort();
			_strTemp.HelpText = oDataPkt.readString32();
			_strTemp.Severity = oDataPkt.readUByte();
			_strTemp.Persistence = oDataPkt.readBool();
			return _strTemp;
		}


		/// <summary>
		/// The SID is appended as a UInt32 before the lock is taken. The reply is received and
		/// discarded.
		/// </summary>
		public void triggerBySid(UInt32 p_uiSID)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(0x73597177);
			oDataPkt.writeUInt(p_uiSID);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}


		/// <summary>
		/// Uses the same request identifier as the diagnostics stub's acknowledgeBySid, but writes
		/// the SID as a UInt32, not a ushort.
		/// </summary>
		public void acknowledgeBySid(UInt32 p_uiSID)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0x8D5ED513));
			oDataPkt.writeUInt(p_uiSID);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}


		/// <summary>
		/// Differs from triggerBySid only in its request identifier.
		/// </summary>
		public void triggerByGid(UInt32 p_uiGID)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(0x73657177);
			oDataPkt.writeUInt(p_uiGID);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}


		public void acknowledgeByGid(UInt32 p_uiGID)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0x8D52D513));
			oDataPkt.writeUInt(p_uiGID);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}



		/// <summary>
		/// Reads three UInt32 values first, then SID, GID and the help text.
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
			_strTemp.TimestampIn = oDataPkt.readUInt();
			_strTemp.TimestampOut = oDataPkt.readUInt();
			_strTemp.Counter = oDataPkt.readUInt();
			_strTemp.SID = oDataPkt.readUShort();
			_strTemp.GID = oDataPkt.readUShort();
			_strTemp.HelpText = oDataPkt.readString32();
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
		/// The entry number is one byte, so entries 0 to 255 can be addressed. Timestamp comes
		/// first and Persistence last.
		/// </summary>
		public EventLogEntry getLogEntry(Byte p_btEntryNumber)
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0xBD5FCF21));
			oDataPkt.writeUByte(p_btEntryNumber);
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

			EventLogEntry _strTemp;
			_strTemp.Timestamp = oDataPkt.readUInt();
			_strTemp.SID = oDataPkt.readUShort();
			_strTemp.GID = oDataPkt.readUShort();
			_strTemp.HelpText = oDataPkt.readString32();
			_strTemp.Persistence = oDataPkt.readBool();
			return _strTemp;
		}


		/// <summary>
		/// Sends no arguments and ignores the content of the reply.
		/// </summary>
		public void clearLog()
		{
			EIOP_DataPacket oDataPkt = prepareDataRequest(unchecked((Int32)0xB844A7DB));
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oDataPkt);
				oDataPkt = receiveDataResponse();
			}

		}
	}
}
