/*
 * Wraps a remote object behind typed C# members: four float properties, one read-only int
 * property, and a set of methods, each turning a call into a request and reply over the embedded
 * ORB. Every member checks StubTraceLogger first. When it is null, the member makes the remote
 * call directly. Otherwise it records the stack, time and reflected member, makes the same call
 * through the overloads that take an exception list, and adds one StubTraceItem in a finally
 * block. Each method prepares a packet, writes its arguments, then sends and receives under a lock
 * on the ORB's communication interface, and decodes the reply after the lock is released.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System;

namespace SOLLALIO.StdInterface.Plateau{

/// <summary>
/// Being sealed, GetType() inside this class always yields PlateauTraceableStub, so the reflected
/// members and types in every trace item describe this class, not a subclass.
/// </summary>
public sealed class PlateauTraceableStub: TraceableRemoteStub{

/// <summary>
/// initializes a new instance of PlateauTraceableStub.
/// </summary>
/// <param name="remoteORBAddress">Address of the remote orb this stub should connect to</param>
public PlateauTraceableStub(EmbeddedORBClient orbClient, UInt32 remoteORBAddress, byte remoteObjectId, string objectIdentifier) : base(orbClient, remoteORBAddress, remoteObjectId,1045938485, objectIdentifier){}

/// <summary>
/// The getter and the setter pass different constants to the base accessors; each accessor must
/// keep its own constant, or it reaches a different remote value.
/// </summary>
public Single Start{
get{
// The null test is repeated in every member, so setting or clearing StubTraceLogger switches
// tracing on or off for the next call without rebuilding the stub.
if(StubTraceLogger == null)
{
return getFloatValue(1934593870);
}//no trace logger was set
else
{
// Captured before the remote call, so the recorded frames show who called the property, whether or
// not the call later throws.
StackFrame[] stackTrace = new StackTrace().GetFrames();
// The time is taken before the request is sent, so the trace item holds the start of the call, not
// its end.
DateTime callTime = DateTime.Now;
// The property is looked up by its name as a string; if the property is renamed and this literal
// is not, GetProperty returns null and the trace item gets a null member.
MemberInfo member = GetType().GetProperty("Start");
List<Exception> exceptionList = new List<Exception>();
string logValueParams = String.Empty;
string logValueOut = String.Empty;
try
{
// On this path, the overload that takes exceptionList is used, and the same list object is later
// handed to the trace item.
Single returnValue = getFloatValue(1934593870, exceptionList);
// logValueOut is filled only after the remote read returns; if getFloatValue throws, the item is
// still logged, with an empty output string.
logValueOut = ToLogString("GET", returnValue);
return returnValue;
}
finally
{
// Because this runs in finally with no catch, exactly one item is added per call, and any
// exception still reaches the caller after logging.
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
set{
if(StubTraceLogger == null)
{
setFloatValue(value, 1934612378);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("Start");
// For a set, the value is formatted before the call, so the logged input is present even when
// setFloatValue fails; logValueOut stays empty on this path.
string logValueParams = ToLogString("SET", value);
string logValueOut = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
setFloatValue(value, 1934612378, exceptionList);
}
finally
{
// Set calls log StubAccessType.set with the value in the params slot, while get calls put their
// value in the output slot.
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
}

/// <summary>
/// Follows the same pattern as Start, with its own pair of constants for read and write.
/// </summary>
public Single End{
get{
if(StubTraceLogger == null)
{
return getFloatValue(-1828680876);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("End");
List<Exception> exceptionList = new List<Exception>();
string logValueParams = String.Empty;
string logValueOut = String.Empty;
try
{
Single returnValue = getFloatValue(-1828680876, exceptionList);
logValueOut = ToLogString("GET", returnValue);
return returnValue;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
// The write path mirrors Start's setter: the value is logged first, then sent with the exception
// list, then recorded in finally.
set{
if(StubTraceLogger == null)
{
setFloatValue(value, -1828680336);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("End");
string logValueParams = ToLogString("SET", value);
string logValueOut = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
setFloatValue(value, -1828680336, exceptionList);
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
}

/// <summary>
/// Same traced and untraced structure as the other float properties, using the constants specific
/// to Step.
/// </summary>
public Single Step{
get{
if(StubTraceLogger == null)
{
return getFloatValue(835583969);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("Step");
List<Exception> exceptionList = new List<Exception>();
string logValueParams = String.Empty;
string logValueOut = String.Empty;
try
{
Single returnValue = getFloatValue(835583969, exceptionList);
logValueOut = ToLogString("GET", returnValue);
return returnValue;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
// As with the other setters, the constant here differs from the one used by this property's
// getter.
set{
if(StubTraceLogger == null)
{
setFloatValue(value, 835584533);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("Step");
string logValueParams = ToLogString("SET", value);
string logValueOut = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
setFloatValue(value, 835584533, exceptionList);
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
}

/// <summary>
/// Same pattern again, with the Time constants; only the literal name and the two constants change
/// between these four properties.
/// </summary>
public Single Time{
get{
if(StubTraceLogger == null)
{
return getFloatValue(-675044170);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("Time");
List<Exception> exceptionList = new List<Exception>();
string logValueParams = String.Empty;
string logValueOut = String.Empty;
try
{
Single returnValue = getFloatValue(-675044170, exceptionList);
logValueOut = ToLogString("GET", returnValue);
return returnValue;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
// The setter formats the value through ToLogString("SET", value) before sending it.
set{
if(StubTraceLogger == null)
{
setFloatValue(value, -675043598);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("Time");
string logValueParams = ToLogString("SET", value);
string logValueOut = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
setFloatValue(value, -675043598, exceptionList);
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.set, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
}

/// <summary>
/// This property has only a getter and reads through getIntValue instead of getFloatValue, so it
/// has no set path and no set trace item.
/// </summary>
public Int32 OperatingPointStatus{
get{
if(StubTraceLogger == null)
{
return getIntValue(170527751);
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MemberInfo member = GetType().GetProperty("OperatingPointStatus");
string logValueParams = String.Empty;
string logValueOut = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
Int32 returnValue = getIntValue(170527751, exceptionList);
logValueOut = ToLogString("GET", returnValue);
return returnValue;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.get, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), member, logValueParams, logValueOut, stackTrace, exceptionList));
}
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::setDefaults
/// </summary>
public void setDefaults(){
// Methods build the exchange themselves instead of using base accessors: prepare a packet, write
// arguments, send, receive, then decode.
if(StubTraceLogger == null)
{
// The constant passed to prepareDataRequest is the same on the traced and untraced paths of each
// method; both places must be changed together.
EIOP_DataPacket eiop_dp = prepareDataRequest(-130459383);
// Locking the shared communication interface keeps this send and its receive paired, because
// another thread locking the same object cannot slip its own request in between.
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
// The reply carries no value for a void method, but it is still received so the exchange completes
// before the lock is released.
receiveDataResponse();
}
}//no trace logger was set
else
{
// The traced branch repeats the exchange of the untraced branch, adding logging and exception-list
// overloads around it.
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
// GetCurrentMethod returns this method's own MethodBase, so no name literal is needed here, unlike
// the properties.
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-130459383);
// With no arguments, the logged parameter text is just "()".
paramsToLog += "(" + ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
receiveDataResponse(exceptionList);
}
// Set only after the reply has been received, so a failed call logs an empty return string instead
// of "Return: void".
returnToLog = "Return: void";
}
finally
{
// Methods log as StubAccessType.methodcall, with both the built parameter text and the return
// text.
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::getNumberOfTables
/// </summary>
public byte getNumberOfTables(){
if(StubTraceLogger == null)
{
// With no arguments, the request packet is sent as prepared.
EIOP_DataPacket eiop_dp = prepareDataRequest(1015266053);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
eiop_dp = receiveDataResponse();
}
// The reply packet replaces the request in eiop_dp; its first field is read as an unsigned byte.
return eiop_dp.readUByte();
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(1015266053);
paramsToLog += "(" + ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
eiop_dp = receiveDataResponse(exceptionList);
}
// Decoding happens outside the lock, since the reply packet is local to this call.
byte repVar = eiop_dp.readUByte();
returnToLog = ToLogString("returnVar", repVar);
return repVar;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::getTableDate
/// </summary>
public String getTableDate(byte tableNumber){
// One unsigned byte argument is written into the request before sending.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(1703477955);
// Arguments must be written after prepareDataRequest and before sending, in the order the remote
// side reads them.
eiop_dp.writeUByte(tableNumber);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
eiop_dp = receiveDataResponse();
}
// The reply is decoded with readString16; if the reply's layout changes, the wrong reader here
// would misread it.
return eiop_dp.readString16();
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(1703477955);
// The parameter text is built alongside the writes, giving "(" + " " + ToLogString(...) + ")" for
// one argument.
paramsToLog += "(";
paramsToLog += " " + ToLogString("tableNumber", tableNumber);
eiop_dp.writeUByte(tableNumber);
paramsToLog += ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
eiop_dp = receiveDataResponse(exceptionList);
}
String repVar = eiop_dp.readString16();
returnToLog = ToLogString("returnVar", repVar);
return repVar;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::getTableTimeStamp
/// </summary>
public uint getTableTimeStamp(byte tableNumber){
// Same one-byte request as getTableDate, but the reply is decoded as an unsigned 32-bit integer.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-1675688382);
eiop_dp.writeUByte(tableNumber);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
eiop_dp = receiveDataResponse();
}
// readUInt consumes the reply field as uint, matching the method's return type.
return eiop_dp.readUInt();
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-1675688382);
paramsToLog += "(";
paramsToLog += " " + ToLogString("tableNumber", tableNumber);
eiop_dp.writeUByte(tableNumber);
paramsToLog += ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
eiop_dp = receiveDataResponse(exceptionList);
}
uint repVar = eiop_dp.readUInt();
returnToLog = ToLogString("returnVar", repVar);
return repVar;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::getNumberOfTableEntries
/// </summary>
public byte getNumberOfTableEntries(byte tableNumber){
// Sends the table number and decodes a single unsigned byte from the reply.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-1744575509);
eiop_dp.writeUByte(tableNumber);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
eiop_dp = receiveDataResponse();
}
return eiop_dp.readUByte();
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-1744575509);
paramsToLog += "(";
paramsToLog += " " + ToLogString("tableNumber", tableNumber);
eiop_dp.writeUByte(tableNumber);
paramsToLog += ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
eiop_dp = receiveDataResponse(exceptionList);
}
byte repVar = eiop_dp.readUByte();
returnToLog = ToLogString("returnVar", repVar);
return repVar;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::getTableEntry
/// </summary>
public PlateauEntry getTableEntry(byte tableNumber, byte entryNumber){
// Two byte arguments are sent, and a three-float struct is rebuilt from the reply.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(803214100);
// tableNumber is written before entryNumber; swapping these two writes would swap the arguments on
// the remote side.
eiop_dp.writeUByte(tableNumber);
eiop_dp.writeUByte(entryNumber);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
eiop_dp = receiveDataResponse();
}
// The struct's fields are assigned one by one in reply order: BiasVoltage, Temperature, then
// MeasCps. Reordering these reads would put each float into the wrong field.
PlateauEntry repVar;
repVar.BiasVoltage = eiop_dp.readFloat();
repVar.Temperature = eiop_dp.readFloat();
repVar.MeasCps = eiop_dp.readFloat();
return repVar;
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(803214100);
paramsToLog += "(";
paramsToLog += " " + ToLogString("tableNumber", tableNumber);
eiop_dp.writeUByte(tableNumber);
paramsToLog += " " + ToLogString("entryNumber", entryNumber);
eiop_dp.writeUByte(entryNumber);
paramsToLog += ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
eiop_dp = receiveDataResponse(exceptionList);
}
// In the traced branch, the decode order must match the untraced branch exactly.
PlateauEntry repVar;
repVar.BiasVoltage = eiop_dp.readFloat();
repVar.Temperature = eiop_dp.readFloat();
repVar.MeasCps = eiop_dp.readFloat();
// The whole struct goes to ToLogString as one value after all three fields are set.
returnToLog = ToLogString("returnVar", repVar);
return repVar;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::getTableEntryExt
/// </summary>
public PlateauEntryExt getTableEntryExt(byte tableNumber, byte entryNumber){
// Same request as getTableEntry, but the reply holds six floats for the extended struct.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(951849026);
eiop_dp.writeUByte(tableNumber);
eiop_dp.writeUByte(entryNumber);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
eiop_dp = receiveDataResponse();
}
// Reply order is BiasVoltage, Temperature, BiasCurrent, MeasCps, CtrlCps, CosmicCps. BiasCurrent
// sits third, between fields that getTableEntry reads back to back, so the two decoders are not
// interchangeable.
PlateauEntryExt repVar;
repVar.BiasVoltage = eiop_dp.readFloat();
repVar.Temperature = eiop_dp.readFloat();
repVar.BiasCurrent = eiop_dp.readFloat();
repVar.MeasCps = eiop_dp.readFloat();
repVar.CtrlCps = eiop_dp.readFloat();
repVar.CosmicCps = eiop_dp.readFloat();
return repVar;
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(951849026);
paramsToLog += "(";
paramsToLog += " " + ToLogString("tableNumber", tableNumber);
eiop_dp.writeUByte(tableNumber);
paramsToLog += " " + ToLogString("entryNumber", entryNumber);
eiop_dp.writeUByte(entryNumber);
paramsToLog += ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
eiop_dp = receiveDataResponse(exceptionList);
}
PlateauEntryExt repVar;
repVar.BiasVoltage = eiop_dp.readFloat();
repVar.Temperature = eiop_dp.readFloat();
repVar.BiasCurrent = eiop_dp.readFloat();
repVar.MeasCps = eiop_dp.readFloat();
repVar.CtrlCps = eiop_dp.readFloat();
repVar.CosmicCps = eiop_dp.readFloat();
returnToLog = ToLogString("returnVar", repVar);
return repVar;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::startPlateau
/// </summary>
public void startPlateau(){
// A void call with no arguments; it only sends the request and waits for the reply.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-100429933);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
// The reply is read and discarded so the response is consumed while the lock is still held.
receiveDataResponse();
}
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-100429933);
paramsToLog += "(" + ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
receiveDataResponse(exceptionList);
}
// This is reached only if both send and receive returned without throwing.
returnToLog = "Return: void";
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::stopPlateau
/// </summary>
public void stopPlateau(){
// Same shape as startPlateau, differing only in the request constant.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(665638309);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
receiveDataResponse();
}
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(665638309);
paramsToLog += "(" + ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
receiveDataResponse(exceptionList);
}
returnToLog = "Return: void";
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::isPlateauRunning
/// </summary>
public Boolean isPlateauRunning(){
// Sends no arguments and decodes one boolean from the reply with readBool.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-1350304882);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
eiop_dp = receiveDataResponse();
}
// The decoded boolean is returned directly; on the traced path it is also formatted as returnVar.
return eiop_dp.readBool();
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(-1350304882);
paramsToLog += "(" + ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
eiop_dp = receiveDataResponse(exceptionList);
}
Boolean repVar = eiop_dp.readBool();
returnToLog = ToLogString("returnVar", repVar);
return repVar;
}
finally
{
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

/// <summary>
/// corresponds to SimplePlateauMeister::startOperatingPoint
/// </summary>
public void startOperatingPoint(byte tableNumber){
// The only void method here that takes an argument: one byte is written, and the reply is consumed
// without being read.
if(StubTraceLogger == null)
{
EIOP_DataPacket eiop_dp = prepareDataRequest(793893504);
// The table number is written before the lock is taken, so building the packet does not hold the
// shared interface.
eiop_dp.writeUByte(tableNumber);
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp);
receiveDataResponse();
}
}//no trace logger was set
else
{
StackFrame[] stackTrace = new StackTrace().GetFrames();
DateTime callTime = DateTime.Now;
MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
String paramsToLog = String.Empty;
String returnToLog = String.Empty;
List<Exception> exceptionList = new List<Exception>();
try
{
EIOP_DataPacket eiop_dp = prepareDataRequest(793893504);
paramsToLog += "(";
paramsToLog += " " + ToLogString("tableNumber", tableNumber);
eiop_dp.writeUByte(tableNumber);
paramsToLog += ")";
lock(a_oORB.CommunicationInterface)
{
sendDataRequest(eiop_dp, exceptionList);
receiveDataResponse(exceptionList);
}
// A void result is logged as the fixed text "Return: void", set only on success, as in the other
// void methods.
returnToLog = "Return: void";
}
finally
{
// As in every traced member, this finally block adds one item whether the call succeeded or threw,
// using the exception list passed to the send and receive calls.
StubTraceLogger.Add(new StubTraceItem(callTime, StubAccessType.methodcall, a_uiRemoteORBAddress, ObjectIdentifier, GetType(), method, paramsToLog, returnToLog, stackTrace, exceptionList));
}
}
}

}//end of stub class
}//end of namespace
