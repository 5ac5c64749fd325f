using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using System.Diagnostics;

namespace SOLLALIO.StdInterface.Measurement
{
	/// <summary>
	/// Remote object access for Measurement.
	/// </summary>
	public class MeasurementStub : RemoteStub
	{
		/// <summary>
		/// Constructor of the remote object access
		/// </summary>
		/// <param name="p_oORB">Embedded ORB client</param>
		/// <param name="p_uiRemoteORBAddress">ORB address of the remote ORB server unit</param>
		/// <param name="p_btRemoteObjectId">Object id of the remote object access relating 
		/// to the remote ORB interface instance</param>
		public MeasurementStub(EmbeddedORBClient p_oORB, UInt32 p_uiRemoteORBAddress, byte p_btRemoteObjectId) :
			base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 0x66ADF886U)
		{
		}

		/// <summary>
		/// Gets Time between two counts
		/// </summary>
		public float TickTime
		{
			get
			{
				// Plain stub without tracing; its ids match the traceable stub and the interface
				// id 0x66ADF886.
				return getFloatValue(unchecked((Int32)0xA94A4F24));
			}

		} 

		/// <summary>
		/// Gets 32-bit unsigned integer representing the system time (e.g. seconds).
		/// </summary>
		public UInt32 SystemTime
		{
			get
			{
				return getUIntValue(unchecked((Int32)0xCEB0481F));
			}

			set
			{
				setUIntValue(value, unchecked((Int32)0xCEB79653));
			}

		} 

		/// <summary>
		/// Gets unit of PV.
		/// </summary>
		public string PV_Unit
		{
			get
			{
				return getString16Value(unchecked((Int32)0xC05D68CD));
			}
		} 

		/// <summary>
		/// Gets physical quantity represented by the PV attribute.
		/// </summary>
		public string PV_Description
		{
			get
			{
				return getString32Value(unchecked((Int32)0x951C53C9));
			}
		} 

		/// <summary>
		/// Gets or sets the damping value of the PV.
		/// </summary>
		public float PV_DampingValue
		{
			get
			{
				return getFloatValue(0x060E9D0C);
			}

			set
			{
				setFloatValue(value, 0x0619B140);
			}

		}
		/// <summary>
		/// This function reads all static and exchange relevant attributes of the measurement. 
		/// </summary>
		public StdRadiometryData getRadiometryData()
		{
			// generate output data buffer for data request
			EIOP_DataPacket oRequest = prepareDataRequest(unchecked((Int32)0xB48235ED));
			EIOP_DataPacket oResponse;

			// access to sending and trecieving socket
			ORB_Communication oORB_Communication = a_oORB.CommunicationInterface;
			// The request and response stay paired under the communication interface lock.
			lock (oORB_Communication)
			{
				// send data request
				sendDataRequest(oRequest);

				// receive return data
				oResponse = receiveDataResponse();
			}

			// The decode order must match the device reply field by field, 14 fields in all.
			StdRadiometryData returnVar;
			returnVar.BiasVoltageState = oResponse.readUByte();
			returnVar.BiasVoltageFrontEndFb = oResponse.readFloat();
			returnVar.ComponentCode = oResponse.readUInt();
			returnVar.ServiceCode = oResponse.readUInt();
			returnVar.NE107_Status = oResponse.readUByte();
			returnVar.DeviceState = oResponse.readUByte();
			returnVar.CounterStatus = oResponse.readUByte();
			returnVar.CountsMeasCh = oResponse.readUInt();
			returnVar.CountsControlCh = oResponse.readUInt();
			returnVar.CountsCosmicCh = oResponse.readUInt();
			returnVar.CountsRidCh = oResponse.readUInt();
			returnVar.TotalTicks = oResponse.readUInt();
			returnVar.ProductTemperature = oResponse.readFloat();
			returnVar.DeviceTemperature = oResponse.readFloat();
			return returnVar;
		}

		/// <summary>
		/// Reads Process Variable PV
		/// </summary>
		public StdPV getPV()
		{
			// generate output data buffer for data request
			EIOP_DataPacket oRequest = prepareDataRequest(unchecked((Int32)0xE015BB1F));
			EIOP_DataPacket oResponse;

			// access to sending and trecieving socket
			ORB_Communication oORB_Communication = a_oORB.CommunicationInterface;
			lock (oORB_Communication)
			{
				// send data request
				sendDataRequest(oRequest);

				// receive return data
				oResponse = receiveDataResponse();
			}

			// The PV value is read before its status byte, as in the wire layout.
			StdPV returnVar;
			returnVar.Value = oResponse.readFloat();
			returnVar.Status = oResponse.readUByte();
			return returnVar;
		}
	}
}
