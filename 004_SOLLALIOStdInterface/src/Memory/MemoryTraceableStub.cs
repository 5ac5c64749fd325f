/*
 * Client-side stub for a remote memory object: one read/write property, two read-only properties,
 * and write and read calls for 1, 2, 4, 8, 16 and 32 bytes, all forwarded through the embedded ORB
 * base class. Every member chooses between two paths based on whether StubTraceLogger is null. The
 * untraced path only builds, sends and decodes packets. The traced path also captures the call
 * time, the stack frames and reflection data, builds log strings, and adds exactly one
 * StubTraceItem in a finally block, so even failed calls are logged. Each remote call builds a
 * request with prepareDataRequest, appends its arguments in order, and sends and receives while
 * holding a lock on a_oORB.CommunicationInterface.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Memory
{
    #region public sealed class MemoryTraceableStub ...

    /// <summary>
    /// Sealed stub whose members all follow the same two-branch pattern. When adding a member, copy
    /// both the untraced and the traced branch and keep their request codes and argument order
    /// identical, or traced and untraced runs will talk to the remote side differently.
    /// </summary>
    public sealed class MemoryTraceableStub : TraceableRemoteStub
    {
        #region Public Constructors
        /// <summary>
        /// Passes the caller's ORB client, remote address, object id and identifier straight to the
        /// base class, inserting the constant 0xB4DA04 as the fourth argument, so every instance of
        /// this stub passes the same value there.
        /// </summary>
        public MemoryTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, Byte remoteObjectId, String objectIdentifier)
            : base(orbClient, remoteORBAddress, remoteObjectId, 0xB4DA04, objectIdentifier)
        {
        }
        #endregion

        #region Attribut-Stubs

#region public Boolean WriteProtect ...
/// <summary>
/// Remote boolean attribute. The getter reads it with getBoolValue and the setter writes it with
/// setBoolValue. The getter and setter use different constant codes (0x6A5853F5 and 0x6A5FC631), so
/// changing one code does not affect the other.
/// </summary>
public Boolean WriteProtect
{
    #region Getter
    // Returns the remote boolean. With tracing on, it also records one Get trace item whether the
    // read succeeds or throws.
    get
    {
        // A null logger means tracing is off, so the costly stack walk and reflection below are
        // skipped entirely.
        if (this.StubTraceLogger == null)
        {
            // The untraced overload takes no exception list, so any failure in getBoolValue
            // propagates to the caller directly.
            return base.getBoolValue(0x6A5853F5);
        }

        // Frames are captured at entry, before the remote call, so the trace item shows the
        // caller's stack rather than any frames inside the ORB code.
        StackFrame[] stackFrames = new StackTrace().GetFrames();
        DateTime callTime = DateTime.Now;
        // Reflection by name: if the property is renamed without updating this string, GetProperty
        // returns null and the trace item gets a null member.
        MemberInfo memberInfo = this.GetType().GetProperty("WriteProtect");
        // This list is passed to the base read and then stored in the trace item, so whatever the
        // base call adds to it ends up in the log.
        List<Exception> exceptions = new List<Exception>();
        String parameters = String.Empty;
        String returnVar = String.Empty;

        // The try/finally does not catch anything. It only guarantees the trace item is added
        // after the return value has been computed, or while an exception is leaving.
        try
        {
            // Same constant code as the untraced branch above. Both must stay identical so tracing
            // does not change which value is read.
            Boolean tempResult_0F85B1A3 = base.getBoolValue(0x6A5853F5, exceptions);
            // returnVar is only set after a successful read, so a failed read is logged with an
            // empty return string.
            returnVar = ToLogString("GET", tempResult_0F85B1A3);
            return tempResult_0F85B1A3;
        }
        finally
        {
            // Runs on both the normal return and exception paths. parameters stays empty because a
            // getter has no inputs.
            StubTraceLogger.Add(
                new StubTraceItem(
                    callTime,
                    StubAccessType.Get,
                    a_uiRemoteORBAddress,
                    ObjectIdentifier,
                    GetType(),
                    memberInfo,
                    parameters,
                    returnVar,
                    stackFrames,
                    exceptions));
        }
    }
    #endregion // Getter

    #region Setter
    // Writes the remote boolean. With tracing on, it records one Set trace item whose parameter
    // text is built before the remote call.
    set
    {
        // Same tracing switch as the getter. Without a logger, the value is sent with no log
        // overhead.
        if (this.StubTraceLogger == null)
        {
            // Note the argument order: value first, then the constant code, which is the reverse
            // of the getter's single-argument form.
            base.setBoolValue(value, 0x6A5FC631);
            return;
        }

        StackFrame[] stackFrames = new StackTrace().GetFrames();
        DateTime callTime = DateTime.Now;
        MemberInfo memberInfo = this.GetType().GetProperty("WriteProtect");
        // The value is formatted before the remote call, so the log shows what was attempted even
        // if setBoolValue throws.
        String setParameters = base.ToLogString("SET", value);
        String setReturn = String.Empty;
        List<Exception> exceptions = new List<Exception>();

        // There is no return value to record, so setReturn stays empty in every case.
        try
        {
            // Uses the same code as the untraced setter branch, and the exceptions list is shared
            // with the trace item below.
            base.setBoolValue(value, 0x6A5FC631, exceptions);
        }
        finally
        {
            // Logged as StubAccessType.Set with the pre-formatted value as parameters, regardless
            // of whether the write succeeded.
            StubTraceLogger.Add(
                new StubTraceItem(
                    callTime,
                    StubAccessType.Set,
                    a_uiRemoteORBAddress,
                    ObjectIdentifier,
                    GetType(),
                    memberInfo,
                    setParameters,
                    setReturn,
                    stackFrames,
                    exceptions));
        }
    }
    #endregion // Setter
}
#endregion



#region public Int32 Size ...
/// <summary>
/// Read-only remote integer, fetched with getIntValue on every access. Nothing is cached, so each
/// read makes a round trip.
/// </summary>
public Int32 Size
{
    #region Getter
    // Same shape as the WriteProtect getter, but decodes an Int32 instead of a Boolean.
    get
    {
        // Null logger means tracing is off, so no stack trace or reflection work is done.
        if (this.StubTraceLogger == null)
        {
            // Exceptions from the untraced read reach the caller unchanged.
            return base.getIntValue(0x4FF3CFA4);
        }

        StackFrame[] stackFrames = new StackTrace().GetFrames();
        DateTime callTime = DateTime.Now;
        // The property name string must match the declared name for the trace item's member info
        // to be non-null.
        MemberInfo memberInfo = this.GetType().GetProperty("Size");
        String parameters = String.Empty;
        String returnVar = String.Empty;
        List<Exception> exceptions = new List<Exception>();

        try
        {
            // The traced read passes the exception list and uses the same code as the untraced
            // branch.
            Int32 tempResult_7399A85C = base.getIntValue(0x4FF3CFA4, exceptions);
            // Formatted only on success. On failure the trace item keeps an empty return string.
            returnVar = ToLogString("GET", tempResult_7399A85C);
            return tempResult_7399A85C;
        }
        finally
        {
            // Always adds exactly one Get item per traced access, including accesses that throw.
            StubTraceLogger.Add(
                new StubTraceItem(
                    callTime,
                    StubAccessType.Get,
                    a_uiRemoteORBAddress,
                    ObjectIdentifier,
                    GetType(),
                    memberInfo,
                    parameters,
                    returnVar,
                    stackFrames,
                    exceptions));
        }
    }
    #endregion // Getter
}
#endregion



#region public Int32 SectorSize ...
/// <summary>
/// Read-only remote integer, fetched the same way as Size but with its own constant code.
/// </summary>
public Int32 SectorSize
{
    #region Getter
    // Like Size, this reads on every access and has no setter.
    get
    {
        if (this.StubTraceLogger == null)
        {
            // The literal 0xD2B1D0F5 exceeds Int32.MaxValue, so it needs an unchecked cast. It
            // becomes a negative Int32 with the same bit pattern, which is what getIntValue
            // receives.
            return base.getIntValue(unchecked((Int32)0xD2B1D0F5));
        }

        StackFrame[] stackFrames = new StackTrace().GetFrames();
        DateTime callTime = DateTime.Now;
        // Reflection lookup by name. Renaming SectorSize requires updating this string.
        MemberInfo memberInfo = this.GetType().GetProperty("SectorSize");
        String parameters = String.Empty;
        String returnVar = String.Empty;
        List<Exception> exceptions = new List<Exception>();

        try
        {
            // Must use the same unchecked cast and code as the untraced branch above.
            Int32 tempResult_CE292E84 = base.getIntValue(unchecked((Int32)0xD2B1D0F5), exceptions);
            // Set only after a successful read. A failure leaves returnVar empty in the log.
            returnVar = ToLogString("GET", tempResult_CE292E84);
            return tempResult_CE292E84;
        }
        finally
        {
            // Logged as a Get access with no parameters.
            StubTraceLogger.Add(
                new StubTraceItem(
                    callTime,
                    StubAccessType.Get,
                    a_uiRemoteORBAddress,
                    ObjectIdentifier,
                    GetType(),
                    memberInfo,
                    parameters,
                    returnVar,
                    stackFrames,
                    exceptions));
        }
    }
    #endregion // Getter
}
#endregion

        #endregion // Attribut-Stubs

        #region M E T H O D S

        #region public void write(Byte data, UInt32 address) ... and related
        /// <summary>
        /// Sends a single byte and a target address to the remote object and waits for the reply.
        /// Nothing is decoded from that reply.
        /// </summary>
        public void write(Byte data, UInt32 address)
        {
            // Tracing off: build, send and receive only.
            if (StubTraceLogger == null)
            {
                // Starts a request packet for this operation. Arguments must be appended
                // afterward, in the order the remote side reads them: data first, then address.
                EIOP_DataPacket dataPacket_write = prepareDataRequest(0x759A03E9);

                // inPara data
                dataPacket_write.writeByte(data);

                // inPara address
                dataPacket_write.writeUInt(address);

                // Holding the lock across both send and receive keeps this request and its reply
                // together. Other code locking the same CommunicationInterface cannot slip its own
                // traffic between them.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_write);
                    // The reply is received but discarded, since this call returns nothing. It
                    // still has to be consumed inside the lock.
                    receiveDataResponse();
                }

                // The early return keeps the traced code below from running when tracing is off.
                return;
            }

            // Captured first so the trace reflects the caller's stack at entry.
            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            // GetCurrentMethod gives the MethodBase of write itself, which the trace item stores
            // as the called member.
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            // inParams and outParams start empty. If an exception is thrown partway through, the
            // log shows however much was built by then.
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Uses the same code as the untraced branch. The two must not drift apart.
                EIOP_DataPacket dataPacket_write = prepareDataRequest(0x759A03E9);

                // inPara data
                inParams += "(";
                // With the opening "(", each argument adds a space plus its ToLogString text. For
                // two arguments, inParams ends up as "( A B)", where A and B are the formatted
                // data and address.
                inParams += " " + ToLogString("data", data);
                dataPacket_write.writeByte(data);

                // inPara address
                inParams += " " + ToLogString("address", address);
                dataPacket_write.writeUInt(address);
                // The closing parenthesis is added only after both arguments are written to the
                // packet.
                inParams += ")";

                // Same lock as the untraced path, so traced and untraced calls on other threads
                // are serialized against each other as well.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_write, exceptions);
                    receiveDataResponse(exceptions);
                }

                // Set only after the reply is received. If send or receive throws, the trace item
                // logs an empty outParams.
                outParams = "Return: void";
            }
            finally
            {
                // Adds exactly one Call item per traced invocation, on both success and failure.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public void write_2([MarshalAs(UnmanagedType.LPArray, SizeConst=2)]Byte[] data, UInt32 address) ... and related
        /// <summary>
        /// Two-byte variant of write. The MarshalAs size only affects interop marshaling; here the
        /// count 2 is passed to writeByteArray separately.
        /// </summary>
        public void write_2([MarshalAs(UnmanagedType.LPArray, SizeConst=2)]Byte[] data, UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // This branch has its own operation code, written as an unchecked cast because the
                // literal exceeds Int32.MaxValue.
                EIOP_DataPacket dataPacket_write_2 = prepareDataRequest(unchecked((Int32)0xAD695471));

                // inPara data
                dataPacket_write_2.writeByteArray(data, 2);

                // inPara address
                dataPacket_write_2.writeUInt(address);

                // Locks for the send/receive pair, as in write.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_write_2);
                    // The reply is read and discarded.
                    receiveDataResponse();
                }

                return;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Must match the untraced code for write_2 exactly.
                EIOP_DataPacket dataPacket_write_2 = prepareDataRequest(unchecked((Int32)0xAD695471));

                // inPara data
                inParams += "(";
                // Logs the whole array as given. The packet receives the constant count 2, not
                // data.Length, so any length check is left to writeByteArray.
                inParams += " " + ToLogString("data", data);
                dataPacket_write_2.writeByteArray(data, 2);

                // inPara address
                inParams += " " + ToLogString("address", address);
                dataPacket_write_2.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    // Exceptions from sending and receiving go into the list that the trace item
                    // stores.
                    sendDataRequest(dataPacket_write_2, exceptions);
                    receiveDataResponse(exceptions);
                }

                // Reached only if the reply was received without throwing.
                outParams = "Return: void";
            }
            finally
            {
                // One Call item per traced write_2, always added in finally.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public void write_4([MarshalAs(UnmanagedType.LPArray, SizeConst=4)]Byte[] data, UInt32 address) ... and related
        /// <summary>
        /// Four-byte variant of write, with the same layout: array first, then a 32-bit address.
        /// </summary>
        public void write_4([MarshalAs(UnmanagedType.LPArray, SizeConst=4)]Byte[] data, UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // Operation code for the four-byte write. It fits in Int32, so no unchecked cast
                // is needed.
                EIOP_DataPacket dataPacket_write_4 = prepareDataRequest(0x7D561013);

                // inPara data
                dataPacket_write_4.writeByteArray(data, 4);

                // inPara address
                dataPacket_write_4.writeUInt(address);

                // The lock keeps the request and its reply paired.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_write_4);
                    receiveDataResponse();
                }

                return;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Same code as the untraced branch for write_4.
                EIOP_DataPacket dataPacket_write_4 = prepareDataRequest(0x7D561013);

                // inPara data
                inParams += "(";
                // Builds "( A B)" just as write does, with A being the formatted array.
                inParams += " " + ToLogString("data", data);
                // The constant count 4 is passed explicitly, independent of the array's actual
                // length.
                dataPacket_write_4.writeByteArray(data, 4);

                // inPara address
                inParams += " " + ToLogString("address", address);
                dataPacket_write_4.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    // Traced send and receive collect exceptions for the log.
                    sendDataRequest(dataPacket_write_4, exceptions);
                    receiveDataResponse(exceptions);
                }

                outParams = "Return: void";
            }
            finally
            {
                // Logged as a Call with the parameter text and "Return: void" on success.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public void write_8([MarshalAs(UnmanagedType.LPArray, SizeConst=8)]Byte[] data, UInt32 address) ... and related
        /// <summary>
        /// Eight-byte variant of write. Only the operation code and byte count differ from write_4.
        /// </summary>
        public void write_8([MarshalAs(UnmanagedType.LPArray, SizeConst=8)]Byte[] data, UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // Unchecked cast, because the literal is above Int32.MaxValue.
                EIOP_DataPacket dataPacket_write_8 = prepareDataRequest(unchecked((Int32)0xDD7C98CF));

                // inPara data
                dataPacket_write_8.writeByteArray(data, 8);

                // inPara address
                dataPacket_write_8.writeUInt(address);

                // Send and receive happen under the shared interface lock.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_write_8);
                    receiveDataResponse();
                }

                return;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Must be identical to the untraced code above.
                EIOP_DataPacket dataPacket_write_8 = prepareDataRequest(unchecked((Int32)0xDD7C98CF));

                // inPara data
                inParams += "(";
                inParams += " " + ToLogString("data", data);
                // Writes exactly the count 8 into the packet, after the log text for data has been
                // appended.
                dataPacket_write_8.writeByteArray(data, 8);

                // inPara address
                inParams += " " + ToLogString("address", address);
                dataPacket_write_8.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    // Exceptions are collected for the trace item.
                    sendDataRequest(dataPacket_write_8, exceptions);
                    receiveDataResponse(exceptions);
                }

                outParams = "Return: void";
            }
            finally
            {
                // Always added, even if building or sending the packet threw.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public void write_16([MarshalAs(UnmanagedType.LPArray, SizeConst=16)]Byte[] data, UInt32 address) ... and related
        /// <summary>
        /// Sixteen-byte variant of write, with the same argument order and reply handling.
        /// </summary>
        public void write_16([MarshalAs(UnmanagedType.LPArray, SizeConst=16)]Byte[] data, UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // Unchecked cast for a literal above Int32.MaxValue.
                EIOP_DataPacket dataPacket_write_16 = prepareDataRequest(unchecked((Int32)0x89CAC90C));

                // inPara data
                dataPacket_write_16.writeByteArray(data, 16);

                // inPara address
                dataPacket_write_16.writeUInt(address);

                // The interface lock covers the full request/reply exchange.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_write_16);
                    receiveDataResponse();
                }

                return;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Same code as the untraced branch for write_16.
                EIOP_DataPacket dataPacket_write_16 = prepareDataRequest(unchecked((Int32)0x89CAC90C));

                // inPara data
                inParams += "(";
                inParams += " " + ToLogString("data", data);
                // The constant count 16 goes to writeByteArray, separate from the logged array.
                dataPacket_write_16.writeByteArray(data, 16);

                // inPara address
                inParams += " " + ToLogString("address", address);
                dataPacket_write_16.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    // Traced exchange, with exception collection.
                    sendDataRequest(dataPacket_write_16, exceptions);
                    receiveDataResponse(exceptions);
                }

                outParams = "Return: void";
            }
            finally
            {
                // One Call item per traced write_16.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public void write_32([MarshalAs(UnmanagedType.LPArray, SizeConst=32)]Byte[] data, UInt32 address) ... and related
        /// <summary>
        /// Thirty-two-byte variant of write, the largest block size this stub offers.
        /// </summary>
        public void write_32([MarshalAs(UnmanagedType.LPArray, SizeConst=32)]Byte[] data, UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // This code fits in Int32 and is used without a cast.
                EIOP_DataPacket dataPacket_write_32 = prepareDataRequest(0x16E7DFD6);

                // inPara data
                dataPacket_write_32.writeByteArray(data, 32);

                // inPara address
                dataPacket_write_32.writeUInt(address);

                // Request and reply are kept together under the lock.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_write_32);
                    receiveDataResponse();
                }

                return;
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Same code as the untraced branch for write_32.
                EIOP_DataPacket dataPacket_write_32 = prepareDataRequest(0x16E7DFD6);

                // inPara data
                inParams += "(";
                inParams += " " + ToLogString("data", data);
                // Writes the constant count 32 into the packet.
                dataPacket_write_32.writeByteArray(data, 32);

                // inPara address
                inParams += " " + ToLogString("address", address);
                dataPacket_write_32.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    // Traced exchange, with exception collection.
                    sendDataRequest(dataPacket_write_32, exceptions);
                    receiveDataResponse(exceptions);
                }

                outParams = "Return: void";
            }
            finally
            {
                // One Call item per traced write_32, added in finally.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public Byte read(UInt32 address) ... and related
        /// <summary>
        /// Sends an address and returns one byte decoded from the reply packet.
        /// </summary>
        public Byte read(UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // The request carries only the address after the operation code.
                EIOP_DataPacket dataPacket_read = prepareDataRequest(0x19BBEEF3);

                // inPara address
                dataPacket_read.writeUInt(address);

                // The lock covers sending and receiving, so the reply assigned below belongs to
                // this request.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read);
                    // The request variable is reused to hold the reply packet, so everything read
                    // from it afterward is reply data.
                    dataPacket_read = receiveDataResponse();
                }

                // Decoded after the lock is released. It reads the first value from the reply as a
                // Byte.
                return dataPacket_read.readByte(); // returnVar
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Same code as the untraced read.
                EIOP_DataPacket dataPacket_read = prepareDataRequest(0x19BBEEF3);

                // inPara address
                inParams += "(";
                // With one argument, inParams becomes "( A)", where A is the formatted address.
                inParams += " " + ToLogString("address", address);
                dataPacket_read.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read, exceptions);
                    // The reply replaces the request packet variable, and exceptions are collected
                    // for the log.
                    dataPacket_read = receiveDataResponse(exceptions);
                }

                // returnVar
                Byte returnVar = dataPacket_read.readByte();
                // outParams holds the formatted return value only when decoding succeeds;
                // otherwise it stays empty.
                outParams = ToLogString("returnVar", returnVar);
                return returnVar;
            }
            finally
            {
                // Adds one Call item with the address as input and the returned byte as output.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public Byte[] read_2(UInt32 address) ... and related
        /// <summary>
        /// Two-byte read. The return MarshalAs size only matters for interop; the managed result
        /// comes from readByteArray(2).
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=2)]
        public Byte[] read_2(UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // Unchecked cast for an operation code above Int32.MaxValue.
                EIOP_DataPacket dataPacket_read_2 = prepareDataRequest(unchecked((Int32)0xD224A952));

                // inPara address
                dataPacket_read_2.writeUInt(address);

                // Keeps the request and its reply paired under the interface lock.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_2);
                    dataPacket_read_2 = receiveDataResponse();
                }

                // Decodes exactly 2 bytes from the reply after the lock is released.
                return dataPacket_read_2.readByteArray(2); // returnVar
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Same code as the untraced branch for read_2.
                EIOP_DataPacket dataPacket_read_2 = prepareDataRequest(unchecked((Int32)0xD224A952));

                // inPara address
                inParams += "(";
                inParams += " " + ToLogString("address", address);
                dataPacket_read_2.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_2, exceptions);
                    // Traced receive, which replaces the request with the reply.
                    dataPacket_read_2 = receiveDataResponse(exceptions);
                }

                // returnVar
                Byte[] returnVar = dataPacket_read_2.readByteArray(2);
                // The whole returned array is formatted into the log.
                outParams = ToLogString("returnVar", returnVar);
                return returnVar;
            }
            finally
            {
                // One Call item per traced read_2.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public Byte[] read_4(UInt32 address) ... and related
        /// <summary>
        /// Four-byte read, following the same steps as read_2 with its own code and count.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=4)]
        public Byte[] read_4(UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // Unchecked cast. This code differs from read_2's only in a few bits, so take care
                // when editing either one.
                EIOP_DataPacket dataPacket_read_4 = prepareDataRequest(unchecked((Int32)0xD226A952));

                // inPara address
                dataPacket_read_4.writeUInt(address);

                // The lock covers the exchange.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_4);
                    dataPacket_read_4 = receiveDataResponse();
                }

                // Decodes exactly 4 bytes from the reply.
                return dataPacket_read_4.readByteArray(4); // returnVar
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Must match the untraced code for read_4.
                EIOP_DataPacket dataPacket_read_4 = prepareDataRequest(unchecked((Int32)0xD226A952));

                // inPara address
                inParams += "(";
                inParams += " " + ToLogString("address", address);
                dataPacket_read_4.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_4, exceptions);
                    dataPacket_read_4 = receiveDataResponse(exceptions);
                }

                // returnVar
                Byte[] returnVar = dataPacket_read_4.readByteArray(4);
                // Logs the decoded array, only if readByteArray succeeded.
                outParams = ToLogString("returnVar", returnVar);
                return returnVar;
            }
            finally
            {
                // One Call item per traced read_4.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public Byte[] read_8(UInt32 address) ... and related
        /// <summary>
        /// Eight-byte read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=8)]
        public Byte[] read_8(UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // Unchecked cast for an operation code above Int32.MaxValue.
                EIOP_DataPacket dataPacket_read_8 = prepareDataRequest(unchecked((Int32)0xD21AA952));

                // inPara address
                dataPacket_read_8.writeUInt(address);

                // The interface lock covers both send and receive.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_8);
                    dataPacket_read_8 = receiveDataResponse();
                }

                // Decodes exactly 8 bytes.
                return dataPacket_read_8.readByteArray(8); // returnVar
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Same code as the untraced branch for read_8.
                EIOP_DataPacket dataPacket_read_8 = prepareDataRequest(unchecked((Int32)0xD21AA952));

                // inPara address
                inParams += "(";
                inParams += " " + ToLogString("address", address);
                dataPacket_read_8.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_8, exceptions);
                    dataPacket_read_8 = receiveDataResponse(exceptions);
                }

                // returnVar
                Byte[] returnVar = dataPacket_read_8.readByteArray(8);
                // The formatted result goes into outParams.
                outParams = ToLogString("returnVar", returnVar);
                return returnVar;
            }
            finally
            {
                // One Call item per traced read_8.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public Byte[] read_16(UInt32 address) ... and related
        /// <summary>
        /// Sixteen-byte read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=16)]
        public Byte[] read_16(UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // This code fits in Int32 and needs no cast.
                EIOP_DataPacket dataPacket_read_16 = prepareDataRequest(0x70882166);

                // inPara address
                dataPacket_read_16.writeUInt(address);

                // Request and reply are kept paired by the lock.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_16);
                    dataPacket_read_16 = receiveDataResponse();
                }

                // Decodes exactly 16 bytes.
                return dataPacket_read_16.readByteArray(16); // returnVar
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Must match the untraced code for read_16.
                EIOP_DataPacket dataPacket_read_16 = prepareDataRequest(0x70882166);

                // inPara address
                inParams += "(";
                inParams += " " + ToLogString("address", address);
                dataPacket_read_16.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_16, exceptions);
                    dataPacket_read_16 = receiveDataResponse(exceptions);
                }

                // returnVar
                Byte[] returnVar = dataPacket_read_16.readByteArray(16);
                // Logged only after successful decoding.
                outParams = ToLogString("returnVar", returnVar);
                return returnVar;
            }
            finally
            {
                // One Call item per traced read_16.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #region public Byte[] read_32(UInt32 address) ... and related
        /// <summary>
        /// Thirty-two-byte read, the largest read this stub offers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPArray, SizeConst=32)]
        public Byte[] read_32(UInt32 address)
        {
            if (StubTraceLogger == null)
            {
                // Unchecked cast for an operation code above Int32.MaxValue.
                EIOP_DataPacket dataPacket_read_32 = prepareDataRequest(unchecked((Int32)0xE5EC4EFA));

                // inPara address
                dataPacket_read_32.writeUInt(address);

                // The lock covers the full exchange.
                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_32);
                    dataPacket_read_32 = receiveDataResponse();
                }

                // Decodes exactly 32 bytes.
                return dataPacket_read_32.readByteArray(32); // returnVar
            }

            StackFrame[] stackFrames = new StackTrace().GetFrames();

            DateTime callTime = DateTime.Now;
            MethodBase callingMethod = MethodBase.GetCurrentMethod();
            String inParams = String.Empty;
            String outParams = String.Empty;
            List<Exception> exceptions = new List<Exception>();

            try
            {
                // Same code as the untraced branch for read_32.
                EIOP_DataPacket dataPacket_read_32 = prepareDataRequest(unchecked((Int32)0xE5EC4EFA));

                // inPara address
                inParams += "(";
                inParams += " " + ToLogString("address", address);
                dataPacket_read_32.writeUInt(address);
                inParams += ")";

                lock (a_oORB.CommunicationInterface) // für reentrance delegates
                {
                    sendDataRequest(dataPacket_read_32, exceptions);
                    dataPacket_read_32 = receiveDataResponse(exceptions);
                }

                // returnVar
                Byte[] returnVar = dataPacket_read_32.readByteArray(32);
                // Formats the 32-byte result for the trace.
                outParams = ToLogString("returnVar", returnVar);
                return returnVar;
            }
            finally
            {
                // Adds one Call item per traced read_32, on both success and failure.
                StubTraceLogger.Add(
                    new StubTraceItem(
                        callTime,
                        StubAccessType.Call,
                        a_uiRemoteORBAddress,
                        ObjectIdentifier,
                        GetType(),
                        callingMethod,
                        inParams,
                        outParams,
                        stackFrames,
                        exceptions));
            }
        }
        #endregion

        #endregion // M E T H O D S
    }

    #endregion
}
