/*
 * Serves remote calls against an IEaoEvents object. The ORB server passes invoke a function id
 * with an input and an output packet, and invoke maps the id to one property access or method on
 * the wrapped object. Arguments come out of the input packet and results go into the output packet
 * in a fixed field order, which the calling side has to read back in the same order. Each call
 * reports two results: the returned OrbStatus covers dispatch and packet handling, while the out
 * parameter carries the outcome of the operation itself. An EaoExecException from the wrapped
 * object becomes that function status, and a packet read or write failure turns the OrbStatus into
 * an error.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;


namespace SOLLALIO.StdInterface.Events {
    /// <summary>
    /// Declares no state besides the wrapped object, so each invoke call does not depend on earlier
    /// ones. The constructor passes its constant to RemoteSkeleton unchanged.
    /// </summary>
    public sealed class EventsSkeleton : RemoteSkeleton {
        /// <summary>
        /// Set once in the constructor and used by every case in invoke. If it is null, the
        /// resulting NullReferenceException is not caught by any catch clause in invoke and leaves
        /// the method.
        /// </summary>
        private IEaoEvents a_oEmbeddedAccessObject;

        public EventsSkeleton(IEaoEvents p_oEmbeddedAccessObject) : base(0xA3707DF6) {
	        this.a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
        }

        /// <summary>
        /// Returns SUCCESS unless the id is unknown or a packet operation throws. p_tFunctionStatus
        /// is assigned on every path because each case presets it before its try block, as C#
        /// requires for an out parameter.
        /// </summary>
        public override OrbStatus invoke(int p_iFunctionId, EIOP_DataPacket p_oInputBuffer, EIOP_DataPacket p_oOutputBuffer, out EaoStatus p_tFunctionStatus) {
            // Only the packet catch blocks and the default case change this value.
            OrbStatus tOrbStatus = OrbStatus.SUCCESS;
            switch (p_iFunctionId) {
                case 445506692:  
                    // method: getWorkMode
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // The property getter runs before the write, so an EaoExecException from
                        // the getter leaves nothing written to the output packet.
                        p_oOutputBuffer.writeUByte(this.a_oEmbeddedAccessObject.WorkMode);
                        // Reached only when both the getter and the write finished without
                        // throwing.
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        // The wrapped object picks the error code. invoke still returns
                        // OrbStatus.SUCCESS in this case, because the call itself was dispatched.
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case 445525448:  
                    // method: setWorkMode
                    p_tFunctionStatus = EaoStatus.ERROR_INVALID_REQUEST_DATA;
                    try {
                        // The byte is read first and only then assigned, so if the read throws,
                        // the property is never set.
                        this.a_oEmbeddedAccessObject.WorkMode = p_oInputBuffer.readUByte();
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        // An EaoExecException thrown by the property setter, for example because
                        // it rejects the value, is passed back unchanged as the function status.
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -807059658:  
                    // method: getPrioritizerNumber
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Sent as a single unsigned byte, like the work mode, and nothing else
                        // goes into the output packet.
                        p_oOutputBuffer.writeUByte(this.a_oEmbeddedAccessObject.PrioritizerNumber);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case 122298978:  
                    // method: setPrioritizerNumber
                    p_tFunctionStatus = EaoStatus.ERROR_INVALID_REQUEST_DATA;
                    try {
                        // Same read-then-assign order as setWorkMode: a missing input byte means
                        // the setter is never called.
                        this.a_oEmbeddedAccessObject.PrioritizerNumber = p_oInputBuffer.readUByte();
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -1063148104:  
                    // method: getNumberOfPrioritizers
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // The count is written as one unsigned byte, so the caller reads exactly
                        // one byte back.
                        p_oOutputBuffer.writeUByte(this.a_oEmbeddedAccessObject.NumberOfPrioritizers);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -908731901:  
                    // method: getNumberOfSummaryEntries
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Also one unsigned byte. The summary entries are then fetched one at a
                        // time by index through getSummaryEntry.
                        p_oOutputBuffer.writeUByte(this.a_oEmbeddedAccessObject.NumberOfSummaryEntries);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case 454138044:  
                    // method: getSummaryChangeCounter
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // The change counter is written as an unsigned int, unlike the byte-sized
                        // counts around it. The client must read it with the matching width.
                        p_oOutputBuffer.writeUInt(this.a_oEmbeddedAccessObject.SummaryChangeCounter);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -1107837468:  
                    // method: getNumberOfLogEntries
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // The log count is a single byte, in the same way as
                        // NumberOfSummaryEntries.
                        p_oOutputBuffer.writeUByte(this.a_oEmbeddedAccessObject.NumberOfLogEntries);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -323861006:  
                    // method: getLogChangeCounter
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Written as an unsigned int, matching SummaryChangeCounter.
                        p_oOutputBuffer.writeUInt(this.a_oEmbeddedAccessObject.LogChangeCounter);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case 1935241591:  
                    // method: triggerBySid
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // The argument is read as an unsigned int, because the read is evaluated
                        // as the call's argument before triggerBySid runs. Nothing is written
                        // back, so the only result is the function status.
                        this.a_oEmbeddedAccessObject.triggerBySid(p_oInputBuffer.readUInt());
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case 1936028023:  
                    // method: triggerByGid
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Same pattern as triggerBySid: one unsigned int in, nothing out.
                        this.a_oEmbeddedAccessObject.triggerByGid(p_oInputBuffer.readUInt());
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case 1170055233:  
                    // method: viewActive
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Assigned through the out parameter. C# requires viewActive to assign it
                        // before returning normally, so every field read below has a value.
                        ActiveEntry stDummy;
                        this.a_oEmbeddedAccessObject.viewActive(out stDummy);
                        // The field order is SID, GID, HelpText, Severity, Persistence. A client
                        // has to read the fields in exactly this order and with these widths.
                        p_oOutputBuffer.writeUShort(stDummy.SID);
                        p_oOutputBuffer.writeUShort(stDummy.GID);
                        // The help text is written with the String32 form, the same form used in
                        // getSummaryEntry and getLogEntry.
                        p_oOutputBuffer.writeString32(stDummy.HelpText);
                        p_oOutputBuffer.writeUByte(stDummy.Severity);
                        p_oOutputBuffer.writeBool(stDummy.Persistence);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -1923164909:  
                    // method: acknowledgeBySid
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // One unsigned int is read as the argument, and the response carries only
                        // the function status.
                        this.a_oEmbeddedAccessObject.acknowledgeBySid(p_oInputBuffer.readUInt());
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -1923951341:  
                    // method: acknowledgeByGid
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Mirrors acknowledgeBySid, with the value read as an unsigned int before
                        // acknowledgeByGid runs.
                        this.a_oEmbeddedAccessObject.acknowledgeByGid(p_oInputBuffer.readUInt());
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -688470531:  
                    // method: getSummaryEntry
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        EventSummaryEntry stDummy;
                        // The index byte is read from the input packet before getSummaryEntry
                        // runs, because it is evaluated as an argument. A failed read therefore
                        // means the wrapped object is never called.
                        this.a_oEmbeddedAccessObject.getSummaryEntry(out stDummy, p_oInputBuffer.readUByte());
                        // The field order is TimestampIn, TimestampOut, Counter, SID, GID,
                        // HelpText. It differs from the declaration order only in that no fields
                        // are skipped.
                        p_oOutputBuffer.writeUInt(stDummy.TimestampIn);
                        p_oOutputBuffer.writeUInt(stDummy.TimestampOut);
                        p_oOutputBuffer.writeUInt(stDummy.Counter);
                        p_oOutputBuffer.writeUShort(stDummy.SID);
                        p_oOutputBuffer.writeUShort(stDummy.GID);
                        p_oOutputBuffer.writeString32(stDummy.HelpText);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -915822944:  
                    // method: clearSummary
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Takes no input and writes no output. Only the function status and the
                        // OrbStatus tell the caller how it went.
                        this.a_oEmbeddedAccessObject.clearSummary();
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -1117794527:  
                    // method: getLogEntry
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        EventLogEntry stDummy;
                        // As in getSummaryEntry, the index byte is read first and the entry is
                        // then streamed field by field.
                        this.a_oEmbeddedAccessObject.getLogEntry(out stDummy, p_oInputBuffer.readUByte());
                        // The field order is Timestamp, SID, GID, HelpText, Persistence, which the
                        // reading side must follow.
                        p_oOutputBuffer.writeUInt(stDummy.Timestamp);
                        p_oOutputBuffer.writeUShort(stDummy.SID);
                        p_oOutputBuffer.writeUShort(stDummy.GID);
                        p_oOutputBuffer.writeString32(stDummy.HelpText);
                        p_oOutputBuffer.writeBool(stDummy.Persistence);
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                case -1203460133:  
                    // method: clearLog
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_USER_DEFINED_INTERPRETER;
                    try {
                        // Like clearSummary, this call has no arguments and no payload in the
                        // response.
                        this.a_oEmbeddedAccessObject.clearLog();
                        p_tFunctionStatus = EaoStatus.SUCCESS;
                    }
                    catch (EaoExecException eoEoeX) {
                        p_tFunctionStatus = eoEoeX.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        tOrbStatus = OrbStatus.ERROR_INV_EIOP_OUTPUT_DATA_PACKET;
                    }
                    break;
                default:
                    // An id that matches no case is reported on both channels: both the ORB status
                    // and the function status name an invalid function index, and neither packet
                    // is touched.
                    tOrbStatus = OrbStatus.ERROR_INVALID_FUNCTION_INDEX;
                    p_tFunctionStatus = EaoStatus.ERROR_EAO_INVALID_FUNCTION_INDEX;
                    break;
            }
            // SUCCESS here only means that dispatch and packet handling worked. The operation's
            // own result is in p_tFunctionStatus.
            return tOrbStatus;
        }
    }
}
