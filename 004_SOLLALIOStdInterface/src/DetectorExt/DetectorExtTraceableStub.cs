/*
 * Presents a remote object as ordinary C# properties and two methods, each forwarding its access
 * to the remote side through the TraceableRemoteStub base. Float properties call getFloatValue or
 * setFloatValue with a fixed integer constant, and a getter and its setter always pass different
 * constants. Mode and SubMode call getUByteValue. isArranged and reArrange build an EIOP request
 * packet, then send it and read the reply while holding a lock on a_oORB.CommunicationInterface.
 * When StubTraceLogger is non-null, each access also adds one StubTraceItem to it, holding the
 * start time, caller stack frames, reflected member, argument and result strings and the
 * exceptions collected during the call; when it is null, the overloads without an exception list
 * run and nothing is recorded.
 */
namespace SOLLALIO.StdInterface.DetectorExt {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Selrelix.SOLLALIO.EmbeddedORB;
    using Selrelix.SOLLALIO.EmbeddedORB.Communication;
    using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
    
    
    /// <summary>
    /// This class is used as the stub class for a proxy to a remote object.
    /// It implements the member functions of the remote object and invokes
    /// them per remote method invocation mechanism of the object request broker.
    /// </summary>
    public sealed class DetectorExtTraceableStub : TraceableRemoteStub {
        
        /// <summary>
        /// Hands the connection details to TraceableRemoteStub together with a fixed constant that
        /// callers cannot choose, and sets no state of its own. The trace entries below read
        /// a_uiRemoteORBAddress and ObjectIdentifier from the base, so whatever the base keeps from
        /// remoteORBAddress and objectIdentifier is what appears in every log entry this stub
        /// writes.
        /// </summary>
        public DetectorExtTraceableStub(EmbeddedORBClient orbClient, uint remoteORBAddress, byte remoteObjectId, string objectIdentifier) : 
                base(orbClient, remoteORBAddress, remoteObjectId, 344166533, objectIdentifier) {
        }
        
        /// <summary>
        /// Read-write float. The getter and setter each use their own constant, so a change on the
        /// remote side may require editing both call sites in both branches (four places in all) to
        /// keep traced and untraced access identical.
        /// </summary>
        public System.Single ModeSwitch1 {
            // Both branches of this getter read through the same constant, so a traced read and an
            // untraced read of ModeSwitch1 reach the same remote value.
            get {
                // Assigned only in the traced branch. The untraced branch calls the overload
                // without a list and never touches this variable.
                List<Exception> stubInternalExceptions;
                
                // The logger is tested on every access rather than once at construction, so
                // attaching or removing a logger takes effect on the very next read without
                // recreating the stub.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1126558748);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // The stack is captured before the start time is taken, so the time excludes
                    // the cost of building the StackTrace. The captured frames normally begin with
                    // this getter itself, followed by its callers.
                    DateTime traceStartTime = System.DateTime.Now;
                    // Looks the property up by a string literal. Type.GetProperty returns null
                    // when no public property has that name, so renaming ModeSwitch1 without
                    // updating this literal would log a null member instead of failing.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ModeSwitch1");
                    // A new list is created for each access. The base overload below can add what
                    // it runs into during the call, and the list reaches the trace item whether or
                    // not the call completes.
                    stubInternalExceptions = new List<Exception>();
                    // A getter has no argument to record, so the user data stays empty in the
                    // trace entry.
                    string userDataString = String.Empty;
                    // Stays empty unless the remote read returns normally, which lets a reader of
                    // the log see that a get failed.
                    string returnValueString = String.Empty;
                    // The try covers only the remote call and its formatting. Everything set up
                    // above is ready before the finally can run, so the trace item never sees
                    // unassigned locals.
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // This overload also receives the exception list, so the base can report
                        // into the trace entry. The untraced branch above uses the overload
                        // without a list.
                        returnVar = this.getFloatValue(-1126558748, stubInternalExceptions);
                        // Formatted only after getFloatValue returns. If that call throws, the
                        // next line is skipped and the entry is written with an empty result
                        // string.
                        returnValueString = this.ToLogString("GET", returnVar);
                        // The finally runs after returnVar is computed but before the caller gets
                        // it, so the trace entry already exists by the time the value is seen.
                        return returnVar;
                    }
                    finally {
                        // Writing the entry in finally gives exactly one PropertyGet entry per
                        // traced read, on normal return and on exception alike. The exception
                        // itself still propagates to the caller after the entry is added.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Writes go through setFloatValue with a constant different from the getter's. No
            // local validation or clamping happens, so any float, including NaN or infinity, is
            // passed on as given.
            set {
                // Assigned only in the traced branch, as in the getter.
                List<Exception> stubInternalExceptions;
                
                // Same per-access logger test as the getter. With no logger, the value goes
                // straight to the base and nothing is recorded.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -1129134832);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time taken after the stack capture, matching the getter's order, so
                    // get and set entries are timed the same way.
                    DateTime traceStartTime = System.DateTime.Now;
                    // Both the get and the set trace name the same PropertyInfo. The
                    // StubAccessType in the entry is what tells them apart.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ModeSwitch1");
                    // The outgoing value is rendered before the remote call, so even a failed
                    // write shows in the trace which value was attempted.
                    string userDataString = this.ToLogString("SET", value);
                    // A setter returns nothing, so this stays empty in every set entry, successful
                    // or not.
                    string returnValueString = String.Empty;
                    // Created after the strings here, unlike in the getter. The order has no
                    // effect, because all of them are assigned before the try.
                    stubInternalExceptions = new List<Exception>();
                    // Only the remote write sits inside the try, so an exception from ToLogString
                    // above would skip the trace entry entirely.
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -1129134832, stubInternalExceptions);
                    }
                    finally {
                        // Tagged PropertySet and added in finally, so each traced write yields one
                        // entry, even when setFloatValue throws.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float with the same structure as ModeSwitch1 but its own pair of constants.
        /// Copying a property block requires replacing all four constants and both name literals,
        /// or reads and writes will reach another member.
        /// </summary>
        public System.Single SubModeSwitch1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // With a logger attached, one read of SubModeSwitch1 adds exactly one PropertyGet
                // item with empty user data and ToLogString("GET", value) as its result.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1640871991);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Timing starts here, so the logged start time marks the start of the remote
                    // exchange and not of the accessor.
                    DateTime traceStartTime = System.DateTime.Now;
                    // This literal must match the property name exactly. A mismatch makes
                    // GetProperty return null, which is then stored as the called member.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("SubModeSwitch1");
                    // Collects what the base reports while reading SubModeSwitch1. An empty list
                    // in the entry means the base reported nothing, not that the entry is
                    // incomplete.
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read through the same constant as the untraced branch above. Keep
                        // the two in step when editing.
                        returnVar = this.getFloatValue(1640871991, stubInternalExceptions);
                        // Uses the "GET" label to mark the result string. This is the only place a
                        // getter writes returnValueString.
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One entry per traced read, added even when getFloatValue throws, in
                        // which case returnValueString is still empty.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Writes use a constant that differs from the getter's. Setting and then reading back
            // therefore involves two separate remote operations.
            set {
                List<Exception> stubInternalExceptions;
                
                // If StubTraceLogger is null, the write takes the untraced path with no stack
                // capture or reflection.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1632939915);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time of the write. The stack frames captured just above identify who
                    // assigned the value.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("SubModeSwitch1");
                    // For example, SubModeSwitch1 = 3f with a logger attached records
                    // ToLogString("SET", 3f) as the user data before the remote write starts.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    // Handed to setFloatValue so the base can record what it runs into during the
                    // write.
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1632939915, stubInternalExceptions);
                    }
                    finally {
                        // Added in finally, so a failed write still leaves a PropertySet entry
                        // carrying the attempted value and the collected exceptions.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float following the same pattern, with constants distinct from those of
        /// SubModeSwitch1.
        /// </summary>
        public System.Single SubModeSwitch2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read: a single base call with no list, no timing and no reflection.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1640806455);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // The traced getter records start time, reflected member, empty user data,
                    // result and exceptions, in that sequence of preparation.
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflection on the runtime type. The class is sealed, so GetType() is always
                    // DetectorExtTraceableStub here.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("SubModeSwitch2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Same constant as the untraced read above, plus the exception list.
                        returnVar = this.getFloatValue(1640806455, stubInternalExceptions);
                        // Formatted only on success. Seeing an empty result next to a non-empty
                        // exception list means the read failed.
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // The entry is written in finally, after returnVar is known but before it
                        // reaches the caller.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // The write sends value unchanged. Its constant is separate from the read's.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger means no trace entry and no stack capture, so the untraced setter
                // costs only the remote call.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1633005451);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Local wall-clock time from DateTime.Now, taken once per access.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("SubModeSwitch2");
                    // The value is logged before sending. For example, SubModeSwitch2 = -1f
                    // records ToLogString("SET", -1f) even if the write then throws.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    // A fresh list, so exceptions from an earlier access never appear in this
                    // entry.
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1633005451, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry, added on success and on failure alike.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float. Both branches of the getter use one constant and both branches of the
        /// setter use another, and the two constants differ.
        /// </summary>
        public System.Single TimeConstBiasVoltageAvg {
            get {
                List<Exception> stubInternalExceptions;
                
                // The logger check is repeated in every accessor. Nothing is cached between calls.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1067529336);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the TimeConstBiasVoltageAvg read, taken after the stack
                    // capture.
                    DateTime traceStartTime = System.DateTime.Now;
                    // Property looked up by name. The literal has to follow any rename of
                    // TimeConstBiasVoltageAvg.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstBiasVoltageAvg");
                    // Receives anything the base reports during the read.
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read, passing the list so that reported exceptions land in this
                        // entry.
                        returnVar = this.getFloatValue(1067529336, stubInternalExceptions);
                        // Rendered only when the read succeeds.
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Written in finally; this is the single trace entry for this read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Setter constant differs from the getter's, so a typo in either one silently reaches
            // a different remote member.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write when no logger is attached.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -461234728);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstBiasVoltageAvg");
                    // The attempted value is recorded before the call.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    // Passed to the base so any problems during the write are kept with this
                    // entry.
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -461234728, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry written in finally, whether setFloatValue returns or
                        // throws.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float with its own get and set constants, structured like the other float
        /// properties.
        /// </summary>
        public System.Single TimeConstMeas {
            get {
                List<Exception> stubInternalExceptions;
                
                // Without a logger, the read is one base call. With one, the read below adds a
                // stack capture and a reflection lookup on every access.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1392926150);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    // Name literal used for reflection. It has to equal the property name.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstMeas");
                    // Exceptions reported by the base during this read are gathered here.
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced remote read with the same constant as the untraced branch.
                        returnVar = this.getFloatValue(1392926150, stubInternalExceptions);
                        // For example, if the remote value is 0.5f, the entry's result string is
                        // ToLogString("GET", 0.5f).
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One PropertyGet entry per traced read, written before the value reaches
                        // the caller.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Writes go through setFloatValue using a constant that differs from the read's.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger: write immediately, with no bookkeeping.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1374419418);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time of the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstMeas");
                    // Logged before the call, so a failing write still records which value was
                    // attempted.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    // A new list is created for each write.
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1374419418, stubInternalExceptions);
                    }
                    finally {
                        // Added in finally, so every traced write leaves exactly one PropertySet
                        // entry.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float. Its get and set constants must both stay in step across the traced and
        /// untraced branches.
        /// </summary>
        public System.Single TimeConstCtrl {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read path.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1911654582);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Timing for the traced read begins here.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstCtrl");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Reads through the base with the exception list attached.
                        returnVar = this.getFloatValue(1911654582, stubInternalExceptions);
                        // The result string is only set after a successful read.
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry written in finally; an exception from the read still leaves the
                        // entry, with an empty result.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Writes use their own constant and forward value unchanged.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger means no entry.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1927750882);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstCtrl");
                    // The attempted value is captured before sending.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1927750882, stubInternalExceptions);
                    }
                    finally {
                        // One PropertySet entry per traced write.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float; TimeConstCosmic_2 below follows the same layout with its own
        /// constants.
        /// </summary>
        public System.Single TimeConstCosmic_1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read, one base call.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1075293446);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read, after the stack capture.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstCosmic_1");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // The traced read passes the exception list so base-reported problems land
                        // in this entry.
                        returnVar = this.getFloatValue(1075293446, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Written in finally, before the caller receives the value.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // The setter constant is distinct from the getter's.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write when StubTraceLogger is null.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1710280274);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstCosmic_1");
                    // For example, TimeConstCosmic_1 = 10f records ToLogString("SET", 10f) before
                    // any remote work begins.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1710280274, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry, added whether or not the write succeeded.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float, separate from TimeConstCosmic_1. Its constants must not be swapped
        /// with that property's, or each property would access the other's remote member.
        /// </summary>
        public System.Single TimeConstCosmic_2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read path.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1075293447);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Traced read timing starts here.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstCosmic_2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(1075293447, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One entry per traced read, added in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // The write uses its own constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger, no trace.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1710280275);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time of the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("TimeConstCosmic_2");
                    // The attempted value is recorded before the call.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1710280275, stubInternalExceptions);
                    }
                    finally {
                        // Written in finally, so failures are logged too.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float following the common pattern.
        /// </summary>
        public System.Single ZeroTimeOutMeas {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read: a base call with no list.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(719184684);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ZeroTimeOutMeas");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read; the list collects what the base reports.
                        returnVar = this.getFloatValue(719184684, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry added before the value is returned to the caller.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // The setter passes value unchanged with a constant distinct from the getter's.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 673997528);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time of the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ZeroTimeOutMeas");
                    // Formats the attempted value first, so it appears in the entry even on
                    // failure.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 673997528, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry written in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float with the standard traced and untraced branches.
        /// </summary>
        public System.Single ZeroTimeOutCtrl {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1564035024);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ZeroTimeOutCtrl");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list attached.
                        returnVar = this.getFloatValue(-1564035024, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One PropertyGet entry, present even if the read throws.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write path with its own constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger: write directly.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -1611188228);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ZeroTimeOutCtrl");
                    // The attempted value is logged before sending.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -1611188228, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry added in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float following the same scheme as the other float properties.
        /// </summary>
        public System.Single ZeroTimeOutCosmic {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-845826647);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Traced read timing starts here.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ZeroTimeOutCosmic");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Reads remotely, passing the exception list.
                        returnVar = this.getFloatValue(-845826647, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Written in finally, before the caller sees the value.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write through setFloatValue with a separate constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1897409894);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("ZeroTimeOutCosmic");
                    // For example, ZeroTimeOutCosmic = 0f records ToLogString("SET", 0f); zero is
                    // sent like any other value.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1897409894, stubInternalExceptions);
                    }
                    finally {
                        // One PropertySet entry per traced write.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float; PileUp2 below has the same shape with its own constants.
        /// </summary>
        public System.Single PileUp1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(353838448);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("PileUp1");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(353838448, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry added in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write with a constant distinct from the read's.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger, no trace.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 353856956);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("PileUp1");
                    // The attempted value is recorded before the call.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 353856956, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry, written even when the write throws.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float. Nothing here checks the range of the value on either read or write.
        /// </summary>
        public System.Single Ratio1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1759773233);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("Ratio1");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(-1759773233, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One PropertyGet entry per traced read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Separate constant for writes.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -1759754501);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time of the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("Ratio1");
                    // The attempted value is formatted before sending.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -1759754501, stubInternalExceptions);
                    }
                    finally {
                        // Added in finally, so it covers failures.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float. No relation to HighLimit1 is checked here, so a low limit above the
        /// high limit is passed on as given.
        /// </summary>
        public System.Single LowLimit1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1536536323);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("LowLimit1");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(-1536536323, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry added before returning.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write path with its own constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger: write directly.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -1535965591);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("LowLimit1");
                    // For example, LowLimit1 = 1.5f records ToLogString("SET", 1.5f) as user data.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -1535965591, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry written in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float, accessed independently of LowLimit1. Setting both takes two separate
        /// remote writes.
        /// </summary>
        public System.Single HighLimit1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(989693871);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("HighLimit1");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read passing the exception list.
                        returnVar = this.getFloatValue(989693871, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One PropertyGet entry per traced read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Distinct constant for writes.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 996415923);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("HighLimit1");
                    // The attempted value is recorded before sending.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 996415923, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry added on success or failure.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float, the counterpart of PileUp1 with its own constants.
        /// </summary>
        public System.Single PileUp2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1212245493);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("PileUp2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(-1212245493, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry written in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write with its own constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger, no trace.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -1212226985);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("PileUp2");
                    // The attempted value is logged first.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -1212226985, stubInternalExceptions);
                    }
                    finally {
                        // One PropertySet entry per traced write.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float, the counterpart of Ratio1. Its constants are its own and must not be
        /// copied from Ratio1.
        /// </summary>
        public System.Single Ratio2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1759969841);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("Ratio2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(-1759969841, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // PropertyGet entry added before returning.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Separate constant for writes.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -1759951109);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("Ratio2");
                    // The attempted value is formatted before the call.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -1759951109, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry written in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float. As with LowLimit1, no ordering against HighLimit2 is enforced here.
        /// </summary>
        public System.Single LowLimit2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1536536320);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("LowLimit2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(-1536536320, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One entry per traced read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write with its own constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger: write directly.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, -1535965588);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("LowLimit2");
                    // The attempted value is recorded before sending.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, -1535965588, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry, added even if the write throws.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float, separate from LowLimit2.
        /// </summary>
        public System.Single HighLimit2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(989759407);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("HighLimit2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(989759407, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry written in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Distinct constant for writes.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 996612531);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("HighLimit2");
                    // The attempted value is logged before the call.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 996612531, stubInternalExceptions);
                    }
                    finally {
                        // One PropertySet entry per traced write.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float named P1. The read-only P1_Out further down uses different constants
        /// and is accessed separately.
        /// </summary>
        public System.Single P1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1804188453);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    // The literal "P1" must stay in step with the property name for reflection to
                    // find it.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("P1");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(1804188453, stubInternalExceptions);
                        // The result string is set only after a successful read.
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // PropertyGet entry added in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write with a constant distinct from the read's.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger, no trace.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1804189017);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("P1");
                    // For example, P1 = 2f records ToLogString("SET", 2f) before the remote write.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1804189017, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry written on success or failure.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float named I1. The read-only I1_Out uses separate constants.
        /// </summary>
        public System.Single I1 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1804188478);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("I1");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(1804188478, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One entry per traced read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write path with its own constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1804188994);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("I1");
                    // The attempted value is recorded first.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1804188994, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry added in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float named P2, following the same layout as P1 with its own constants.
        /// </summary>
        public System.Single P2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1804385061);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("P2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(1804385061, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry written before returning.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Separate constant for writes.
            set {
                List<Exception> stubInternalExceptions;
                
                // No logger: write directly.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1804385625);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("P2");
                    // The attempted value is formatted before the call.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1804385625, stubInternalExceptions);
                    }
                    finally {
                        // One PropertySet entry per traced write.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-write float named I2, the same layout as I1.
        /// </summary>
        public System.Single I2 {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1804385086);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("I2");
                    stubInternalExceptions = new List<Exception>();
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(1804385086, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // PropertyGet entry added in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
            // Write with its own constant.
            set {
                List<Exception> stubInternalExceptions;
                
                // Untraced write.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    this.setFloatValue(value, 1804385602);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start time for the traced write.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("I2");
                    // The attempted value is logged before sending.
                    string userDataString = this.ToLogString("SET", value);
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        this.setFloatValue(value, 1804385602, stubInternalExceptions);
                    }
                    finally {
                        // PropertySet entry, written even if the write throws.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertySet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only byte fetched with getUByteValue, so its value is always within 0 to 255. With
        /// no setter, assigning Mode does not compile.
        /// </summary>
        public System.Byte Mode {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read through the byte overload.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getUByteValue(535202652);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflected by name like the float properties. The literal must match Mode.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("Mode");
                    // No argument on a read, so the user data stays empty.
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    // Created after the strings here. The order makes no difference.
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Byte returnVar;
                        // Byte read through the base with the exception list.
                        returnVar = this.getUByteValue(535202652, stubInternalExceptions);
                        // Formats the byte result. For example, a remote value of 3 gives
                        // ToLogString("GET", (byte)3).
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One PropertyGet entry per traced read, added before the caller receives
                        // the byte.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only byte, read the same way as Mode but with its own constant.
        /// </summary>
        public System.Byte SubMode {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getUByteValue(661172937);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("SubMode");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Byte returnVar;
                        // Byte read with the exception list.
                        returnVar = this.getUByteValue(661172937, stubInternalExceptions);
                        // Set only on success, so a failed read leaves the result empty.
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry written in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float. It has no setter, and its constant differs from those used by P1.
        /// </summary>
        public System.Single P1_Out {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-112288940);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("P1_Out");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(-112288940, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One PropertyGet entry per traced read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float, read separately from I1 with its own constant.
        /// </summary>
        public System.Single I1_Out {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-112288217);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    // Start of the traced read.
                    DateTime traceStartTime = System.DateTime.Now;
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("I1_Out");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(-112288217, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry added before returning.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float with no setter.
        /// </summary>
        public System.Single PI1_Out {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(1329344598);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflection literal "PI1_Out"; it must match the property name.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("PI1_Out");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(1329344598, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // PropertyGet entry written in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float, read separately from P2.
        /// </summary>
        public System.Single P2_Out {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-101082284);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflection literal for this property.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("P2_Out");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(-101082284, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One entry per traced read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float, read separately from I2.
        /// </summary>
        public System.Single I2_Out {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-101081561);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflection literal for this property.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("I2_Out");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(-101081561, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry written before returning.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float with no setter.
        /// </summary>
        public System.Single PI2_Out {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1453241139);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflection literal "PI2_Out".
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("PI2_Out");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(-1453241139, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // PropertyGet entry added in finally.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float. Its relation to UpperTempLimit is not checked here, and each limit is a
        /// separate remote read.
        /// </summary>
        public System.Single LowerTempLimit {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(-1618776094);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflection literal for this property.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("LowerTempLimit");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Traced read with the exception list.
                        returnVar = this.getFloatValue(-1618776094, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // One entry per traced read.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only float, read on its own with a separate constant.
        /// </summary>
        public System.Single UpperTempLimit {
            get {
                List<Exception> stubInternalExceptions;
                
                // Untraced read.
                if ((this.StubTraceLogger == null)) {
                    // ---- don't log stub accesses ------------
                    return this.getFloatValue(97521009);
                }
                else {
                    // ---- log all stub accesses ------------
                    StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                    DateTime traceStartTime = System.DateTime.Now;
                    // Reflection literal for this property.
                    System.Reflection.MemberInfo calledMethod = this.GetType().GetProperty("UpperTempLimit");
                    string userDataString = String.Empty;
                    string returnValueString = String.Empty;
                    stubInternalExceptions = new List<Exception>();
                    try {
                        // ------ perform the remote method invocation -------------   
                        System.Single returnVar;
                        // Remote read with the exception list.
                        returnVar = this.getFloatValue(97521009, stubInternalExceptions);
                        returnValueString = this.ToLogString("GET", returnVar);
                        return returnVar;
                    }
                    finally {
                        // Entry written before the caller receives the value.
                        this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.PropertyGet, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                    }
                }
            }
        }
        
        /// <summary>
        /// Asks the remote object for a boolean. Unlike the properties, it builds the request
        /// packet itself, sends it, reads the reply packet and decodes the result with readBool.
        /// </summary>
        public System.Boolean isArranged() {
            // Assigned only in the traced branch.
            List<Exception> stubInternalExceptions;
            // Holds the outgoing request first and is then reused for the reply, so after the
            // exchange it no longer refers to the request.
            EIOP_DataPacket requestPacket;
            
            // Without a logger, the request is sent and read with no timing, reflection or
            // exception list.
            if ((this.StubTraceLogger == null)) {
                // ---- don't log stub accesses ------------
                requestPacket = this.prepareDataRequest(1119497755);
                // Holding the lock across both send and receive means no other thread that locks
                // the same CommunicationInterface can send or read in between, so the reply read
                // here belongs to this request.
                lock (a_oORB.CommunicationInterface) {
                    this.sendDataRequest(requestPacket);
                    // Overwrites requestPacket with the reply, and the boolean is decoded from
                    // that reply.
                    requestPacket = this.receiveDataResponse();
                }
                // Decoded after the lock is released. This works because the reply packet is held
                // only in this local variable.
                return requestPacket.readBool();
            }
            else {
                // ---- log all stub accesses ------------
                StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                // Start time of the traced call, after the stack capture.
                DateTime traceStartTime = System.DateTime.Now;
                // Methods reflect themselves with GetCurrentMethod, so no name literal needs
                // updating if the method is renamed.
                System.Reflection.MethodBase calledMethod = System.Reflection.MethodInfo.GetCurrentMethod();
                string userDataString = String.Empty;
                string returnValueString = String.Empty;
                stubInternalExceptions = new List<Exception>();
                try {
                    // ------ perform the remote method invocation -------------   
                    requestPacket = this.prepareDataRequest(1119497755);
                    // Built as "(" then ")", giving "()" for a method with no parameters.
                    // Arguments would go between the two steps.
                    userDataString = (userDataString + "(");
                    userDataString = (userDataString + ")");
                    // Same lock as in the untraced branch, held across send and receive.
                    lock (a_oORB.CommunicationInterface) {
                        // The traced overloads take the exception list so the base can attach what
                        // it reports to this entry.
                        this.sendDataRequest(requestPacket, stubInternalExceptions);
                        // The reply replaces the request in requestPacket, as in the untraced
                        // branch.
                        requestPacket = this.receiveDataResponse(stubInternalExceptions);
                    }
                    // -------- return value ---------------------
                    System.Boolean returnVar;
                    // The result is decoded from the reply outside the lock.
                    returnVar = requestPacket.readBool();
                    // Labelled "returnVar" and set only after readBool succeeds. Any earlier
                    // failure leaves it empty.
                    returnValueString = this.ToLogString("returnVar", returnVar);
                    return returnVar;
                }
                finally {
                    // Tagged Method and written in finally, so each traced call leaves one entry,
                    // including calls that fail while sending, receiving or decoding.
                    this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.Method, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                }
            }
        }
        
        /// <summary>
        /// Sends a request that returns no value. The call returns only after receiveDataResponse
        /// returns, so it completes synchronously from the caller's side.
        /// </summary>
        public void reArrange() {
            List<Exception> stubInternalExceptions;
            // Holds the outgoing request. Unlike in isArranged, the reply is never stored.
            EIOP_DataPacket requestPacket;
            
            // Untraced path, with no timing or exception list.
            if ((this.StubTraceLogger == null)) {
                // ---- don't log stub accesses ------------
                requestPacket = this.prepareDataRequest(251933341);
                // Send and receive share one lock, as in isArranged, so the reply consumed here is
                // paired with this request.
                lock (a_oORB.CommunicationInterface) {
                    this.sendDataRequest(requestPacket);
                    // The reply is read and discarded. Reading it still matters, because the call
                    // does not return until a response has been received.
                    this.receiveDataResponse();
                }
                // Explicit return from the untraced branch. Nothing is logged.
                return;
            }
            else {
                // ---- log all stub accesses ------------
                StackFrame[] stackFrames = (new StackTrace()).GetFrames();
                DateTime traceStartTime = System.DateTime.Now;
                // Reflects this method itself for the trace entry.
                System.Reflection.MethodBase calledMethod = System.Reflection.MethodInfo.GetCurrentMethod();
                string userDataString = String.Empty;
                string returnValueString = String.Empty;
                stubInternalExceptions = new List<Exception>();
                try {
                    // ------ perform the remote method invocation -------------   
                    requestPacket = this.prepareDataRequest(251933341);
                    // Completes the "()" user data string, marking a call with no arguments.
                    userDataString = (userDataString + "(");
                    userDataString = (userDataString + ")");
                    lock (a_oORB.CommunicationInterface) {
                        this.sendDataRequest(requestPacket, stubInternalExceptions);
                        // The reply is consumed and discarded under the lock, with the exception
                        // list attached.
                        this.receiveDataResponse(stubInternalExceptions);
                    }
                    // -------- return value ---------------------
                    returnValueString = "Return: void";
                }
                finally {
                    // Method entry written in finally. "Return: void" appears only when send and
                    // receive both finished, and an empty result string marks a failed call.
                    this.StubTraceLogger.Add(new StubTraceItem(traceStartTime, StubAccessType.Method, a_uiRemoteORBAddress, this.ObjectIdentifier, this.GetType(), calledMethod, userDataString, returnValueString, stackFrames, stubInternalExceptions));
                }
            }
        }
    }
}
