/*
 * Makes the same remote calls as the plain stub, with each member splitting on whether
 * StubTraceLogger is null. With no logger, a member runs the plain stub's packet sequence
 * unchanged. With a logger, it records the call stack, the start time and the reflected member,
 * and builds argument text through ToLogString. It then calls the base send, receive, get or set
 * overloads that also take an exception list. In a finally block it adds one StubTraceItem holding
 * all of this plus the result text. Because the item is added in finally, a call that throws
 * inside the try is still logged, with whatever argument and result text had been built by then.
 */
using System;
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;


namespace SOLLALIO.StdInterface.AssemblyParts
{
  /// <summary>
  /// stub class delivers the external interface for the ORB
  /// </summary>
  public sealed class AssemblyPartsTraceableStub : TraceableRemoteStub
  {
    #region construction

    /// <summary>
    /// The base keeps objectIdentifier and every trace item reads it back as ObjectIdentifier; the
    /// constant given to the base matches AssemblyPartsStub.
    /// </summary>
    public AssemblyPartsTraceableStub(EmbeddedORBClient orbClient, uint remoteORBAddress, byte remoteObjectId, String objectIdentifier)
      : base(orbClient, remoteORBAddress, remoteObjectId, 3476749619, objectIdentifier)
    { }
    #endregion construction

    /// <summary>
    /// Get and set log separately, as PROPERTY_GET and PROPERTY_SET items.
    /// </summary>
    public byte PartNumber
    {
      get
      {
        Byte value;
              
        // The logger is checked on every access; the null branch skips the stack capture,
        // reflection and string building entirely.
        if (base.StubTraceLogger == null)
        {
          value = base.getUByteValue(934567541);
          return value;
        }
        else
        {
          // Captured at entry, so frame zero is this accessor and its callers follow.
          System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
          DateTime lva_methodInvocationTime = DateTime.Now;
          // Found by name from a string literal, so renaming the property without this literal
          // makes GetProperty return null and the trace item gets a null member.
          System.Reflection.MemberInfo lva_methodInfo = this.GetType().GetProperty("PartNumber");
          List<Exception> lva_exceptions = new List<Exception>();
          string lva_inParams = string.Empty;
          string lva_result = string.Empty;

          try
          {
            // The overload taking the exception list is used here; that same list is later stored
            // in the trace item.
            value = base.getUByteValue(934567541, lva_exceptions);
            // Set before returning so the finally block can log it; if the get throws, the result
            // text stays empty.
            lva_result = base.ToLogString("GET", value);
            return value;
          }
          finally
          {
            // Runs on both normal return and exception, so each get that reaches the try adds
            // exactly one item.
            base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.PROPERTY_GET, this.a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
          }
        }


      }
      set
      {

        if (base.StubTraceLogger == null)
        {
          base.setUByteValue(value, 933080041);
          return;
        }
        else
        {
          System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
          DateTime lva_methodInvocationTime = DateTime.Now;
          System.Reflection.MemberInfo lva_methodInfo = this.GetType().GetProperty("PartNumber");
          // For a set, the new value goes into the argument text under the label SET and the
          // result text stays empty, the reverse of the getter.
          string lva_inParams = base.ToLogString("SET", value);
          string lva_result = string.Empty;
          List<Exception> lva_exceptions = new List<Exception>();

          try
          {
            base.setUByteValue(value, 933080041, lva_exceptions);
          }
          finally
          {
            base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.PROPERTY_SET, this.a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
          }
        }

      }
    }
    public byte getNumberOfParts()
    {
      // Same constant and the same packet sequence as the plain stub's getNumberOfParts.
      if (base.StubTraceLogger == null)
      {
        EIOP_DataPacket requestMsg = base.prepareDataRequest(-6847698);
        EIOP_DataPacket responseMsg;

        lock (a_oORB.CommunicationInterface)
        {
          base.sendDataRequest(requestMsg);
          responseMsg = base.receiveDataResponse();
        }
        return responseMsg.readUByte();
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        // Methods use GetCurrentMethod to get their own MethodBase, while the property looks
        // itself up by name.
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(-6847698);
          // With no arguments the logged text is just "()".
          lva_inParams += "(";
          lva_inParams += ")";
          EIOP_DataPacket lva_responseMsg;

          lock (a_oORB.CommunicationInterface)
          {
            // The exception-list overloads run inside the same lock as the plain path, keeping
            // send and receive paired.
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            lva_responseMsg = base.receiveDataResponse(lva_exceptions);
          }
          Byte returnVar = lva_responseMsg.readUByte();
          // The decoded value is logged under the label returnVar before it is returned.
          lva_result = base.ToLogString("returnVar", returnVar);
          return returnVar;
        }
        finally
        {
          // METHOD marks a method call, as opposed to the property access types.
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
    public byte getPartNumber(String identNumber, byte index)
    {
      if (base.StubTraceLogger == null)
      {
        EIOP_DataPacket requestMsg = base.prepareDataRequest(-1876535529);

        requestMsg.writeString16(identNumber);

        requestMsg.writeUByte(index);
        EIOP_DataPacket responseMsg;

        lock (a_oORB.CommunicationInterface)
        {
          base.sendDataRequest(requestMsg);
          responseMsg = base.receiveDataResponse();
        }
        return responseMsg.readUByte();
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(-1876535529);
          // For getPartNumber("X", 3) the text becomes "(" then " " + ToLogString("identNumber",
          // "X"), then " " + ToLogString("index", 3), then ")", so each argument is preceded by a
          // space.
          lva_inParams += "(";

          lva_inParams += " " + base.ToLogString("identNumber", identNumber);
          // The argument is added to the log text before it is written, so a failing write still
          // shows the argument in the trace item.
          lva_requestMsg.writeString16(identNumber);

          lva_inParams += " " + base.ToLogString("index", index);
          lva_requestMsg.writeUByte(index);

          lva_inParams += ")";
          EIOP_DataPacket lva_responseMsg;

          lock (a_oORB.CommunicationInterface)
          {
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            lva_responseMsg = base.receiveDataResponse(lva_exceptions);
          }
          // Decoding happens outside the lock but inside the try, so a decode failure is logged
          // with an empty result.
          Byte returnVar = lva_responseMsg.readUByte();
          lva_result = base.ToLogString("returnVar", returnVar);
          return returnVar;
        }
        finally
        {
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
    public AssemblyInfo getAssemblyInfo()
    {
      if (base.StubTraceLogger == null)
      {
        EIOP_DataPacket requestMsg = base.prepareDataRequest(-1742195592);
        EIOP_DataPacket responseMsg;

        lock (a_oORB.CommunicationInterface)
        {
          base.sendDataRequest(requestMsg);
          responseMsg = base.receiveDataResponse();
        }
        // The read order matches the traced branch below and setAssemblyInfo.
        AssemblyInfo returnVar;

        returnVar.Company = responseMsg.readString16();

        returnVar.Name = responseMsg.readString16();

        returnVar.IdentNumber = responseMsg.readString16();

        returnVar.Revision = responseMsg.readInt();

        returnVar.Compatibility = responseMsg.readInt();

        return returnVar;
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(-1742195592);
          lva_inParams += "(";
          lva_inParams += ")";
          EIOP_DataPacket lva_responseMsg;

          lock (a_oORB.CommunicationInterface)
          {
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            lva_responseMsg = base.receiveDataResponse(lva_exceptions);
          }
          // Same field order as the untraced branch; both must change together.
          AssemblyInfo returnVar;

          returnVar.Company = lva_responseMsg.readString16();

          returnVar.Name = lva_responseMsg.readString16();

          returnVar.IdentNumber = lva_responseMsg.readString16();

          returnVar.Revision = lva_responseMsg.readInt();

          returnVar.Compatibility = lva_responseMsg.readInt();

          // The whole struct is handed to ToLogString as one value.
          lva_result = base.ToLogString("returnVar", returnVar);
          return returnVar;
        }
        finally
        {
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
    public void setAssemblyInfo(AssemblyInfo info)
    {
      if (base.StubTraceLogger == null)
      {
        EIOP_DataPacket requestMsg = base.prepareDataRequest(-1745968156);

        requestMsg.writeString16(info.Company);

        requestMsg.writeString16(info.Name);

        requestMsg.writeString16(info.IdentNumber);

        requestMsg.writeInt(info.Revision);

        requestMsg.writeInt(info.Compatibility);
        
        // The reply is received and discarded inside the lock, so the pair finishes before another
        // caller can use the interface.
        lock (a_oORB.CommunicationInterface)
        {
          base.sendDataRequest(requestMsg);
          base.receiveDataResponse();
        }
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(-1745968156);
          lva_inParams += "(";

          // The struct is logged as a single argument before its fields are written, in the same
          // order as the untraced branch.
          lva_inParams += " " + base.ToLogString("info", info);

          lva_requestMsg.writeString16(info.Company);

          lva_requestMsg.writeString16(info.Name);

          lva_requestMsg.writeString16(info.IdentNumber);

          lva_requestMsg.writeInt(info.Revision);

          lva_requestMsg.writeInt(info.Compatibility);

          lva_inParams += ")";

          lock (a_oORB.CommunicationInterface)
          {
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            base.receiveDataResponse(lva_exceptions);
          }
          // Assigned only after the exchange returns; an exception thrown from it leaves the
          // result text empty.
          lva_result = "Return: void";
        }
        finally
        {
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
    public ProductionInfo getProductionInfo()
    {
      if (base.StubTraceLogger == null)
      {
        EIOP_DataPacket requestMsg = base.prepareDataRequest(-579481811);
        EIOP_DataPacket responseMsg;

        lock (a_oORB.CommunicationInterface)
        {
          base.sendDataRequest(requestMsg);
          responseMsg = base.receiveDataResponse();
        }
        // Three strings, in the order setProductionInfo writes them.
        ProductionInfo returnVar;

        returnVar.Company = responseMsg.readString16();

        returnVar.SerialNr = responseMsg.readString16();

        returnVar.Date = responseMsg.readString16();

        return returnVar;
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(-579481811);
          lva_inParams += "(";
          lva_inParams += ")";
          EIOP_DataPacket lva_responseMsg;

          lock (a_oORB.CommunicationInterface)
          {
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            lva_responseMsg = base.receiveDataResponse(lva_exceptions);
          }
          ProductionInfo returnVar;

          returnVar.Company = lva_responseMsg.readString16();

          returnVar.SerialNr = lva_responseMsg.readString16();

          returnVar.Date = lva_responseMsg.readString16();

          // Logged only once all three fields are decoded.
          lva_result = base.ToLogString("returnVar", returnVar);
          return returnVar;
        }
        finally
        {
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
    public void setProductionInfo(ProductionInfo info)
    {
      if (base.StubTraceLogger == null)
      {
        EIOP_DataPacket requestMsg = base.prepareDataRequest(-595841983);

        requestMsg.writeString16(info.Company);

        requestMsg.writeString16(info.SerialNr);

        requestMsg.writeString16(info.Date);
        
        // As in setAssemblyInfo, the empty reply is awaited inside the lock.
        lock (a_oORB.CommunicationInterface)
        {
          base.sendDataRequest(requestMsg);
          base.receiveDataResponse();
        }
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(-595841983);
          lva_inParams += "(";

          // One log entry covers all three fields, taken from the struct as passed.
          lva_inParams += " " + base.ToLogString("info", info);

          lva_requestMsg.writeString16(info.Company);

          lva_requestMsg.writeString16(info.SerialNr);

          lva_requestMsg.writeString16(info.Date);

          lva_inParams += ")";

          lock (a_oORB.CommunicationInterface)
          {
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            base.receiveDataResponse(lva_exceptions);
          }
          // Reached only when send and receive returned without throwing.
          lva_result = "Return: void";
        }
        finally
        {
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
    public TestInfo getTestInfo()
    {
      if (base.StubTraceLogger == null)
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

        // SoftwareVersion uses the 8 variant here and in both setTestInfo branches.
        returnVar.SoftwareVersion = responseMsg.readString8();

        returnVar.AdapterID = responseMsg.readString16();

        returnVar.AdapterRevision = responseMsg.readInt();

        returnVar.TotalTests = responseMsg.readInt();

        returnVar.SuccessfulTests = responseMsg.readInt();

        returnVar.FailedTests = responseMsg.readInt();

        // Result is the only field read with the 32 variant; it comes last, after the four ints.
        returnVar.Result = responseMsg.readString32();

        return returnVar;
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(1647216546);
          lva_inParams += "(";
          lva_inParams += ")";
          EIOP_DataPacket lva_responseMsg;

          lock (a_oORB.CommunicationInterface)
          {
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            lva_responseMsg = base.receiveDataResponse(lva_exceptions);
          }
          TestInfo returnVar;

          returnVar.SoftwareName = lva_responseMsg.readString16();

          returnVar.SoftwareID = lva_responseMsg.readString16();

          // The mixed string widths must stay identical to the untraced branch, or every later
          // field is misread.
          returnVar.SoftwareVersion = lva_responseMsg.readString8();

          returnVar.AdapterID = lva_responseMsg.readString16();

          returnVar.AdapterRevision = lva_responseMsg.readInt();

          returnVar.TotalTests = lva_responseMsg.readInt();

          returnVar.SuccessfulTests = lva_responseMsg.readInt();

          returnVar.FailedTests = lva_responseMsg.readInt();

          returnVar.Result = lva_responseMsg.readString32();

          // The full TestInfo, including the test counters, goes into the result text.
          lva_result = base.ToLogString("returnVar", returnVar);
          return returnVar;
        }
        finally
        {
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
    public void setTestInfo(TestInfo info)
    {
      if (base.StubTraceLogger == null)
      {
        EIOP_DataPacket requestMsg = base.prepareDataRequest(1647236582);

        requestMsg.writeString16(info.SoftwareName);

        requestMsg.writeString16(info.SoftwareID);

        requestMsg.writeString8(info.SoftwareVersion);

        requestMsg.writeString16(info.AdapterID);

        requestMsg.writeInt(info.AdapterRevision);

        requestMsg.writeInt(info.TotalTests);

        requestMsg.writeInt(info.SuccessfulTests);

        requestMsg.writeInt(info.FailedTests);

        // The last field written; the untraced and traced branches write the same nine fields in
        // the same order.
        requestMsg.writeString32(info.Result);
        
        lock (a_oORB.CommunicationInterface)
        {
          base.sendDataRequest(requestMsg);
          base.receiveDataResponse();
        }
      }
      else
      {
        System.Diagnostics.StackFrame[] lva_stackFrame = (new System.Diagnostics.StackTrace()).GetFrames();
        DateTime lva_methodInvocationTime = DateTime.Now;
        System.Reflection.MethodBase lva_methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
        string lva_inParams = string.Empty;
        string lva_result = string.Empty;
        List<Exception> lva_exceptions = new List<Exception>();
        try
        {
          EIOP_DataPacket lva_requestMsg = base.prepareDataRequest(1647236582);
          lva_inParams += "(";

          // Logged as one value before any field is written.
          lva_inParams += " " + base.ToLogString("info", info);

          lva_requestMsg.writeString16(info.SoftwareName);

          lva_requestMsg.writeString16(info.SoftwareID);

          lva_requestMsg.writeString8(info.SoftwareVersion);

          lva_requestMsg.writeString16(info.AdapterID);

          lva_requestMsg.writeInt(info.AdapterRevision);

          lva_requestMsg.writeInt(info.TotalTests);

          lva_requestMsg.writeInt(info.SuccessfulTests);

          lva_requestMsg.writeInt(info.FailedTests);

          // The write order here mirrors the read order in getTestInfo.
          lva_requestMsg.writeString32(info.Result);

          lva_inParams += ")";

          lock (a_oORB.CommunicationInterface)
          {
            base.sendDataRequest(lva_requestMsg, lva_exceptions);
            base.receiveDataResponse(lva_exceptions);
          }
          lva_result = "Return: void";
        }
        finally
        {
          // As in the other methods, the item is added even if the exchange throws, carrying the
          // exception list the overloads received.
          base.StubTraceLogger.Add(new StubTraceItem(lva_methodInvocationTime, StubAccessType.METHOD, a_uiRemoteORBAddress, base.ObjectIdentifier, this.GetType(), lva_methodInfo, lva_inParams, lva_result, lva_stackFrame, lva_exceptions));
        }
      }

    }
  }
}
