/*
 * A traced proxy for a remote object holding a numbered table of entries, each with a voltage and
 * a temperature. Its methods count, clear, read, write and validate entries, and send a
 * temperature to receive a float back. Every method has two branches that must build identical
 * requests. With no StubTraceLogger, a branch writes the arguments, sends and receives under the
 * communication-interface lock, and reads the result. With a logger, it also records the stack,
 * start time, method, argument text, result text and milestones in one StubTraceItem, added in
 * finally.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
namespace SOLLALIO.StdInterface.SiPM
{
    public sealed class SiPMTraceableStub : TraceableRemoteStub
    {
        /// <summary>
        /// This passes 874356071 as the base's fixed number, not the one the RID stubs use.
        /// ObjectIdentifier, read from the base, names the object in every trace item.
        /// </summary>
        public SiPMTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, Byte remoteObjectId, string objectIdentifier)
            : base(orbClient, remoteORBAddress, remoteObjectId, (UInt32)874356071, objectIdentifier)
        { }
        public Byte getNumberOfEntries()
        {
            if (this.StubTraceLogger == null)
            {
                EIOP_DataPacket request = this.prepareDataRequest(436738958);

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(request);
                    // request is replaced by the reply packet, so the read below comes from the
                    // response, not from the packet that was sent.
                    request = this.receiveDataResponse();
                }

                // Exactly one unsigned byte is read, so the count returned lies between 0 and 255.
                return (Byte)request.readUByte();
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();
            DateTime callStart = DateTime.Now;
            MethodBase msgMethodBase = MethodBase.GetCurrentMethod();
            String inMessageContent = string.Empty;
            String responseMessageContent = string.Empty;
            List<Exception> milestones = new List<Exception>();

            try
            {
                EIOP_DataPacket full_request = this.prepareDataRequest(436738958);

                // With no arguments, the input text is just "()".
                inMessageContent = inMessageContent + "(";
                inMessageContent = inMessageContent + ")";

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(full_request, milestones);
                    full_request = this.receiveDataResponse(milestones);
                }

                // This is the same single-byte read as the untraced branch; the log text is made
                // from the value after it is read.
                Byte numberOfEntries = (Byte)full_request.readUByte();

                responseMessageContent = this.ToLogString("returnVar", numberOfEntries);

                return (Byte)numberOfEntries;
            }
            finally
            {
                // The item is added whether or not the exchange throws; on an exception,
                // responseMessageContent stays empty.
                this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.B2BMethodCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), msgMethodBase, inMessageContent, responseMessageContent, stackFrames, milestones));
            }
        }
        /// <summary>
        /// Sends a request with no arguments and reads a reply it takes nothing from; only the
        /// traced branch records "Return: void".
        /// </summary>
        public void resetTableEntries()
        {
            if (this.StubTraceLogger == null)
            {
                EIOP_DataPacket request = this.prepareDataRequest(723870629);

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(request);
                    this.receiveDataResponse();
                }

                return;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();
            DateTime callStart = DateTime.Now;
            MethodBase msgMethodBase = MethodBase.GetCurrentMethod();
            String inMessageContent = string.Empty;
            String responseMessageContent = string.Empty;
            List<Exception> milestones = new List<Exception>();

            try
            {
                EIOP_DataPacket full_request = this.prepareDataRequest(723870629);

                inMessageContent = inMessageContent + "(";
                inMessageContent = inMessageContent + ")";

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(full_request, milestones);
                    full_request = this.receiveDataResponse(milestones);
                }

                responseMessageContent = "Return: void";
            }
            finally
            {
                this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.B2BMethodCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), msgMethodBase, inMessageContent, responseMessageContent, stackFrames, milestones));
            }
        }
        /// <summary>
        /// The entry number is sent as one unsigned byte. The reply is read as two floats, Voltage
        /// first and then Temperature, and both branches must keep that order.
        /// </summary>
        public EntrySiPM getTableEntry(Byte entryNumber)
        {
            if (this.StubTraceLogger == null)
            {
                EIOP_DataPacket request = this.prepareDataRequest(803214100);

                request.writeUByte(entryNumber);

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(request);
                    request = this.receiveDataResponse();
                }

                // Both fields are assigned before the return, as C# requires for a struct local
                // declared without new.
                EntrySiPM result;
                result.Voltage = (float)request.readFloat();
                result.Temperature = (float)request.readFloat();

                return result;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();
            DateTime callStart = DateTime.Now;
            MethodBase msgMethodBase = MethodBase.GetCurrentMethod();
            String inMessageContent = string.Empty;
            String responseMessageContent = string.Empty;
            List<Exception> milestones = new List<Exception>();

            try
            {
                EIOP_DataPacket full_request = this.prepareDataRequest(803214100);

                inMessageContent = inMessageContent + "(";
                // Worked example: the input text becomes "(" + " " + the log text of entryNumber +
                // ")".
                inMessageContent = inMessageContent + " " + this.ToLogString("entryNumber", entryNumber);
                full_request.writeUByte(entryNumber);
                inMessageContent = inMessageContent + ")";

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(full_request, milestones);
                    full_request = this.receiveDataResponse(milestones);
                }

                EntrySiPM entry;
                entry.Voltage = (float)full_request.readFloat();
                entry.Temperature = (float)full_request.readFloat();

                // The whole struct goes to ToLogString, so its log text depends on that helper.
                responseMessageContent = this.ToLogString("returnVar", entry);

                return entry;
            }
            finally
            {
                this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.B2BMethodCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), msgMethodBase, inMessageContent, responseMessageContent, stackFrames, milestones));
            }
        }
        /// <summary>
        /// The packet carries Voltage, then Temperature, then entryNumber. The first two match the
        /// reply layout of getTableEntry, and both branches must write this same order.
        /// </summary>
        public void setTableEntry(EntrySiPM entry, Byte entryNumber)
        {
            if (this.StubTraceLogger == null)
            {
                EIOP_DataPacket request = this.prepareDataRequest(803867712);

                request.writeFloat(entry.Voltage);
                request.writeFloat(entry.Temperature);
                request.writeUByte(entryNumber);

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(request);
                    this.receiveDataResponse();
                }

                return;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();
            DateTime callStart = DateTime.Now;
            MethodBase msgMethodBase = MethodBase.GetCurrentMethod();
            String inMessageContent = string.Empty;
            String responseMessageContent = string.Empty;
            List<Exception> milestones = new List<Exception>();

            try
            {
                EIOP_DataPacket full_request = this.prepareDataRequest(803867712);

                inMessageContent = inMessageContent + "(";
                // The entry is logged as one value but written as two floats. The input text reads
                // "( <entry text> <entryNumber text>)".
                inMessageContent = inMessageContent + " " + this.ToLogString("entry", entry);
                full_request.writeFloat(entry.Voltage);
                full_request.writeFloat(entry.Temperature);
                inMessageContent = inMessageContent + " " + this.ToLogString("entryNumber", entryNumber);
                full_request.writeUByte(entryNumber);
                inMessageContent = inMessageContent + ")";

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(full_request, milestones);
                    full_request = this.receiveDataResponse(milestones);
                }

                responseMessageContent = "Return: void";
            }
            finally
            {
                this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.B2BMethodCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), msgMethodBase, inMessageContent, responseMessageContent, stackFrames, milestones));
            }
        }
        /// <summary>
        /// Reads a single bool from the reply; the remote side decides its value.
        /// </summary>
        public bool validateTable()
        {
            if (this.StubTraceLogger == null)
            {
                EIOP_DataPacket request = this.prepareDataRequest(662117416);

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(request);
                    request = this.receiveDataResponse();
                }

                return (Boolean)request.readBool();
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();
            DateTime callStart = DateTime.Now;
            MethodBase msgMethodBase = MethodBase.GetCurrentMethod();
            String inMessageContent = string.Empty;
            String responseMessageContent = string.Empty;
            List<Exception> milestones = new List<Exception>();

            try
            {
                EIOP_DataPacket full_request = this.prepareDataRequest(662117416);

                inMessageContent = inMessageContent + "(";
                inMessageContent = inMessageContent + ")";

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(full_request, milestones);
                    full_request = this.receiveDataResponse(milestones);
                }

                // Same read as the untraced branch, and the value is logged before it is returned.
                Boolean returnVar = (Boolean)full_request.readBool();

                responseMessageContent = this.ToLogString("returnVar", returnVar);

                return (Boolean)returnVar;
            }
            finally
            {
                this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.B2BMethodCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), msgMethodBase, inMessageContent, responseMessageContent, stackFrames, milestones));
            }
        }
        /// <summary>
        /// Sends the temperature as one float and returns the single float in the reply, with no
        /// conversion on this side.
        /// </summary>
        public float getVoltage(float temperature)
        {
            if (this.StubTraceLogger == null)
            {
                EIOP_DataPacket request = this.prepareDataRequest(1731853586);

                request.writeFloat(temperature);

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(request);
                    request = this.receiveDataResponse();
                }

                return (float)request.readFloat();
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();
            DateTime callStart = DateTime.Now;
            MethodBase msgMethodBase = MethodBase.GetCurrentMethod();
            String inMessageContent = string.Empty;
            String responseMessageContent = string.Empty;
            List<Exception> milestones = new List<Exception>();

            try
            {
                EIOP_DataPacket full_request = this.prepareDataRequest(1731853586);

                inMessageContent = inMessageContent + "(";
                // Worked example: for one argument, the input text reads "( <temperature text>)".
                inMessageContent = inMessageContent + " " + this.ToLogString("temperature", temperature);
                full_request.writeFloat(temperature);
                inMessageContent = inMessageContent + ")";

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(full_request, milestones);
                    full_request = this.receiveDataResponse(milestones);
                }

                float returnVar = (float)full_request.readFloat();

                responseMessageContent = this.ToLogString("returnVar", returnVar);

                return (float)returnVar;
            }
            finally
            {
                // Every method in this class is logged as B2BMethodCall; only the RID properties
                // use the property access kinds.
                this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.B2BMethodCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), msgMethodBase, inMessageContent, responseMessageContent, stackFrames, milestones));
            }
        }
    }
}
