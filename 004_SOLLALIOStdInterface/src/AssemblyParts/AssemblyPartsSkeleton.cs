/*
 * Dispatches remote calls on the assembly-parts interface. The ORB passes a numeric function id
 * with an input and an output packet, and invoke picks the matching case, reads the arguments from
 * the input packet, calls the wrapped access object and writes any results to the output packet.
 * Each call reports two levels of outcome: the out EaoStatus carries the application result, and
 * the returned OrbStatus says whether the id was known and the packets could be read and written.
 * The skeleton keeps no state beyond the wrapped object.
 */
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

#pragma warning disable 108,162

namespace SOLLALIO.StdInterface.AssemblyParts
{
	public sealed class AssemblyPartsSkeleton : global::Selrelix.SOLLALIO.EmbeddedORB.ServerSide.RemoteSkeleton
	{
		/// <summary>
		/// Target of every dispatched call. It is set once by the constructor and not checked for
		/// null, so a null here becomes an exception thrown out of invoke rather than a status.
		/// </summary>
		private global::SOLLALIO.StdInterface.AssemblyParts.IEaoAssemblyParts a_oEmbeddedAccessObject;

		/// <summary>
		/// The unsigned literal goes to the RemoteSkeleton base constructor; only the access object
		/// is stored here.
		/// </summary>
		public AssemblyPartsSkeleton(global::SOLLALIO.StdInterface.AssemblyParts.IEaoAssemblyParts p_oEmbeddedAccessObject):base(3476749619U)
		{
			a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
		}


		/// <summary>
		/// Returns OK for a known id even when the access object raised an EaoExecException,
		/// because that error travels in p_tFunctionStatus. SYSTEM_EX means a packet could not be
		/// read or written, and BAD_OPERATION means no case matched the id. Exceptions of any other
		/// type are not caught here and leave the method.
		/// </summary>
		public override global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus invoke(int p_iFunctionId, global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket p_oInputBuffer, global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket p_oOutputBuffer, out global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus p_tFunctionStatus)
		{
			switch(p_iFunctionId)
			{
				case -1876535529:
				{
					// Preset before the try so the out parameter is assigned on every path; it is
					// the status the caller sees when a packet error returns SYSTEM_EX.
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						byte w_ucPartNumber;
						// C# evaluates arguments left to right, so the string is read before the
						// byte, and the sender must write them in that order. The out byte reaches
						// the output packet only if the call returns normally.
						a_oEmbeddedAccessObject.getPartNumber(out w_ucPartNumber,p_oInputBuffer.readString16(),p_oInputBuffer.readUByte());
						p_oOutputBuffer.writeUByte(w_ucPartNumber);
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						// The access object's own error code replaces the preset, and the method
						// still returns OK to the ORB.
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						// Malformed or short input ends the call with an ORB-level failure instead
						// of an application status.
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case 933080041:
				{
					// Unlike the other cases, this preset is EAO_BUFFER_OVERFLOW, which is what
					// remains if reading the byte fails.
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_BUFFER_OVERFLOW;
					try
					{
						// One unsigned byte goes to the PartNumber setter; the 934567541 case
						// reads the same property back as one byte.
						a_oEmbeddedAccessObject.PartNumber = p_oInputBuffer.readUByte();
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case -1742195592:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						global::SOLLALIO.StdInterface.AssemblyParts.AssemblyInfo w_sAssemblyInfo;
						a_oEmbeddedAccessObject.getAssemblyInfo(out w_sAssemblyInfo);
						// The field order must match the order the setAssemblyInfo case reads, so
						// a client can send back what it received. If a later write fails, the
						// fields already written stay in the output packet, since nothing here
						// removes them.
						p_oOutputBuffer.writeString16(w_sAssemblyInfo.Company);
						p_oOutputBuffer.writeString16(w_sAssemblyInfo.Name);
						p_oOutputBuffer.writeString16(w_sAssemblyInfo.IdentNumber);
						p_oOutputBuffer.writeInt(w_sAssemblyInfo.Revision);
						p_oOutputBuffer.writeInt(w_sAssemblyInfo.Compatibility);
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case -1745968156:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						// Two strings come first, then a third, then two ints: company, name,
						// ident number, revision, compatibility. Reads run in the same order as
						// the AssemblyInfo constructor's parameters.
						a_oEmbeddedAccessObject.setAssemblyInfo(new global::SOLLALIO.StdInterface.AssemblyParts.AssemblyInfo(p_oInputBuffer.readString16(),p_oInputBuffer.readString16(),p_oInputBuffer.readString16(),p_oInputBuffer.readInt(),p_oInputBuffer.readInt()));
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case -579481811:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						global::SOLLALIO.StdInterface.AssemblyParts.ProductionInfo w_sProductionInfo;
						a_oEmbeddedAccessObject.getProductionInfo(out w_sProductionInfo);
						// Same three-string layout that the setProductionInfo case reads; Date
						// travels as a string and is not parsed here.
						p_oOutputBuffer.writeString16(w_sProductionInfo.Company);
						p_oOutputBuffer.writeString16(w_sProductionInfo.SerialNr);
						p_oOutputBuffer.writeString16(w_sProductionInfo.Date);
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case -595841983:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						// Three string reads in ProductionInfo constructor order: company, serial
						// number, date.
						a_oEmbeddedAccessObject.setProductionInfo(new global::SOLLALIO.StdInterface.AssemblyParts.ProductionInfo(p_oInputBuffer.readString16(),p_oInputBuffer.readString16(),p_oInputBuffer.readString16()));
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case -6847698:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						byte w_ucNumberOfParts;
						// The count goes out as one byte, so the type limits it to 0 through 255.
						a_oEmbeddedAccessObject.getNumberOfParts(out w_ucNumberOfParts);
						p_oOutputBuffer.writeUByte(w_ucNumberOfParts);
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case 934567541:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.PartNumber);
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case 1647216546:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						global::SOLLALIO.StdInterface.AssemblyParts.TestInfo w_sTestInfo;
						a_oEmbeddedAccessObject.getTestInfo(out w_sTestInfo);
						p_oOutputBuffer.writeString16(w_sTestInfo.SoftwareName);
						p_oOutputBuffer.writeString16(w_sTestInfo.SoftwareID);
						// SoftwareVersion uses the 8 string variant and Result the 32 variant,
						// unlike the other strings. The setTestInfo case reads the same variants
						// at the same positions, and mixing them up would misalign every later
						// field.
						p_oOutputBuffer.writeString8(w_sTestInfo.SoftwareVersion);
						p_oOutputBuffer.writeString16(w_sTestInfo.AdapterID);
						p_oOutputBuffer.writeInt(w_sTestInfo.AdapterRevision);
						p_oOutputBuffer.writeInt(w_sTestInfo.TotalTests);
						p_oOutputBuffer.writeInt(w_sTestInfo.SuccessfulTests);
						p_oOutputBuffer.writeInt(w_sTestInfo.FailedTests);
						p_oOutputBuffer.writeString32(w_sTestInfo.Result);
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				case 1647236582:
				{
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_INTERNAL_ERROR;
					try
					{
						// Nine reads in exact TestInfo constructor order. The four ints are
						// adapter revision, total, successful and failed tests, and nothing checks
						// that the counts agree.
						a_oEmbeddedAccessObject.setTestInfo(new global::SOLLALIO.StdInterface.AssemblyParts.TestInfo(p_oInputBuffer.readString16(),p_oInputBuffer.readString16(),p_oInputBuffer.readString8(),p_oInputBuffer.readString16(),p_oInputBuffer.readInt(),p_oInputBuffer.readInt(),p_oInputBuffer.readInt(),p_oInputBuffer.readInt(),p_oInputBuffer.readString32()));
						p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_OK;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EaoExecException w_eEaoExcept)
					{
						p_tFunctionStatus = w_eEaoExcept.EaoExecutionErrorCode;
					}
					catch(global::Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
					{
						return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.SYSTEM_EX;
					}

					break;
				}
				
				default:
				{
					// An unknown id gets both an application status and an ORB status, and neither
					// packet is touched.
					p_tFunctionStatus = global::Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.EAO_NO_SUCH_FUNCTION;
					return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.BAD_OPERATION;
				}
			}

			// Reached by every handled case that did not hit a packet error, including those that
			// ended with an EaoExecException.
			return global::Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.OK;
		}
	}
}
