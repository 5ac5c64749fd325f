/*
 * Serializable record, held in read-only fields, of one stub access. It stores the start time, the
 * kind of access, the remote ORB address, the object and member, the parameter and return text,
 * the stack frames and any exceptions. The duration is fixed when the item is built, as the
 * current time minus the given timestamp. ToString flattens everything into one tab-separated
 * line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
    [Serializable]
    public class StubTraceItem
    {
        public StubTraceItem(DateTime timeStamp, StubAccessType stubAccessType, UInt32 remoteOrbAddress, string objectIdentifier, Type remoteStubTypeType, MemberInfo memberInfo, string parameterString, string returnString, StackFrame[] stackFrames, List<Exception> exceptions)
        {
            _timeStamp = timeStamp;
            _stubAccessType = stubAccessType;
            // Measured against the local DateTime.Now, so timeStamp should be local time too; a
            // timestamp taken 250 ms before construction gives a TransactionTimeSpanMs near 250.
            _transactionTimeSpan = DateTime.Now.Subtract(timeStamp);
            _remoteOrbAddress = remoteOrbAddress;
            _objectIdentifier = objectIdentifier;
            _remoteStubType = remoteStubTypeType;
            _mMemberInfo = memberInfo;
            _parameterString = parameterString;
            _returnString = returnString;
            _stackFrames = stackFrames;
            // A null list is replaced by an empty one, so Exceptions is never null. A list that is
            // passed in is kept by reference, not copied.
            if (exceptions == null)
            {
                _exceptions = new List<Exception>();
            }
            else
            {
                _exceptions = exceptions;
            }
        }

        readonly DateTime _timeStamp;

        public DateTime TimeStamp
        {
            get { return _timeStamp; }
        }

        readonly StubAccessType _stubAccessType;

        public StubAccessType StubAccessType
        {
            get { return _stubAccessType; }
        }

        readonly TimeSpan _transactionTimeSpan;

        public double TransactionTimeSpanMs
        {
            get { return _transactionTimeSpan.TotalMilliseconds; }
        }

        readonly UInt32 _remoteOrbAddress;

        public UInt32 RemoteOrbAddress
        {
            get { return _remoteOrbAddress; }
        }

        readonly string _objectIdentifier;

        public string ObjectIdentifier
        {
            get { return _objectIdentifier; }
        }

        readonly Type _remoteStubType;

        public Type RemoteStubType
        {
            get { return _remoteStubType; }
        }

        readonly MemberInfo _mMemberInfo;

        public MemberInfo MemberInfo
        {
            get { return _mMemberInfo; }
        }

        readonly string _parameterString;

        public string ParameterString
        {
            get { return _parameterString; }
        }

        readonly string _returnString;

        public string ReturnString
        {
            get { return _returnString; }
        }

        readonly StackFrame[] _stackFrames;

        public StackFrame[] StackFrames
        {
            get { return _stackFrames; }
        }

        readonly List<Exception> _exceptions;

        public List<Exception> Exceptions
        {
            // Returns the stored list itself, so callers can still add to it after construction.
            get { return _exceptions; }
        }

        public override string ToString()
        {
            string s = string.Empty;
            // StackFrames, RemoteStubType and MemberInfo are used without null checks, so ToString
            // throws NullReferenceException if any of them is null.
            foreach ( StackFrame stackFrame in StackFrames )
            {
                s = s + "\t" + stackFrame;
            }
            // The frames are tab-separated inside braces. The timestamp is written as raw Ticks,
            // and each exception contributes only its Message.
            s = "{" + s + "\t}";

            string e = string.Empty;
            if ( Exceptions != null )
            {
                foreach ( Exception exception in Exceptions )
                {
                    e = e + "\t" + exception.Message;
                }
            }
            return string.Format("{0}\tRemoteOrbAddress:{1}\tObjectIdentifier:{2}\tRemoteStubType:{3}\tMemberInfo:{4}\tParameterString:{5}\tReturnString:{6}\tTransactionTimeSpan ms:{7}\tStackFrames:{8}\tExceptions:{9}",
                                 TimeStamp.Ticks, RemoteOrbAddress, ObjectIdentifier, RemoteStubType.Name, MemberInfo.Name, ParameterString, ReturnString, TransactionTimeSpanMs, s, e);
        }
    }
}
