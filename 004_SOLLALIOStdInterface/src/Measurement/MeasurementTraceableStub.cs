using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using System.Diagnostics;

namespace SOLLALIO.StdInterface.Measurement
{
	/// <summary>
	/// Traceable remote object access for Measurement.
	/// </summary>
	public sealed class MeasurementTraceableStub : TraceableRemoteStub
	{
		/// <summary>
		/// Constructor of the traceable remote object access
		/// </summary>
		/// <param name="orbClient">Embedded ORB client</param>
		/// <param name="remoteORBAddress">ORB address of the remote ORB server unit</param>
		/// <param name="remoteObjectId">Object id of the remote object access relating 
		/// to the remote ORB interface instance</param>
        /// <param name="objectIdentifier">friendly name of stub instance or object</param>
		public MeasurementTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, byte remoteObjectId, string objectIdentifier) :
			base(orbClient, remoteORBAddress, remoteObjectId, 0x66ADF886U, objectIdentifier)
		{
		}

		/// <summary>
		/// Gets 32-bit unsigned integer representing the system time (e.g. seconds).
		/// </summary>
		public UInt32 SystemTime
		{
			// Reading uses id 0xCEB0481F and writing uses 0xCEB79653; the two ids differ and must
			// not be swapped.
			get
			{
				// Check if Traceable Stub is set up
				if (null == StubTraceLogger)
				{
					return getUIntValue(unchecked((Int32)0xCEB0481F));
				}
				else
				{
					// Stack and time are captured before the remote call so the trace shows the
					// caller and the start time.
					StackFrame[] stackTrace = (new StackTrace()).GetFrames();
					DateTime timestamp = DateTime.Now;
					System.Reflection.MemberInfo memberInfo = GetType().GetProperty("SystemTime");

					string inputParameters = string.Empty;
					string returnVar = string.Empty;
					System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

                    try
                    {
                        // The error list lets the call record failures so they reach the trace.
                        UInt32 tmp = getUIntValue(unchecked((Int32)0xCEB0481F), errors);

                        // The log string is set before the return so the finally block can record
                        // the value.
                        returnVar = ToLogString("GET", tmp);
                        return tmp;
					}
					finally
					{
						// Runs in finally, so a trace item is added even when the call throws;
						// returnVar then stays empty.
						StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.ATTRIBUTE_GET, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), memberInfo, inputParameters, returnVar, stackTrace, errors));
					}
				}// end if null == StubTraceLogger - else
			}

			set
			{
				// Check if Traceable Stub is set up
				if (null == StubTraceLogger)
				{
					setUIntValue(value, unchecked((Int32)0xCEB79653));
				}			
				else
				{
					StackFrame[] stackTrace = (new StackTrace()).GetFrames();
					DateTime timestamp = DateTime.Now;
					System.Reflection.MemberInfo memberInfo = GetType().GetProperty("SystemTime");

                    // For a setter the written value is logged as input, and the return text stays
                    // empty.
                    string inputParameters = ToLogString("SET", value);
					string returnVar = string.Empty;
					System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

                    try
                    {
                        setUIntValue(value, unchecked((Int32)0xCEB79653), errors);
                    }
					finally
					{
						// The trace item is written after the set completes or fails.
						StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.ATTRIBUTE_SET, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), memberInfo, inputParameters, returnVar, stackTrace, errors));
					}
				}// end if null == StubTraceLogger - else
			}
		}

		/// <summary>
		/// Gets or sets the damping value of the PV.
		/// </summary>
		public float PV_DampingValue
		{
			// The damping value uses a separate id for get and for set.
			get
			{
				// Check if Traceable Stub is set up
				if (null == StubTraceLogger)
				{
					return getFloatValue(0x060E9D0C);
				}
				else
				{
					StackFrame[] stackTrace = (new StackTrace()).GetFrames();
					DateTime timestamp = DateTime.Now;
					System.Reflection.MemberInfo memberInfo = GetType().GetProperty("PV_DampingValue");

					string inputParameters = string.Empty;
					string returnVar = string.Empty;
					System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

                    try
                    {
                        // Same pattern as SystemTime: the value is read, logged, then returned,
                        // with the trace added in finally.
                        float tmp = getFloatValue(0x060E9D0C, errors);

                        returnVar = ToLogString("GET", tmp);
                        return tmp;
					}
					finally
					{
						StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.ATTRIBUTE_GET, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), memberInfo, inputParameters, returnVar, stackTrace, errors));
					}
				}// end if null == StubTraceLogger - else
			}

			set
			{
				// Check if Traceable Stub is set up
				if (null == StubTraceLogger)
				{
					setFloatValue(value, 0x0619B140);
				}			
				else
				{
					StackFrame[] stackTrace = (new StackTrace()).GetFrames();
					DateTime timestamp = DateTime.Now;
					System.Reflection.MemberInfo memberInfo = GetType().GetProperty("PV_DampingValue");

                    string inputParameters = ToLogString("SET", value);
					string returnVar = string.Empty;
					System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

                    try
                    {
                        setFloatValue(value, 0x0619B140, errors);
                    }
					finally
					{
						StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.ATTRIBUTE_SET, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), memberInfo, inputParameters, returnVar, stackTrace, errors));
					}
				}// end if null == StubTraceLogger - else
			}
		}

		/// <summary>
		/// Gets time between two counts.
		/// </summary>
		public float TickTime
		{
			// TickTime has no setter, so it is read-only from the client side.
			get
			{
				// Check if Traceable Stub is set up
				if (null == StubTraceLogger)
				{
					return getFloatValue(unchecked((Int32)0xA94A4F24));
				}
				else
				{
					StackFrame[] stackTrace = (new StackTrace()).GetFrames();
					DateTime timestamp = DateTime.Now;
					System.Reflection.MemberInfo memberInfo = GetType().GetProperty("TickTime");

					string inputParameters = string.Empty;
					string returnVar = string.Empty;
					System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

                    try
                    {
                        float tmp = getFloatValue(unchecked((Int32)0xA94A4F24), errors);

                        returnVar = ToLogString("GET", tmp);
                        return tmp;
					}
					finally
					{
						StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.ATTRIBUTE_GET, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), memberInfo, inputParameters, returnVar, stackTrace, errors));
					}
				}// end if null == StubTraceLogger - else
			}
		}

		/// <summary>
		/// Gets unit of PV.
		/// </summary>
		public string PV_Unit
		{
			// The unit is read with the 16-sized string reader and the description with the
			// 32-sized one; both must match the device.
			get
			{
				// Check if Traceable Stub is set up
				if (null == StubTraceLogger)
				{
					return getString16Value(unchecked((Int32)0xC05D68CD));
				}
				else
				{
					StackFrame[] stackTrace = (new StackTrace()).GetFrames();
					DateTime timestamp = DateTime.Now;
					System.Reflection.MemberInfo memberInfo = GetType().GetProperty("PV_Unit");

					string inputParameters = string.Empty;
					string returnVar = string.Empty;
					System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

                    try
                    {
                        string tmp = getString16Value(unchecked((Int32)0xC05D68CD), errors);

                        returnVar = ToLogString("GET", tmp);
                        return tmp;
					}
					finally
					{
						StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.ATTRIBUTE_GET, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), memberInfo, inputParameters, returnVar, stackTrace, errors));
					}
				}// end if null == StubTraceLogger - else
			}
		}

		/// <summary>
		/// Gets physical quantity represented by the PV attribute.
		/// </summary>
		public string PV_Description
		{
			get
			{
				// Check if Traceable Stub is set up
				if (null == StubTraceLogger)
				{
					return getString32Value(unchecked((Int32)0x951C53C9));
				}
				else
				{
					StackFrame[] stackTrace = (new StackTrace()).GetFrames();
					DateTime timestamp = DateTime.Now;
					System.Reflection.MemberInfo memberInfo = GetType().GetProperty("PV_Description");

					string inputParameters = string.Empty;
					string returnVar = string.Empty;
					System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

                    try
                    {
                        string tmp = getString32Value(unchecked((Int32)0x951C53C9), errors);

                        returnVar = ToLogString("GET", tmp);
                        return tmp;
					}
					finally
					{
						StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.ATTRIBUTE_GET, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), memberInfo, inputParameters, returnVar, stackTrace, errors));
					}
				}// end if null == StubTraceLogger - else
			}
		}
		/// <summary>
		/// This function reads all static and exchange relevant attributes of the measurement. 
		/// </summary>
		public StdRadiometryData getRadiometryData()
		{
			// check if logging is enabled
			if (null == StubTraceLogger)
			{
				// generate output data buffer for data request
				EIOP_DataPacket oRequest = prepareDataRequest(unchecked((Int32)0xB48235ED));
				EIOP_DataPacket oResponse;

				// access to sending and trecieving socket
				ORB_Communication oORB_Communication = a_oORB.CommunicationInterface;
				// Send and receive are done under one lock on the shared channel so replies from
				// other threads cannot be mixed in.
				lock (oORB_Communication)
				{
					// send data request
					sendDataRequest(oRequest);

					// receive return data
					oResponse = receiveDataResponse();
				}

				// Reads must follow the StdRadiometryData wire order exactly; one wrong width
				// would shift all later fields.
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
			else
			{
				// Logged path: the same request as above, with the trace item added in finally.
				StackFrame[] stackTrace = (new StackTrace()).GetFrames();
				DateTime timestamp = DateTime.Now;
				System.Reflection.MethodBase methodBase = System.Reflection.MethodBase.GetCurrentMethod();

				string inputParameters = string.Empty;
				string returnVar = string.Empty;
				System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

				try
				{
					// generate output data buffer for data request
					EIOP_DataPacket oRequest = prepareDataRequest(unchecked((Int32)0xB48235ED));
					EIOP_DataPacket oResponse;

					// write method name to log string
					inputParameters += "(";
					inputParameters += ")";


					// access to sending and trecieving socket
					ORB_Communication oORB_Communication = a_oORB.CommunicationInterface;
					lock (oORB_Communication)
					{
						// send data request
						sendDataRequest(oRequest, errors);

						// receive return data
						oResponse = receiveDataResponse(errors);
					}

					StdRadiometryData returnVar1;
					returnVar1.BiasVoltageState = oResponse.readUByte();
					returnVar1.BiasVoltageFrontEndFb = oResponse.readFloat();
					returnVar1.ComponentCode = oResponse.readUInt();
					returnVar1.ServiceCode = oResponse.readUInt();
					returnVar1.NE107_Status = oResponse.readUByte();
					returnVar1.DeviceState = oResponse.readUByte();
					returnVar1.CounterStatus = oResponse.readUByte();
					returnVar1.CountsMeasCh = oResponse.readUInt();
					returnVar1.CountsControlCh = oResponse.readUInt();
					returnVar1.CountsCosmicCh = oResponse.readUInt();
					returnVar1.CountsRidCh = oResponse.readUInt();
					returnVar1.TotalTicks = oResponse.readUInt();
					returnVar1.ProductTemperature = oResponse.readFloat();
					returnVar1.DeviceTemperature = oResponse.readFloat();
					returnVar = ToLogString("returnVar", returnVar1);
					return returnVar1;
				}
				finally
				{
					// This call is logged as FUNCTION_ASYNC even though it waits for the response.
					StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.FUNCTION_ASYNC, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, inputParameters, returnVar, stackTrace, errors));
				}
			}
		}

		/// <summary>
		/// Reads Process Variable PV
		/// </summary>
		public StdPV getPV()
		{
			// check if logging is enabled
			if (null == StubTraceLogger)
			{
				// generate output data buffer for data request
				EIOP_DataPacket oRequest = prepareDataRequest(unchecked((Int32)0xE015BB1F));
				EIOP_DataPacket oResponse;

				// access to sending and trecieving socket
				ORB_Communication oORB_Communication = a_oORB.CommunicationInterface;
				// The lock keeps this request and its response paired on the shared channel.
				lock (oORB_Communication)
				{
					// send data request
					sendDataRequest(oRequest);

					// receive return data
					oResponse = receiveDataResponse();
				}

				// The PV reply is a float followed by a status byte.
				StdPV returnVar;
				returnVar.Value = oResponse.readFloat();
				returnVar.Status = oResponse.readUByte();
				return returnVar;
			}
			else
			{
				StackFrame[] stackTrace = (new StackTrace()).GetFrames();
				DateTime timestamp = DateTime.Now;
				System.Reflection.MethodBase methodBase = System.Reflection.MethodBase.GetCurrentMethod();

				string inputParameters = string.Empty;
				string returnVar = string.Empty;
				System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();

				try
				{
					// generate output data buffer for data request
					EIOP_DataPacket oRequest = prepareDataRequest(unchecked((Int32)0xE015BB1F));
					EIOP_DataPacket oResponse;

					// write method name to log string
					inputParameters += "(";
					inputParameters += ")";


					// access to sending and trecieving socket
					ORB_Communication oORB_Communication = a_oORB.CommunicationInterface;
					lock (oORB_Communication)
					{
						// send data request
						sendDataRequest(oRequest, errors);

						// receive return data
						oResponse = receiveDataResponse(errors);
					}

					StdPV returnVar1;
					returnVar1.Value = oResponse.readFloat();
					returnVar1.Status = oResponse.readUByte();
					returnVar = ToLogString("returnVar", returnVar1);
					return returnVar1;
				}
				finally
				{
					StubTraceLogger.Add(new StubTraceItem(timestamp, StubAccessType.FUNCTION_ASYNC, a_uiRemoteORBAddress, ObjectIdentifier, this.GetType(), methodBase, inputParameters, returnVar, stackTrace, errors));
				}
			}
		}

	}
}
