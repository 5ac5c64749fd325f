/*
 * Exposes the same remote operations as RIDStub, with the same request numbers, and can record
 * each call. When StubTraceLogger is null, every member goes straight to the base helpers.
 * Otherwise it captures the caller's stack, the start time and the reflected member, runs the same
 * request with a milestones list, and adds one StubTraceItem in a finally block. The log strings
 * are filled in as the call progresses, so an exception leaves the not-yet-set strings empty in
 * the logged item.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
namespace SOLLALIO.StdInterface.RID
{
    public sealed class RIDTraceableStub : TraceableRemoteStub
    {
        /// <summary>
        /// The base receives objectIdentifier along with the ORB address and object id, and every
        /// trace item reads ObjectIdentifier back from the base.
        /// </summary>
        public RIDTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, Byte remoteObjectId, string objectIdentifier)
            : base(orbClient, remoteORBAddress, remoteObjectId, (UInt32)1843640708, objectIdentifier)
        { }
        public float TimeConstant
        {
            get
            {
                // With no logger, the getter takes exactly RIDStub's path, with no stack capture,
                // reflection or list allocation.
                if (this.StubTraceLogger == null)
                {
                    return (float)this.getFloatValue(-1217440851);
                }
				
				// The stack is captured before the remote call, so the item shows the caller even
				// when the call throws.
				StackFrame[] stackFrames = new StackTrace().GetFrames();			
				DateTime callStart = DateTime.Now;
				// The property is found by a name string, so renaming it without updating this
				// string makes GetProperty return null, and the item then carries a null member.
				MemberInfo memberInfo = this.GetType().GetProperty("TimeConstant");
				// The same list is passed to the base get call and then into the trace item, so
				// whatever the base adds to it is logged.
				List<Exception> milestones = new List<Exception>();
				string inMessageContent = string.Empty;
				string responseMessageContent = string.Empty;

                try
                {
                    float returnVar = (float)this.getFloatValue(-1217440851, milestones);
					// The response text is set only after the value has been read, so a failed
					// read is logged with an empty response.
					responseMessageContent = this.ToLogString("GET", (object)returnVar);
                    return returnVar;
                }
                finally
                {
                    // Because this runs in finally, exactly one item is added per traced call,
                    // whether the getter returns or throws.
                    this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.GetPropertyCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, inMessageContent, responseMessageContent, stackFrames, milestones));
                }
            }
            set
            {
                if (this.StubTraceLogger == null)
                {
                    // The untraced setter uses its own request number, which is distinct from the
                    // getter's and equal to the one in RIDStub.
                    this.setFloatValue(value, -1216953087);
                    return;
                }
				
				StackFrame[] stackFrames = new StackTrace().GetFrames();
				DateTime callStart = DateTime.Now;
				MemberInfo memberInfo = this.GetType().GetProperty("TimeConstant");
				// For a set, the value goes into the input text before sending, so it is logged
				// even if the send fails.
				String inMessageContent = this.ToLogString("SET", value);
				// A set returns nothing, so the response text stays empty in every case.
				String responseMessageContent = string.Empty;
				List<Exception> milestones = new List<Exception>();

                try
                {
                    this.setFloatValue(value, -1216953087, milestones);
                }
                finally
                {
                    // SetPropertyCall is the only kind that differs from the getter's item; the
                    // rest of the arguments follow the same pattern.
                    this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.SetPropertyCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, inMessageContent, responseMessageContent, stackFrames, milestones));
                }
            }
        }
        /// <summary>
        /// This property and the ones after it repeat the TimeConstant getter. They differ only in
        /// request number and in the GetProperty name string, which must equal the property's own
        /// name.
        /// </summary>
        public float RawCps1
        {
            get
            {
                if (this.StubTraceLogger == null)
                {
                    return (float)this.getFloatValue(1048830066);
                }
				
				StackFrame[] stackFrames = new StackTrace().GetFrames();				
				DateTime callStart = DateTime.Now;
				MemberInfo memberInfo = this.GetType().GetProperty("RawCps1");
				String inMessageContent = string.Empty;
				String responseMessageContent = string.Empty;
				List<Exception> milestones = new List<Exception>();

                try
                {
                    float returnVar = (float)this.getFloatValue(1048830066, milestones);
					responseMessageContent = this.ToLogString("GET", (object)returnVar);
                    return returnVar;
                }
                finally
                {
                    this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.GetPropertyCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, inMessageContent, responseMessageContent, stackFrames, milestones));
                }
            }
        }
        public float RawCps2
        {
            get
            {
                if (this.StubTraceLogger == null)
                {
                    return (float)this.getFloatValue(-1680053289);
                }
				
				StackFrame[] stackFrames = new StackTrace().GetFrames();				
				DateTime callStart = DateTime.Now;
				// This name string must stay equal to the property name, or the logged member is
				// null.
				MemberInfo memberInfo = this.GetType().GetProperty("RawCps2");
				String inMessageContent = string.Empty;
				String responseMessageContent = string.Empty;
				List<Exception> milestones = new List<Exception>();

                try
                {
                    float returnVar = (float)this.getFloatValue(-1680053289, milestones);
					responseMessageContent = this.ToLogString("GET", (object)returnVar);
                    return returnVar;
                }
                finally
                {
                    this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.GetPropertyCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, inMessageContent, responseMessageContent, stackFrames, milestones));
                }
            }
        }
        public float FilteredCps
        {
            get
            {
                if (this.StubTraceLogger == null)
                {
                    return (float)this.getFloatValue(1047251209);
                }
				
				StackFrame[] stackFrames = new StackTrace().GetFrames();
				DateTime callStart = DateTime.Now;
				// Same pattern as the other properties: the value is read once and is both logged
				// and returned.
				MemberInfo memberInfo = this.GetType().GetProperty("FilteredCps");
				String inMessageContent = string.Empty;
				String responseMessageContent = string.Empty;
				List<Exception> milestones = new List<Exception>();

                try
                {
                    float returnVar = (float)this.getFloatValue(1047251209, milestones);
					responseMessageContent = this.ToLogString("GET", (object)returnVar);
                    return returnVar;
                }
                finally
                {
                    this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.GetPropertyCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, inMessageContent, responseMessageContent, stackFrames, milestones));
                }
            }
        }
        public float ThresholdFb1
        {
            get
            {
                if (this.StubTraceLogger == null)
                {
                    return (float)this.getFloatValue(-1066958673);
                }
				
				StackFrame[] stackFrames = new StackTrace().GetFrames();				
				DateTime callStart = DateTime.Now;
				MemberInfo memberInfo = this.GetType().GetProperty("ThresholdFb1");
				String inMessageContent = string.Empty;
				String responseMessageContent = string.Empty;
				List<Exception> milestones = new List<Exception>();

                try
                {
                    float returnVar = (float)this.getFloatValue(-1066958673, milestones);
					responseMessageContent = this.ToLogString("GET", (object)returnVar);
                    return returnVar;
                }
                finally
                {
                    this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.GetPropertyCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, inMessageContent, responseMessageContent, stackFrames, milestones));
                }
            }
        }
        public float ThresholdFb2
        {
            get
            {
                if (this.StubTraceLogger == null)
                {
                    return (float)this.getFloatValue(889356463);
                }
				
				StackFrame[] stackFrames = new StackTrace().GetFrames();				
				DateTime callStart = DateTime.Now;
				MemberInfo memberInfo = this.GetType().GetProperty("ThresholdFb2");
				String inMessageContent = string.Empty;
				String responseMessageContent = string.Empty;
				List<Exception> milestones = new List<Exception>();

                try
                {
                    float returnVar = (float)this.getFloatValue(889356463, milestones);
					responseMessageContent = this.ToLogString("GET", (object)returnVar);
                    return returnVar;
                }
                finally
                {
                    this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.GetPropertyCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), memberInfo, inMessageContent, responseMessageContent, stackFrames, milestones));
                }
            }
        }
        /// <summary>
        /// Traced as a method call. MethodBase.GetCurrentMethod replaces the property lookup, and
        /// the input text lists the argument.
        /// </summary>
        public void setThreshold(float voltage)
        {
            if (this.StubTraceLogger == null)
            {
                EIOP_DataPacket request = this.prepareDataRequest(-195343659);

                request.writeFloat(voltage);

                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(request);
                    // The reply is read and discarded; the call only needs the exchange to
                    // complete.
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
                EIOP_DataPacket full_request = this.prepareDataRequest(-195343659);

                // Worked example: the input text starts empty, becomes "(", then gains " " plus
                // the voltage's log text, and finally ")". It ends up reading "( <voltage text>)".
                inMessageContent = inMessageContent + "(";
                inMessageContent = inMessageContent + " " + this.ToLogString("voltage", voltage);
                // The float is written between the two log steps, and it is the only argument this
                // request carries.
                full_request.writeFloat(voltage);
                inMessageContent = inMessageContent + ")";

                // The same lock as the untraced branch keeps this send and receive paired against
                // other users of the interface.
                lock (a_oORB.CommunicationInterface)
                {
                    this.sendDataRequest(full_request, milestones);
                    full_request = this.receiveDataResponse(milestones);
                }

                // "Return: void" is set only after the reply arrives; a failed exchange leaves the
                // response text empty.
                responseMessageContent = "Return: void";
            }
            finally
            {
                this.StubTraceLogger.Add(new StubTraceItem(callStart, StubAccessType.B2BMethodCall, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), msgMethodBase, inMessageContent, responseMessageContent, stackFrames, milestones));
            }
        }
    }
}
