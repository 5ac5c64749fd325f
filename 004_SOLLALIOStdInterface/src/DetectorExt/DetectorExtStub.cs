/*
 * Client-side proxy for a remote detector object reached through the embedded ORB client. Each
 * property accessor hands a fixed integer identifier to a RemoteStub base helper, and this class
 * keeps no values of its own. The two methods build a request packet, then send it and read the
 * reply while holding a lock on the ORB's communication interface. Properties with only a getter
 * can be read but not written through this stub.
 */
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.CRTTypes;


namespace SOLLALIO.StdInterface.DetectorExt
{
	// -----------------------------------------------------------------------------------------------------------------------------------------------------

	public sealed class DetectorExtStub : Selrelix.SOLLALIO.EmbeddedORB.RemoteStub
	{
		/// <summary>
		/// The remote ORB address and object id byte select one object on the remote side. The
		/// constant passed with them is fixed for every DetectorExtStub.
		/// </summary>
		public DetectorExtStub (Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient p_oORB,	uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) :
				base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 344166533)
		{
			// empty
		}

		/// <summary>
		/// Mode and SubMode come back as unsigned bytes through getUByteValue. The float properties
		/// use getFloatValue and setFloatValue instead.
		/// </summary>
		public byte Mode
		{
			get
			{
				return getUByteValue(535202652);
			}
		}

		/// <summary>
		/// Every writable property uses different identifiers for set and get. A read after a write
		/// is a separate remote request, and it returns what the base helper reports rather than
		/// the value just written.
		/// </summary>
		public float ModeSwitch1
		{
			set
			{
				setFloatValue(value, -1129134832);
			}

			get
			{
				return getFloatValue(-1126558748);
			}
		}

		public byte SubMode
		{
			get
			{
				return getUByteValue(661172937);
			}
		}

		public float SubModeSwitch1
		{
			set
			{
				setFloatValue(value, 1632939915);
			}

			get
			{
				return getFloatValue(1640871991);
			}
		}

		public float SubModeSwitch2
		{
			set
			{
				setFloatValue(value, 1633005451);
			}

			get
			{
				return getFloatValue(1640806455);
			}
		}

		public float TimeConstBiasVoltageAvg
		{
			set
			{
				setFloatValue(value, -461234728);
			}

			get
			{
				return getFloatValue(1067529336);
			}
		}

		public float TimeConstMeas
		{
			set
			{
				setFloatValue(value, 1374419418);
			}

			get
			{
				return getFloatValue(1392926150);
			}
		}

		public float TimeConstCtrl
		{
			set
			{
				setFloatValue(value, 1927750882);
			}

			get
			{
				return getFloatValue(1911654582);
			}
		}

		public float TimeConstCosmic_1
		{
			set
			{
				setFloatValue(value, 1710280274);
			}

			get
			{
				return getFloatValue(1075293446);
			}
		}

		public float TimeConstCosmic_2
		{
			set
			{
				setFloatValue(value, 1710280275);
			}

			get
			{
				return getFloatValue(1075293447);
			}
		}

		public float ZeroTimeOutMeas
		{
			set
			{
				setFloatValue(value, 673997528);
			}

			get
			{
				return getFloatValue(719184684);
			}
		}

		public float ZeroTimeOutCtrl
		{
			set
			{
				setFloatValue(value, -1611188228);
			}

			get
			{
				return getFloatValue(-1564035024);
			}
		}

		public float ZeroTimeOutCosmic
		{
			set
			{
				setFloatValue(value, 1897409894);
			}

			get
			{
				return getFloatValue(-845826647);
			}
		}

		public float PileUp1
		{
			set
			{
				setFloatValue(value, 353856956);
			}

			get
			{
				return getFloatValue(353838448);
			}
		}

		public float Ratio1
		{
			set
			{
				setFloatValue(value, -1759754501);
			}

			get
			{
				return getFloatValue(-1759773233);
			}
		}

		public float LowLimit1
		{
			set
			{
				setFloatValue(value, -1535965591);
			}

			get
			{
				return getFloatValue(-1536536323);
			}
		}

		public float HighLimit1
		{
			set
			{
				setFloatValue(value, 996415923);
			}

			get
			{
				return getFloatValue(989693871);
			}
		}

		public float PileUp2
		{
			set
			{
				setFloatValue(value, -1212226985);
			}

			get
			{
				return getFloatValue(-1212245493);
			}
		}

		public float Ratio2
		{
			set
			{
				setFloatValue(value, -1759951109);
			}

			get
			{
				return getFloatValue(-1759969841);
			}
		}

		public float LowLimit2
		{
			set
			{
				setFloatValue(value, -1535965588);
			}

			get
			{
				return getFloatValue(-1536536320);
			}
		}

		public float HighLimit2
		{
			set
			{
				setFloatValue(value, 996612531);
			}

			get
			{
				return getFloatValue(989759407);
			}
		}

		public float P1
		{
			set
			{
				setFloatValue(value, 1804189017);
			}

			get
			{
				return getFloatValue(1804188453);
			}
		}

		public float I1
		{
			set
			{
				setFloatValue(value, 1804188994);
			}

			get
			{
				return getFloatValue(1804188478);
			}
		}

		/// <summary>
		/// P1_Out, I1_Out and PI1_Out have no setter, unlike P1 and I1, which can be read and
		/// written.
		/// </summary>
		public float P1_Out
		{
			get
			{
				return getFloatValue(-112288940);
			}
		}

		public float I1_Out
		{
			get
			{
				return getFloatValue(-112288217);
			}
		}

		public float PI1_Out
		{
			get
			{
				return getFloatValue(1329344598);
			}
		}

		public float P2
		{
			set
			{
				setFloatValue(value, 1804385625);
			}

			get
			{
				return getFloatValue(1804385061);
			}
		}

		public float I2
		{
			set
			{
				setFloatValue(value, 1804385602);
			}

			get
			{
				return getFloatValue(1804385086);
			}
		}

		public float P2_Out
		{
			get
			{
				return getFloatValue(-101082284);
			}
		}

		public float I2_Out
		{
			get
			{
				return getFloatValue(-101081561);
			}
		}

		public float PI2_Out
		{
			get
			{
				return getFloatValue(-1453241139);
			}
		}

		/// <summary>
		/// Both temperature limits are read-only here, so they cannot be changed through this stub.
		/// </summary>
		public float LowerTempLimit
		{
			get
			{
				return getFloatValue(-1618776094);
			}
		}

		public float UpperTempLimit
		{
			get
			{
				return getFloatValue(97521009);
			}
		}

		/// <summary>
		/// Builds the request outside the lock so the shared interface is held only for the
		/// exchange itself. The result is the first bool read from the response.
		/// </summary>
		public bool isArranged()
		{
			EIOP_DataPacket oPacket = prepareDataRequest(1119497755);

			// Send and receive happen under one lock. Without it, another thread sharing the
			// interface could send between them and take this call's reply.
			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oPacket);
				oPacket = receiveDataResponse();
			}

			// The response packet belongs to this call alone, so it is safe to read after the lock
			// is released.
			return oPacket.readBool();
		}

		/// <summary>
		/// Follows the same exchange as isArranged but returns nothing to the caller, so it blocks
		/// until the remote side answers.
		/// </summary>
		public void reArrange()
		{
			EIOP_DataPacket  oPacket = prepareDataRequest(251933341);

			lock (a_oORB.CommunicationInterface)
			{
				sendDataRequest(oPacket);
				// Receiving the reply inside the lock clears it from the interface before another
				// caller sends its own request.
				oPacket = receiveDataResponse();
			}
		}
	}
}
