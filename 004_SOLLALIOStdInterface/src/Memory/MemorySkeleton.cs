/*
 * Serves memory-access calls that arrive through the embedded ORB. MemorySkeleton picks a case by
 * function id, reads that case's arguments from the input packet, calls the matching member of the
 * wrapped IEaoMemory and writes any result to the output packet. MemoryStub is the client half of
 * the pair: it sends the same function ids and interface constant and writes arguments in the
 * order read here. Each call reports two statuses: the OrbStatus return value for packet or id
 * problems, and the EaoStatus out parameter for the outcome of the memory operation itself.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;

namespace SOLLALIO.StdInterface.Memory
{

/// <summary>
/// Its only state is the access object fixed at construction, so one invoke call does not depend on
/// earlier ones.
/// </summary>
public sealed class MemorySkeleton : RemoteSkeleton
{
	/// <summary>
	/// Stored as given, without a check, and used by every case of invoke.
	/// </summary>
	private IEaoMemory	a_oEmbeddedAccessObject;

	#region CONSTRUCTOR
	/// <summary>
	/// The constant handed to the base constructor is the interface identifier; MemoryStub passes
	/// the same value, so the two must change together.
	/// </summary>
	public MemorySkeleton(IEaoMemory p_oEmbeddedAccessObject)
	  : base(11852292u)
	{
		a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
	}
	#endregion

	/// <summary>
	/// Returns OSTAT_NO_ERROR unless the packet cannot be decoded or encoded
	/// (OSTAT_BAD_PARAM_ERROR) or the id is unknown (OSTAT_GENERAL_ERROR). An EaoExecException
	/// thrown by the memory object still yields OSTAT_NO_ERROR, with its code passed back in
	/// p_tFunctionStatus.
	/// </summary>
	public override OrbStatus invoke(int p_iFunctionId, EIOP_DataPacket p_oInputBuffer, EIOP_DataPacket p_oOutputBuffer, out EaoStatus p_tFunctionStatus)
	{
		OrbStatus tReturnStatus = OrbStatus.OSTAT_NO_ERROR;

		switch (p_iFunctionId)
		{
		case 1973027817: /* write */ {
				// The out parameter is set before the try so it holds a value on every exit. It
				// stays ESTAT_EXCEPTION_RAISED when a packet exception cuts the call short.
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				// The data byte is read before the address because the stub writes them in that
				// order; swapping either side misreads both values.
				try {					byte btData = p_oInputBuffer.readByte();
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.write(btData, uiAddress);
				
				// Reached only when both reads and the memory call return without throwing.
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					// The memory object's own error code replaces the pre-set status; the ORB
					// status stays OSTAT_NO_ERROR.
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					// A short or malformed input packet surfaces here, and the memory object is
					// not called.
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -1385606031: /* write_2 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				// The width of 2 is fixed by this case rather than read from the packet, and is
				// passed again as the length argument. MemoryStub.write_2 writes exactly 2 bytes
				// before the address.
				try {					byte[] abtData = p_oInputBuffer.readByteArray(2);
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.write_2(abtData, 2, uiAddress);
				
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case 2102792211: /* write_4 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				// Same layout as write_2, with 4 data bytes ahead of the address.
				try {					byte[] abtData = p_oInputBuffer.readByteArray(4);
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.write_4(abtData, 4, uiAddress);
				
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -579036977: /* write_8 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData = p_oInputBuffer.readByteArray(8);
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.write_8(abtData, 8, uiAddress);
				
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -1983198964: /* write_16 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData = p_oInputBuffer.readByteArray(16);
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.write_16(abtData, 16, uiAddress);
				
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case 384294870: /* write_32 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData = p_oInputBuffer.readByteArray(32);
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.write_32(abtData, 32, uiAddress);
				
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case 431746803: /* read */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				// Only an address is read from the input; the byte goes to the output only after
				// the memory call returns, so a failed read writes no data.
				try {					byte btData;
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.read(out btData, uiAddress);
					p_oOutputBuffer.writeByte(btData);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -769349294: /* read_2 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData;
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.read_2(out abtData, 2, uiAddress);
					// The length 2 must match MemoryStub.read_2, which reads back exactly 2 bytes.
					p_oOutputBuffer.writeByteArray(abtData, 2);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -769218222: /* read_4 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData;
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.read_4(out abtData, 4, uiAddress);
					// Same pattern as read_2, with 4 bytes returned.
					p_oOutputBuffer.writeByteArray(abtData, 4);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -770004654: /* read_8 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData;
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.read_8(out abtData, 8, uiAddress);
					p_oOutputBuffer.writeByteArray(abtData, 8);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case 1887969638: /* read_16 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData;
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.read_16(out abtData, 16, uiAddress);
					p_oOutputBuffer.writeByteArray(abtData, 16);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -437498118: /* read_32 */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {					byte[] abtData;
										uint uiAddress = p_oInputBuffer.readUInt();
					a_oEmbeddedAccessObject.read_32(out abtData, 32, uiAddress);
					p_oOutputBuffer.writeByteArray(abtData, 32);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case 1341378468: /* Size */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {
					// Size takes no input, so a packet exception here can come only from writing
					// the output.
					p_oOutputBuffer.writeInt(a_oEmbeddedAccessObject.Size);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case -760098571: /* SectorSize */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {
					p_oOutputBuffer.writeInt(a_oEmbeddedAccessObject.SectorSize);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case 1784173557: /* WriteProtect get */ {
				p_tFunctionStatus = EaoStatus.ESTAT_EXCEPTION_RAISED;
				try {
					// The flag is encoded with writeBool and decoded by the stub's getter.
					p_oOutputBuffer.writeBool(a_oEmbeddedAccessObject.WriteProtect);
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		case 1784661553: /* WriteProtect set */ {
				// Unlike the other cases, this one starts at ESTAT_BAD_PARAM. A packet without a
				// readable bool therefore returns ESTAT_BAD_PARAM together with
				// OSTAT_BAD_PARAM_ERROR.
				p_tFunctionStatus = EaoStatus.ESTAT_BAD_PARAM;
				try {					bool blDataValue = p_oInputBuffer.readBool();
					a_oEmbeddedAccessObject.WriteProtect = blDataValue;
				p_tFunctionStatus = EaoStatus.ESTAT_NO_ERROR;
				} catch (EaoExecException eex) {
					p_tFunctionStatus = eex.EaoExecutionErrorCode;
				} catch (EIOP_DataPacketException) {
					tReturnStatus = OrbStatus.OSTAT_BAD_PARAM_ERROR;
				}
				break;}
		default:{ 
					// bad function Id that is not in the interface
					tReturnStatus = OrbStatus.OSTAT_GENERAL_ERROR;
					// Both statuses signal the unknown id, and neither packet is touched.
					p_tFunctionStatus = EaoStatus.ESTAT_BAD_FUNCTION_ID;
					break;
				}
		} // switch (p_iFunctionId)

		// Only the ORB-level status is returned; the memory operation's outcome travels in
		// p_tFunctionStatus.
		return tReturnStatus;

	} // public override OrbStatus invoke

}
} // namespace
