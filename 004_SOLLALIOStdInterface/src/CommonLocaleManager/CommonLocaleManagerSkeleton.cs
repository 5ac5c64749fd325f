/*
 * Serves remote calls for one interface on the server side. invoke takes a numeric function id,
 * decodes any arguments from the input packet, calls the matching member of the access object
 * given to the constructor, and encodes any result into the output packet. Each case reports two
 * results: the call's own outcome through the out status, and a transport-level OrbStatus as the
 * return value. Property reads, property writes and the few plain operations all follow one
 * pattern: preset the status, make a guarded call, then set the success status. The access object
 * is the only state and is fixed at construction.
 */
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
namespace SOLLALIO.StdInterface.CommonLocaleManager
{
#pragma warning disable S125, S3376
	/// <summary>
	/// system skeleton generated for interface name 'CommonLocaleManager'
	/// </summary>
	public sealed class CommonLocaleManagerSkeleton: RemoteSkeleton
	{
		// link to EmbeddedAccessObject implementing called functions 
		private IEaoCommonLocaleManager a_oEmbeddedAccessObject;
		
		//
		public CommonLocaleManagerSkeleton( IEaoCommonLocaleManager p_oEmbeddedAccessObject ) 
					: base(180294937)
		{
			// Keeps the access object that every case of invoke forwards to. The value passed to
			// the base constructor is handed on unchanged and is not used anywhere else in this
			// class.
			this.a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
		}
		
		/// <summary>
		/// Dispatches one request. The caller supplies both packets. Cases that take arguments read
		/// from p_oInputBuffer in a fixed order, which must match how the arguments were written,
		/// and getters append to p_oOutputBuffer. The return value stays E_NO_ERROR unless a packet
		/// read or write fails or the id is unknown. A failing access object therefore still yields
		/// E_NO_ERROR here, while its own code travels in p_tFunctionStatus. Exceptions of other
		/// types are not caught and leave invoke.
		/// </summary>
		public override OrbStatus invoke( int p_iFunctionId, EIOP_DataPacket p_oInputBuffer, EIOP_DataPacket p_oOutputBuffer, out EaoStatus p_tFunctionStatus )
		{
			// Only the EIOP_DataPacketException handlers and the default case overwrite this
			// value. Every call that succeeds or fails inside the access object returns it as
			// E_NO_ERROR.
			OrbStatus tTemp = OrbStatus.E_NO_ERROR;
			
			// Case labels cast the enum to int because the id arrives as a plain int. An id that
			// matches no label falls to the default case.
			switch ( p_iFunctionId )
			{
				// function setDisplayFormatDefaults
				// parameters: none/void
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setDisplayFormatDefaults :
				{
					// Each case assigns the out status before its try block. This satisfies C#'s
					// definite-assignment rule for out parameters on every path, including the
					// caught-exception paths that never reach E_NO_ERROR. If a packet exception is
					// caught, this preset value is what the caller sees.
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					
					try 
					{
						// This call takes no arguments and writes nothing, so the packet handler
						// below can only fire if the access object itself raises
						// EIOP_DataPacketException.
						a_oEmbeddedAccessObject.setDisplayFormatDefaults( );
						
						// This is set only after the call returns normally, so an exception leaves
						// either the preset value or the exception's code in place.
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						// An EaoExecException carries the access object's own error code, which
						// replaces the status while the invoke return value stays E_NO_ERROR.
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;						
					}
					catch( EIOP_DataPacketException )
					{
						// The function status is left at its preset value here, so the caller can
						// tell a packet failure from a call that completed.
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}	
				}
				break;
				// property read access methods

				// function getSelectionCurrentOutput
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectionCurrentOutput:
				{
					// Getters take no arguments. The Selection properties have no setter cases in
					// this switch; they can only be read through invoke.
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// The property getter runs before writeUByte. If the getter throws
						// EaoExecException, nothing is written for this call and only the function
						// status carries the error.
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectionCurrentOutput );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectionSensor
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectionSensor:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectionSensor );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectionLength
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectionLength:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectionLength );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectionVoltage
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectionVoltage:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectionVoltage );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectionTemperature
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectionTemperature:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectionTemperature );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectorCurrentOutput
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectorCurrentOutput:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectorCurrentOutput );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectorSensor
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectorSensor:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// The five Selector getters mirror the Selector setter cases further down,
						// and each pair uses one byte on the wire.
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectorSensor );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectorLength
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectorLength:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectorLength );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectorVoltage
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectorVoltage:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectorVoltage );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSelectorTemperature
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getSelectorTemperature:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.SelectorTemperature );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getFormatCurrent
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getFormatCurrent:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.FormatCurrent );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getFormatDetectorValue
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getFormatDetectorValue:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// The Format properties are both readable and writable here, and each
						// setter case reads exactly one byte back into the same property.
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.FormatDetectorValue );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getFormatLength
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getFormatLength:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.FormatLength );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getFormatVoltage
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getFormatVoltage:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.FormatVoltage );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getFormatTemperature
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getFormatTemperature:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.FormatTemperature );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getCountryCode
				// parameters: none/void
				// return value: uint16
				case (int)CommonLocaleManagerFunctionIDs.ID_getCountryCode:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// CountryCode is the one 16-bit property and uses writeUShort. Changing
						// its width also means changing the matching readUShort in the
						// setCountryCode case.
						p_oOutputBuffer.writeUShort( a_oEmbeddedAccessObject.CountryCode );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getActualDateTime
				// parameters: none/void
				// return value: string
				case (int)CommonLocaleManagerFunctionIDs.ID_getActualDateTime:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// ActualDateTime is sent as a string through writeString16, unlike
						// getCustomizableDateTime, which sends separate numeric fields.
						p_oOutputBuffer.writeString16( a_oEmbeddedAccessObject.ActualDateTime );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getCustomizableDateTime
				// parameters: none/void
				// return value: sLocaleDateTime
				case (int)CommonLocaleManagerFunctionIDs.ID_getCustomizableDateTime:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// The struct is filled through the out argument before any byte is
						// written, so an EaoExecException from the access object leaves this
						// case's output untouched.
						sLocaleDateTime tCustomizableDateTime;
						a_oEmbeddedAccessObject.getCustomizableDateTime( out tCustomizableDateTime );
						// Wire order is Sec, Min, Hour, MDay and Month as single bytes, then Year
						// as a 16-bit value. The setCustomizableDateTime case reads the same
						// order, so both must change together.
						p_oOutputBuffer.writeUByte( tCustomizableDateTime.Sec );
						p_oOutputBuffer.writeUByte( tCustomizableDateTime.Min );
						p_oOutputBuffer.writeUByte( tCustomizableDateTime.Hour );
						p_oOutputBuffer.writeUByte( tCustomizableDateTime.MDay );
						p_oOutputBuffer.writeUByte( tCustomizableDateTime.Month );
						p_oOutputBuffer.writeUShort( tCustomizableDateTime.Year );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getNumberOfDays
				// parameters: none/void
				// return value: uint8
				case (int)CommonLocaleManagerFunctionIDs.ID_getNumberOfDays:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// NumberOfDays has no setter case, so it is only ever read through invoke.
						p_oOutputBuffer.writeUByte( a_oEmbeddedAccessObject.NumberOfDays );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function getSIonly
				// parameters: none/void
				// return value: bool
				case (int)CommonLocaleManagerFunctionIDs.ID_getSIonly:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
						// SIonly travels through writeBool, and the setSIonly case reads it back
						// with readBool.
						p_oOutputBuffer.writeBool( a_oEmbeddedAccessObject.SIonly );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}					
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;

				// property write methods

				// function setSelectorCurrentOutput
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setSelectorCurrentOutput:
				{
					// Setter cases preset E_REQUEST_HAS_PARAMS. That is the status that remains if
					// reading the argument throws a packet exception.
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						// readUByte is evaluated before the property setter runs. If the read
						// throws EIOP_DataPacketException, the property keeps its old value and
						// invoke returns E_RESULT_DONT_MATCH_BUFFER.
						a_oEmbeddedAccessObject.SelectorCurrentOutput = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setSelectorSensor
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setSelectorSensor:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						// This uses the same read-then-assign pattern. An EaoExecException raised
						// by the property setter itself puts its code into the function status.
						a_oEmbeddedAccessObject.SelectorSensor = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setSelectorLength
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setSelectorLength:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.SelectorLength = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setSelectorVoltage
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setSelectorVoltage:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.SelectorVoltage = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setSelectorTemperature
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setSelectorTemperature:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.SelectorTemperature = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setFormatCurrent
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setFormatCurrent:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.FormatCurrent = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setFormatDetectorValue
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setFormatDetectorValue:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.FormatDetectorValue = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setFormatLength
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setFormatLength:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.FormatLength = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setFormatVoltage
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setFormatVoltage:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.FormatVoltage = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setFormatTemperature
				// parameters: uint8
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setFormatTemperature:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						a_oEmbeddedAccessObject.FormatTemperature = p_oInputBuffer.readUByte( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setCountryCode
				// parameters: uint16
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setCountryCode:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						// Example: if readUShort throws EIOP_DataPacketException, CountryCode is
						// never assigned, the function status stays E_REQUEST_HAS_PARAMS, and
						// invoke returns E_RESULT_DONT_MATCH_BUFFER.
						a_oEmbeddedAccessObject.CountryCode = p_oInputBuffer.readUShort( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setTime
				// parameters: sLocaleTime
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setTime:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
					// A struct local can be passed only after all its fields are assigned. Every
					// field of sLocaleTime must therefore be read here, and adding a field to the
					// struct requires another read in this case.
					sLocaleTime p_sLocaleTime;
						// Sec, Min and Hour are read in that order as single bytes, the same order
						// in which they are declared in sLocaleTime.
						p_sLocaleTime.Sec = p_oInputBuffer.readUByte();
						p_sLocaleTime.Min = p_oInputBuffer.readUByte();
						p_sLocaleTime.Hour = p_oInputBuffer.readUByte();

						// setTime is called only after all three reads succeed, so a failed read
						// never passes a partly filled time to the access object.
						a_oEmbeddedAccessObject.setTime( p_sLocaleTime );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setDate
				// parameters: sLocaleDate
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setDate:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
					sLocaleDate p_sLocaleDate;
						// Date arguments arrive as day of month and month as bytes, followed by a
						// 16-bit year. These are the same order and widths as the date part of
						// sLocaleDateTime.
						p_sLocaleDate.MDay = p_oInputBuffer.readUByte();
						p_sLocaleDate.Month = p_oInputBuffer.readUByte();
						p_sLocaleDate.Year = p_oInputBuffer.readUShort();

						a_oEmbeddedAccessObject.setDate( p_sLocaleDate );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setCustomizableDateTime
				// parameters: sLocaleDateTime
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setCustomizableDateTime:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_NO_PARAMS;
					try 
					{
					// All six fields must be read before the struct can be passed. The order
					// mirrors what getCustomizableDateTime writes, so a value that is read back
					// and sent again keeps its layout.
					sLocaleDateTime p_sLocaleDateTime;
						p_sLocaleDateTime.Sec = p_oInputBuffer.readUByte();
						p_sLocaleDateTime.Min = p_oInputBuffer.readUByte();
						p_sLocaleDateTime.Hour = p_oInputBuffer.readUByte();
						p_sLocaleDateTime.MDay = p_oInputBuffer.readUByte();
						p_sLocaleDateTime.Month = p_oInputBuffer.readUByte();
						p_sLocaleDateTime.Year = p_oInputBuffer.readUShort();

						a_oEmbeddedAccessObject.setCustomizableDateTime( p_sLocaleDateTime );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// function setSIonly
				// parameters: bool
				// return value: none/void
				case (int)CommonLocaleManagerFunctionIDs.ID_setSIonly:
				{
					p_tFunctionStatus = EaoStatus.E_REQUEST_HAS_PARAMS;
					try 
					{
						// readBool supplies the new SIonly value. As with the other setters, a
						// failed read leaves the property unchanged.
						a_oEmbeddedAccessObject.SIonly = p_oInputBuffer.readBool( );
						p_tFunctionStatus = EaoStatus.E_NO_ERROR;
					}
					catch( EaoExecException ractExcp )
					{
						p_tFunctionStatus = ractExcp.EaoExecutionErrorCode;
					}
					catch( EIOP_DataPacketException )
					{
						tTemp = OrbStatus.E_RESULT_DONT_MATCH_BUFFER;
					}
				}
				break;


				// Default case handling

				default :
				{
					// An unrecognised id reads and writes nothing. Both results mark the request
					// as unknown, so the caller can tell it apart from a call that ran. Example:
					// an id with no matching case returns E_UNKNOWN_OPERATION together with
					// E_REQUEST_UNKNOWN.
					tTemp = OrbStatus.E_UNKNOWN_OPERATION;
					p_tFunctionStatus = EaoStatus.E_REQUEST_UNKNOWN;
				}
				break;
			}
			
			// This is only the transport result. Callers must check p_tFunctionStatus separately
			// to learn whether the call itself succeeded.
			return tTemp;
		}
	}
#pragma warning restore S125, S3376
}
