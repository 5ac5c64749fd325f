/*
 * Client-side proxy for the remote memory interface. Each MemoryStub member builds a request
 * packet for one function id, appends its arguments, sends it through the ORB client and waits for
 * the reply, then decodes any result. The ids, argument order and array widths mirror what
 * MemorySkeleton.invoke decodes, so a change on one side needs the same change on the other. Each
 * call sends and receives under one lock on the ORB's communication interface, so calls from
 * several threads are serialized on it.
 */
using System;
using System.Runtime.InteropServices;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Memory
{

public sealed class MemoryStub : RemoteStub
{

		#region CONSTRUCTOR
	/// <summary>
	/// The remote ORB address and object id select the target object. The interface constant must
	/// equal the one MemorySkeleton passes to its base.
	/// </summary>
	public MemoryStub(EmbeddedORBClient p_oORB, 
					uint p_uiRemoteORBAddress, 
					byte p_btRemoteObjectId)
		: base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 11852292u){}


		#endregion

			#region void write(byte p_btData, uint p_uiAddress)

	/// <summary>
	/// Writes the data byte before the address, the order the skeleton's write case reads them.
	/// </summary>
	public void write(byte p_btData, uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(1973027817);
		oOutputBuffer.writeByte(p_btData);
		oOutputBuffer.writeUInt(p_uiAddress);

		// Holding the lock across both send and receive keeps another thread's request from
		// slipping in between, which would hand this call the wrong response.
		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			// The reply is received to complete the exchange, but no value is read from it here.
			oOutputBuffer = receiveDataResponse();
		}
	}
			#endregion

			#region void write_2(byte[] p_abtData, uint p_uiAddress)

	/// <summary>
	/// SizeConst fixes the array length at 2 for interop marshalling. The method itself sends
	/// exactly 2 bytes through writeByteArray.
	/// </summary>
	public void write_2([MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] byte[] p_abtData, uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(-1385606031);
		oOutputBuffer.writeByteArray(p_abtData, 2);
		oOutputBuffer.writeUInt(p_uiAddress);

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oOutputBuffer = receiveDataResponse();
		}
	}
			#endregion

			#region void write_4(byte[] p_abtData, uint p_uiAddress)

	public void write_4([MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] byte[] p_abtData, uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(2102792211);
		oOutputBuffer.writeByteArray(p_abtData, 4);
		oOutputBuffer.writeUInt(p_uiAddress);

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oOutputBuffer = receiveDataResponse();
		}
	}
			#endregion

			#region void write_8(byte[] p_abtData, uint p_uiAddress)

	public void write_8([MarshalAs(UnmanagedType.LPArray, SizeConst = 8)] byte[] p_abtData, uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(-579036977);
		oOutputBuffer.writeByteArray(p_abtData, 8);
		oOutputBuffer.writeUInt(p_uiAddress);

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oOutputBuffer = receiveDataResponse();
		}
	}
			#endregion

			#region void write_16(byte[] p_abtData, uint p_uiAddress)

	public void write_16([MarshalAs(UnmanagedType.LPArray, SizeConst = 16)] byte[] p_abtData, uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(-1983198964);
		oOutputBuffer.writeByteArray(p_abtData, 16);
		oOutputBuffer.writeUInt(p_uiAddress);

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oOutputBuffer = receiveDataResponse();
		}
	}
			#endregion

			#region void write_32(byte[] p_abtData, uint p_uiAddress)

	public void write_32([MarshalAs(UnmanagedType.LPArray, SizeConst = 32)] byte[] p_abtData, uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(384294870);
		oOutputBuffer.writeByteArray(p_abtData, 32);
		oOutputBuffer.writeUInt(p_uiAddress);

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oOutputBuffer = receiveDataResponse();
		}
	}
			#endregion

			#region byte read(uint p_uiAddress)

	/// <summary>
	/// Only the address is sent; the reply is decoded after the lock is released, since that packet
	/// belongs to this call alone.
	/// </summary>
	public byte read(uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(431746803);
		oOutputBuffer.writeUInt(p_uiAddress);

		EIOP_DataPacket oInputBuffer;

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oInputBuffer = receiveDataResponse();
		}

		return oInputBuffer.readByte();
	}
			#endregion

			#region byte[2] read_2(uint p_uiAddress)

	/// <summary>
	/// The return array is marked as a fixed 2-element array for interop marshalling.
	/// </summary>
	[return: MarshalAs(UnmanagedType.LPArray, SizeConst = 2)]
	public byte[] read_2(uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(-769349294);
		oOutputBuffer.writeUInt(p_uiAddress);

		EIOP_DataPacket oInputBuffer;

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oInputBuffer = receiveDataResponse();
		}

		// Reads exactly 2 bytes, the count the skeleton's read_2 case writes.
		return oInputBuffer.readByteArray(2);
	}
			#endregion

			#region byte[4] read_4(uint p_uiAddress)

	[return: MarshalAs(UnmanagedType.LPArray, SizeConst = 4)]
	public byte[] read_4(uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(-769218222);
		oOutputBuffer.writeUInt(p_uiAddress);

		EIOP_DataPacket oInputBuffer;

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oInputBuffer = receiveDataResponse();
		}

		return oInputBuffer.readByteArray(4);
	}
			#endregion

			#region byte[8] read_8(uint p_uiAddress)

	[return: MarshalAs(UnmanagedType.LPArray, SizeConst = 8)]
	public byte[] read_8(uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(-770004654);
		oOutputBuffer.writeUInt(p_uiAddress);

		EIOP_DataPacket oInputBuffer;

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oInputBuffer = receiveDataResponse();
		}

		return oInputBuffer.readByteArray(8);
	}
			#endregion

			#region byte[16] read_16(uint p_uiAddress)

	[return: MarshalAs(UnmanagedType.LPArray, SizeConst = 16)]
	public byte[] read_16(uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(1887969638);
		oOutputBuffer.writeUInt(p_uiAddress);

		EIOP_DataPacket oInputBuffer;

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oInputBuffer = receiveDataResponse();
		}

		return oInputBuffer.readByteArray(16);
	}
			#endregion

			#region byte[32] read_32(uint p_uiAddress)

	[return: MarshalAs(UnmanagedType.LPArray, SizeConst = 32)]
	public byte[] read_32(uint p_uiAddress)
	{
		EIOP_DataPacket oOutputBuffer = prepareDataRequest(-437498118);
		oOutputBuffer.writeUInt(p_uiAddress);

		EIOP_DataPacket oInputBuffer;

		lock(a_oORB.CommunicationInterface)
		{
			sendDataRequest(oOutputBuffer);
			oInputBuffer = receiveDataResponse();
		}

		return oInputBuffer.readByteArray(32);
	}
			#endregion

			#region int Size

	public int Size
	{
		// Delegates to the base helper with the id that the skeleton's Size case answers through
		// writeInt.
		get { return getIntValue(1341378468); }
	}
			#endregion

			#region int SectorSize

	public int SectorSize
	{
		get { return getIntValue(-760098571); }
	}
			#endregion

			#region bool WriteProtect

	public bool WriteProtect
	{
		get { return getBoolValue(1784173557); }
		// Passes the value and the setter's id to the base helper. The skeleton's set case reads
		// one bool, and the getter uses a separate id.
		set { setBoolValue(value, 1784661553); }
	}
			#endregion

}
} // namespace
