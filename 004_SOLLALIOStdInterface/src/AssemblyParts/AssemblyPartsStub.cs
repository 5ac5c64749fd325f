/*
 * Client-side proxy that turns each member call into a request packet for one remote object
 * reached through the embedded ORB, and decodes the reply into the return value. Every method
 * follows the same sequence. It calls prepareDataRequest with a fixed per-operation constant and
 * writes the arguments in a fixed order. It then sends and receives while holding a lock on the
 * ORB's communication interface, and reads the result fields in a fixed order. The property uses
 * the base getter and setter helpers instead of building packets itself.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;


namespace SOLLALIO.StdInterface.AssemblyParts
{
  /// <summary>
  /// stub class delivers the external interface for the ORB
  /// </summary>
  public sealed class AssemblyPartsStub : RemoteStub
  {
    #region construction

    /// <summary>
    /// The remote ORB address and object id choose which remote object this stub talks to; the
    /// constant handed to the base is the same one AssemblyPartsTraceableStub passes.
    /// </summary>
    public AssemblyPartsStub(EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId)
      : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 3476749619)
    { }
    #endregion construction

    /// <summary>
    /// Each get and each set is its own remote round trip done by the base helpers, and the getter
    /// and setter use different constants.
    /// </summary>
    public byte PartNumber
    {
      get
      {
        return base.getUByteValue(934567541);
      }
      set
      {
        base.setUByteValue(value, 933080041);
      }
    }
    public byte getNumberOfParts()
    {
      // Each operation constant here matches the one the traceable stub uses for the same method,
      // so the two stubs stay interchangeable on the wire.
      EIOP_DataPacket requestMsg = base.prepareDataRequest(-6847698);
      EIOP_DataPacket responseMsg;

      // Send and receive share one lock on the shared communication interface, so a concurrent
      // call locking the same object cannot slip its request in between and take this reply;
      // building and decoding the packets happen outside the lock.
      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
      return responseMsg.readUByte();
    }
    public byte getPartNumber(String p_osIdentNumber, byte p_btIndex)
    {
      // Arguments are written in parameter order, the string first and the index second.
      EIOP_DataPacket requestMsg = base.prepareDataRequest(-1876535529);

      requestMsg.writeString16(p_osIdentNumber);

      requestMsg.writeUByte(p_btIndex);
      EIOP_DataPacket responseMsg;

      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
      return responseMsg.readUByte();
    }
    public AssemblyInfo getAssemblyInfo()
    {
      EIOP_DataPacket requestMsg = base.prepareDataRequest(-1742195592);
      EIOP_DataPacket responseMsg;

      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
      // Fields are read one after another from the reply, so this order decides which value lands
      // in which field; setAssemblyInfo writes them in the same order.
      AssemblyInfo returnVar;

      returnVar.Company = responseMsg.readString16();

      returnVar.Name = responseMsg.readString16();

      returnVar.IdentNumber = responseMsg.readString16();

      returnVar.Revision = responseMsg.readInt();

      returnVar.Compatibility = responseMsg.readInt();

      return returnVar;
    }
    public void setAssemblyInfo(AssemblyInfo p_stInfo)
    {
      EIOP_DataPacket requestMsg = base.prepareDataRequest(-1745968156);

      requestMsg.writeString16(p_stInfo.Company);

      requestMsg.writeString16(p_stInfo.Name);

      requestMsg.writeString16(p_stInfo.IdentNumber);

      requestMsg.writeInt(p_stInfo.Revision);

      requestMsg.writeInt(p_stInfo.Compatibility);
      EIOP_DataPacket responseMsg;

      // The reply is awaited inside the lock even though nothing is read from it, so the exchange
      // completes as a pair before the lock is released.
      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
    }
    public ProductionInfo getProductionInfo()
    {
      EIOP_DataPacket requestMsg = base.prepareDataRequest(-579481811);
      EIOP_DataPacket responseMsg;

      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
      // Three strings are read in the same order setProductionInfo writes them.
      ProductionInfo returnVar;

      returnVar.Company = responseMsg.readString16();

      returnVar.SerialNr = responseMsg.readString16();

      returnVar.Date = responseMsg.readString16();

      return returnVar;
    }
    public void setProductionInfo(ProductionInfo p_stInfo)
    {
      EIOP_DataPacket requestMsg = base.prepareDataRequest(-595841983);

      requestMsg.writeString16(p_stInfo.Company);

      requestMsg.writeString16(p_stInfo.SerialNr);

      requestMsg.writeString16(p_stInfo.Date);
      EIOP_DataPacket responseMsg;

      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
    }
    public TestInfo getTestInfo()
    {
      EIOP_DataPacket requestMsg = base.prepareDataRequest(1647216546);
      EIOP_DataPacket responseMsg;

      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
      TestInfo returnVar;

      returnVar.SoftwareName = responseMsg.readString16();

      returnVar.SoftwareID = responseMsg.readString16();

      // SoftwareVersion uses the 8 variant and Result the 32 variant, unlike the 16 variant for
      // the other strings; setTestInfo uses the same mix, and changing one side alone would
      // misalign every later field.
      returnVar.SoftwareVersion = responseMsg.readString8();

      returnVar.AdapterID = responseMsg.readString16();

      returnVar.AdapterRevision = responseMsg.readInt();

      returnVar.TotalTests = responseMsg.readInt();

      returnVar.SuccessfulTests = responseMsg.readInt();

      returnVar.FailedTests = responseMsg.readInt();

      returnVar.Result = responseMsg.readString32();

      return returnVar;
    }
    public void setTestInfo(TestInfo p_stInfo)
    {
      EIOP_DataPacket requestMsg = base.prepareDataRequest(1647236582);

      requestMsg.writeString16(p_stInfo.SoftwareName);

      requestMsg.writeString16(p_stInfo.SoftwareID);

      requestMsg.writeString8(p_stInfo.SoftwareVersion);

      requestMsg.writeString16(p_stInfo.AdapterID);

      requestMsg.writeInt(p_stInfo.AdapterRevision);

      requestMsg.writeInt(p_stInfo.TotalTests);

      requestMsg.writeInt(p_stInfo.SuccessfulTests);

      requestMsg.writeInt(p_stInfo.FailedTests);

      requestMsg.writeString32(p_stInfo.Result);
      EIOP_DataPacket responseMsg;

      lock (a_oORB.CommunicationInterface)
      {
        base.sendDataRequest(requestMsg);
        responseMsg = base.receiveDataResponse();
      }
    }
  }
}
