using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.FlashControl
{
	/// <summary>
	/// ORB skeleton for the FlashControl ORB interface
	/// </summary>
	public sealed class FlashControlSkeleton : RemoteSkeleton
	{
		/// <summary>
        /// Private member to provide an access to the underlying embedded access object.
		/// </summary>
		private IEaoFlashControl a_oEmbeddedAccessObject;

		/// <summary>
		/// Constructor of the <code>FlashControlSkeleton</code>.
		/// </summary>
		/// <param name="p_oEmbeddedAccessObject">underlying embedded access object
		/// </param>
		public FlashControlSkeleton(IEaoFlashControl p_oEmbeddedAccessObject) : base(0x4ECD2DDEU)
		{
			// save given embedded access object
			a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
		}

        /// <summary>
        /// Function to invoke the called function according to the function id.
        /// Is called by a remote orb object or by a colocated orb object.
        /// </summary>
        /// <param name="p_iFunctionId">function id which shall be invoked</param>
        /// <param name="p_oInputBuffer">input data packet previously received</param>
        /// <param name="p_oOutputBuffer">output data packet which shall be pre-setup be responded</param>
        /// <param name="p_tFunctionStatus">function status which shall be pre-setup be responded</param>
        /// <returns>function status of the invocation mechanism</returns>
		public override OrbStatus invoke(int p_iFunctionId, EIOP_DataPacket p_oInputBuffer, EIOP_DataPacket p_oOutputBuffer, out EaoStatus p_tFunctionStatus)
		{
			// local variable for the orb status
	     	OrbStatus tOrbStatus = OrbStatus.ORB_NO_ERROR;

			// check which method is requested
			switch(p_iFunctionId)
			{
				// Function ids are fixed 32-bit hashes shared with the remote side; ids above
				// 0x7FFFFFFF need unchecked casts to fit the Int32 switch.
				case 0x2390E992:
				{
					// Status starts as a client error so a packet failure leaves a failure status
					// even though no execution code was set.
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					// A packet error only changes the orb status, so the function status stays at
					// its pre-set value.
					try
					{
						// generate return message
						p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.ModuleNumber); // ModuleNumber --> uint8

						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Setter case for ModuleNumber: reads one byte from the request and writes nothing
				// back.
				case 0x23999F9E:
				{
					// Starts as invalid parameter so a short input packet reports the value as not
					// accepted.
					p_tFunctionStatus = EaoStatus.EAO_EXEC_INVALID_PARAMETER;

					try
					{
						// set attribute from input message
						a_oEmbeddedAccessObject.ModuleNumber = p_oInputBuffer.readUByte();

						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Returns the module count as one byte, so counts above 255 cannot be sent.
				case 0x110CEB72:
				{
					// declare variable for method return
					Byte returnVar;

					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						// compute return variable
						a_oEmbeddedAccessObject.getNumberOfModules(out returnVar);

						// generate return message
						p_oOutputBuffer.writeUByte(returnVar); // returnVar --> uint8


						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// The array length 10 must match on both the device call and the writer, or the
				// reply size changes.
				case unchecked((Int32)0xCFCD775C):
				{
					// declare variable for method return
					Byte[] returnVar;

					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						// compute return variable
						a_oEmbeddedAccessObject.getDeviceTypes(out returnVar, 10);

						// generate return message
						p_oOutputBuffer.writeUByteArray(returnVar, 10); // returnVar --> Array[ ]of uint8  ; device type list where each list entry is representing one supported device type.
	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Arguments are evaluated left to right, so the wire order is 10 bytes first, then
				// a 16-sized string.
				case unchecked((Int32)0xCFBB9078):
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						// If the string read fails, setDeviceTypes is never called, so the device
						// list is not changed partly.
						a_oEmbeddedAccessObject.setDeviceTypes(p_oInputBuffer.readUByteArray(10), 10, p_oInputBuffer.readString16());

	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Boot loader info uses the same field layout as application info: a 16-sized
				// string, two 8-sized strings, then one byte.
				case unchecked((Int32)0xC3E5D66F):
				{
					// declare variable for method return
					sApplicationInfo returnVar;

					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						// compute return variable
						a_oEmbeddedAccessObject.getBootLoaderInfo(out returnVar);

						// generate return message
						p_oOutputBuffer.writeString16(returnVar.Name);
						// Version and BuildNr use the shorter 8-sized string writer; a client must
						// read them in this order.
						p_oOutputBuffer.writeString8(returnVar.Version);
						p_oOutputBuffer.writeString8(returnVar.BuildNr);
						p_oOutputBuffer.writeUByte(returnVar.DeviceType);
	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Same layout as the boot loader reply; a change here must also be made in the
				// setter case below.
				case unchecked((Int32)0xB4C5F816):
				{
					// declare variable for method return
					sApplicationInfo returnVar;

					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						// compute return variable
						a_oEmbeddedAccessObject.getApplicationInfo(out returnVar);

						// generate return message
						p_oOutputBuffer.writeString16(returnVar.Name);
						p_oOutputBuffer.writeString8(returnVar.Version);
						p_oOutputBuffer.writeString8(returnVar.BuildNr);
						p_oOutputBuffer.writeUByte(returnVar.DeviceType);
	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Reads fields in the order the struct constructor takes them, so the wire order
				// is Name, Version, BuildNr, DeviceType.
				case unchecked((Int32)0xB022544A):
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						a_oEmbeddedAccessObject.setApplicationInfo(new sApplicationInfo(p_oInputBuffer.readString16(), p_oInputBuffer.readString8(), p_oInputBuffer.readString8(), p_oInputBuffer.readUByte()));

	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// The device id is sent as a 4-byte unsigned integer.
				case 0x20955EB7:
				{
					// declare variable for method return
					UInt32 returnVar;

					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						// compute return variable
						a_oEmbeddedAccessObject.getDeviceId(out returnVar);
						// generate return message
						p_oOutputBuffer.writeUInt(returnVar); // returnVar --> uint8 [4]
	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Wire order is the 4-byte id first, then a 16-sized string.
				case 0x2095AD0B:
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						a_oEmbeddedAccessObject.setDeviceId(p_oInputBuffer.readUInt(), p_oInputBuffer.readString16());

	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Input is a 16-sized string and a byte, read in that order; the reply is one
				// byte.
				case 0x56CFFBD0:
				{
					// declare variable for method return
					Byte returnVar;

					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						// compute return variable
						a_oEmbeddedAccessObject.getModuleNumber(out returnVar, p_oInputBuffer.readString16(), p_oInputBuffer.readUByte());
						// generate return message
						p_oOutputBuffer.writeUByte(returnVar); // returnVar --> uint8 
	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Firmware blocks are fixed at 118 bytes per call; a shorter packet is reported as
				// a data packet error.
				case unchecked((Int32)0xC9FFD15A):
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						a_oEmbeddedAccessObject.writeApplication(p_oInputBuffer.readUByteArray(118), 118);
	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// Cases from here on take no input and return nothing, so only the status is sent
				// back.
				case 0x2B59DBEC:
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						a_oEmbeddedAccessObject.eraseApplicationInfo();

	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// The start calls switch the device's running image; the status is set only after
				// the call returns.
				case unchecked((Int32)0x888C5A63):
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						a_oEmbeddedAccessObject.startBootLoader();

	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				case 0x3F7F828E:
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						a_oEmbeddedAccessObject.startApplication();

	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				case 0x14D14967:
				{
					p_tFunctionStatus = EaoStatus.EAO_EXEC_CLIENT_ERROR;

					try
					{
						a_oEmbeddedAccessObject.startBootLoaderOrigin();

	
						// everything is ok !!!
						p_tFunctionStatus = EaoStatus.EAO_EXEC_NO_ERROR;
					}
					catch(EaoExecException exException)
					{
						// return embedded access object status
						p_tFunctionStatus = exException.EaoExecutionErrorCode;
					}
					catch(EIOP_DataPacketException)
					{
						// set orb status to error status
						tOrbStatus = OrbStatus.ORB_DATA_PACKET_ERROR;
					}

					break;
				} // end case invoke eao method

				// default drops if no function was found
				default:
				{
					// set orb status to invalid operation
					tOrbStatus = OrbStatus.ORB_INVALID_OPERATION;

					// set application status to unspecific error
					p_tFunctionStatus = EaoStatus.EAO_EXEC_UNSPECIFIED_ERROR;

					// Unknown ids set both statuses, so the caller sees an invalid operation and
					// not a false success.
					break;
				} // end default of switch
			} // end of switch iFunctionId

			// Orb status reports transport or dispatch failures only; device results travel in
			// p_tFunctionStatus.
			return tOrbStatus; 
		}
	}
}
