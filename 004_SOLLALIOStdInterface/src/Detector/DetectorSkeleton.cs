/*
 * Dispatches remote calls on a detector object. The ORB server side hands invoke a numeric
 * function id together with an input and an output data packet, and the switch maps that id to one
 * property read, one property write or one method call on the wrapped IEaoDetector. Getters read a
 * property and serialize it into the output packet, setters deserialize one value from the input
 * packet and assign it, and the three threshold operations deserialize one float and pass it to a
 * method. Each call reports two results: the returned OrbStatus, which changes only for packet
 * errors and unknown ids, and the out EaoStatus, which carries success or the error code the
 * detector raised. The detector instance is the only state, fixed at construction and shared by
 * every call.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Detector
{
    /// <summary>
    /// Server-side skeleton that turns numbered requests into calls on one detector access object.
    /// It keeps no per-call state of its own, so each invoke stands alone apart from whatever the
    /// detector itself holds between calls.
    /// </summary>
    public sealed class DetectorSkeleton : RemoteSkeleton
    {

        /// <summary>
        /// Target of every dispatched call. It is set only in the constructor and never replaced,
        /// so all invocations through one skeleton act on the same detector. It is not checked for
        /// null; with a null object, any recognized id would throw NullReferenceException at the
        /// member access, which no catch block below handles, so it would leave invoke.
        /// </summary>
        private IEaoDetector a_oEmbeddedAccessObject;

        /// <summary>
        /// Stores the given detector and passes the fixed value 0x5AD6BFF8 unchanged to the
        /// RemoteSkeleton base constructor. Nothing else in this class reads that value.
        /// </summary>
        public DetectorSkeleton(IEaoDetector p_oEmbeddedAccessObject) : base(0x5AD6BFF8u)
        {
            a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
        }

        /// <summary>
        /// Handles one request. p_iFunctionId selects the member: getters write to p_oOutputBuffer
        /// and never read p_oInputBuffer, while setters and operations read from p_oInputBuffer and
        /// write nothing to p_oOutputBuffer. The out status is assigned on every path that returns,
        /// as C# requires. Any exception other than EaoExecException and EIOP_DataPacketException
        /// propagates to the caller unhandled.
        /// </summary>
        public override OrbStatus invoke(int p_iFunctionId,
            EIOP_DataPacket p_oInputBuffer,
            EIOP_DataPacket p_oOutputBuffer,
            out EaoStatus p_tFunctionStatus)
        {
            // Starts at the enum's zero value and is returned unchanged when the call succeeds or
            // when the detector raises EaoExecException. Only a packet exception or an unknown id
            // overwrites it, so the caller can tell packet-level failures apart from
            // detector-level ones.
            OrbStatus tOrbStatus = 0;

            // Ids are matched as exact 32-bit signed values, so negative case labels are as valid
            // as positive ones. Every case follows the same pattern: preset a failure status, try
            // the access, then map the two exception types to statuses.
            switch(p_iFunctionId)
            {
                // get attribut descriptor
                case 342874579: 
		            // Preset failure status. The caller sees it if writing to the output packet
		            // throws EIOP_DataPacketException, because that catch block sets only the ORB
		            // status. Assigning it before the try also meets C#'s rule that the out
		            // parameter is definitely assigned on every return path.
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The Descriptor property is evaluated before writeString32 runs, so
                            // if its getter throws EaoExecException, this call writes nothing to
                            // the output packet.
                            p_oOutputBuffer.writeString32(a_oEmbeddedAccessObject.Descriptor);
                            // Reached only after both the property read and the packet write have
                            // completed, so success is never reported when either step threw.
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        // A detector-side failure. Its error code becomes the function status,
                        // while the ORB status stays at its initial value, which shows the caller
                        // that the id was recognized and no packet error occurred.
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        // A packet failure. The ORB status reports it, and the function status
                        // keeps the preset SOLLALIO_EAO_EXECUTION_ERROR.
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut code
                case 535202646: 
		            // Same preset as the descriptor getter, but here the value travels as a single
		            // unsigned byte rather than a string.
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // Example: if the detector's Code is 7, one unsigned byte with value 7
                            // is written to the output packet, and invoke returns the zero ORB
                            // status with SOLLALIO_EAO_SUCCESS.
                            p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.Code);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // set attribut code
                case 535203178: 
		            // Setters preset SOLLALIO_EAO_FUNCTION_NOT_ALLOWED instead of
		            // SOLLALIO_EAO_EXECUTION_ERROR. A packet failure while reading the new value
		            // is therefore reported with that status alongside
		            // SOLLALIO_ORB_STATUS_BUFFER_ERROR.
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_FUNCTION_NOT_ALLOWED;

		            try
        		    {
                            // The byte is read before the setter runs, so if readUByte throws, the
                            // detector's Code is never assigned. Only one byte is consumed, and
                            // this case ignores any further bytes in the input packet.
                            a_oEmbeddedAccessObject.Code = p_oInputBuffer.readUByte();
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        // Lets the detector refuse a value. The setter's EaoExecException code
                        // replaces the preset status, and the ORB status stays at zero.
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        // Example: if the input packet holds no byte and readUByte signals that
                        // with EIOP_DataPacketException, the caller gets
                        // SOLLALIO_ORB_STATUS_BUFFER_ERROR together with
                        // SOLLALIO_EAO_FUNCTION_NOT_ALLOWED.
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageState
                case -677863897: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // BiasVoltageState uses the same one-byte encoding as Code and has a
                            // matching setter case below.
                            p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.BiasVoltageState);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // set attribut biasVoltageState
                case -675828293: 
		            // Writable counterpart of the case above. It uses the same byte width for read
		            // and write, so a value fetched by the getter can be sent back unchanged.
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_FUNCTION_NOT_ALLOWED;

		            try
        		    {
                            // As with Code, the detector is only touched after the byte has been
                            // read successfully, so a short input packet leaves BiasVoltageState
                            // as it was.
                            a_oEmbeddedAccessObject.BiasVoltageState = p_oInputBuffer.readUByte();
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageStateDef
                case 496909989: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // BiasVoltageStateDef also travels as one unsigned byte and is the
                            // last attribute here with a byte-sized setter.
                            p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.BiasVoltageStateDef);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // set attribut biasVoltageStateDef
                case 563953969: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_FUNCTION_NOT_ALLOWED;

		            try
        		    {
                            // Reads one unsigned byte. The property must accept what readUByte
                            // returns, so changing the property's type would also require changing
                            // this read and the matching writeUByte in the getter case.
                            a_oEmbeddedAccessObject.BiasVoltageStateDef = p_oInputBuffer.readUByte();
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageDefault
                case 352678188: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // From this case on, every attribute value is a float.
                            // BiasVoltageDefault is the first of these with a setter.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageDefault);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // set attribut biasVoltageDefault
                case 416313176: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_FUNCTION_NOT_ALLOWED;

		            try
        		    {
                            // Reads one float from the input packet and assigns it. No range check
                            // happens in this skeleton, so any limits are left to the detector's
                            // setter, which can reject a value by throwing EaoExecException.
                            a_oEmbeddedAccessObject.BiasVoltageDefault = p_oInputBuffer.readFloat();
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageDefaultRef
                case 468496138: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // No case in this switch assigns BiasVoltageDefaultRef, so remote
                            // callers can only read it through this skeleton.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageDefaultRef);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageDefaultTemp
                case 1280308063: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // BiasVoltageDefaultTemp is likewise read-only here; this getter is
                            // the only case that touches it.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageDefaultTemp);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageManualRef
                case 1221570811: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // BiasVoltageManualRef has no setter case either, so it is only ever
                            // written out as a float.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageManualRef);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageManualTemp
                case 888703359: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The same holds for BiasVoltageManualTemp: it is read-only through
                            // this skeleton.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageManualTemp);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageManual
                case -462975548: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // BiasVoltageManual is readable here and writable through the next
                            // case, both as a float, so values round-trip with the same width.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageManual);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // set attribut biasVoltageManual
                case -391476488: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_FUNCTION_NOT_ALLOWED;

		            try
        		    {
                            // Example: an input packet holding the float 12.5 leads to
                            // BiasVoltageManual = 12.5 and SOLLALIO_EAO_SUCCESS. If the setter
                            // throws EaoExecException instead, its code is returned and the ORB
                            // status stays zero.
                            a_oEmbeddedAccessObject.BiasVoltageManual = p_oInputBuffer.readFloat();
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltage
                case -467100794: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // From this case onward, every attribute is read-only through this
                            // skeleton. The only writes left are the three threshold operations.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltage);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageAvg
                case 1243584359: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageAvg);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageFb1
                case -1098344581: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The getter cases differ only in the property read. The catch blocks
                            // map statuses identically, so a new float attribute needs just a new
                            // unique id, the property and a writeFloat call.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageFb1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasVoltageFb2
                case -1098541189: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasVoltageFb2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasCurrent
                case 1760985400: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The bias-current group mirrors the bias-voltage readings: a current
                            // value, an average and two feedback values, each written as one
                            // float.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasCurrent);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasCurrentAvg
                case 1514352225: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasCurrentAvg);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasCurrentFb1
                case -1585435059: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasCurrentFb1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut biasCurrentFb2
                case -1585500595: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.BiasCurrentFb2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut rawMeasCps1
                case 1632645962: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The measurement, control and cosmic groups each list raw values
                            // first, then filtered values, then two threshold readings, then one
                            // operation that sets the threshold.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.RawMeasCps1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut rawMeasCps2
                case 1229361435: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.RawMeasCps2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut filteredMeasCps
                case -232193420: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // A single filtered value for the measurement group. The cosmic group
                            // below exposes two filtered values instead.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.FilteredMeasCps);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut thresholdMeasFb1
                case 380251293: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The threshold readings are only read back here. The thresholds are
                            // changed through the setThreshold operations, not through attribute
                            // setters.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ThresholdMeasFb1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut thresholdMeasFb2
                case -1576063843: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ThresholdMeasFb2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // operation setThresholdMeas
                case 633328620: 
		            // Operations preset SOLLALIO_EAO_EXECUTION_ERROR like getters, not
		            // SOLLALIO_EAO_FUNCTION_NOT_ALLOWED like setters. A packet failure while
		            // reading the argument therefore reports SOLLALIO_EAO_EXECUTION_ERROR.
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The float argument is read first and then passed to
                            // setThresholdMeas. Nothing is written to the output packet, so the
                            // caller gets only the two statuses back, and a failed read means the
                            // method is never called.
                            a_oEmbeddedAccessObject.setThresholdMeas(p_oInputBuffer.readFloat());
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut rawCtrlCps1
                case 1995641302: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The control group repeats the measurement group's layout with its
                            // own properties and ids.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.RawCtrlCps1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut rawCtrlCps2
                case 429557361: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.RawCtrlCps2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut filteredCtrlCps
                case -1919908847: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // Filtered control value, written as one float like the raw values
                            // above it.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.FilteredCtrlCps);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut thresholdCtrlFb1
                case 1464132217: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ThresholdCtrlFb1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut thresholdCtrlFb2
                case -874519943: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ThresholdCtrlFb2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // operation setThresholdCtrl
                case 2014292235: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // Same shape as setThresholdMeas: one float in, no output, and the
                            // status comes from the method or from EaoExecException.
                            a_oEmbeddedAccessObject.setThresholdCtrl(p_oInputBuffer.readFloat());
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut rawCosmicCps1
                case 2108659288: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // Every case label must be unique, because C# rejects duplicate case
                            // constants. A new id that collides with an existing one is therefore
                            // caught at compile time rather than shadowing a member.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.RawCosmicCps1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut rawCosmicCps2
                case 2108659291: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.RawCosmicCps2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut filteredCosmicCps1
                case -1294076186: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // Unlike the measurement and control groups, the cosmic group exposes
                            // two filtered values, each with its own id.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.FilteredCosmicCps1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut filteredCosmicCps2
                case -1294010650: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.FilteredCosmicCps2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut thresholdCosmicFb1
                case -1861310099: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The first of two cosmic threshold readings, each read-only and
                            // written as one float.
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ThresholdCosmicFb1);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // get attribut thresholdCosmicFb2
                case -1861375635: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ThresholdCosmicFb2);
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // operation setThresholdCosmic
                case -1109014035: 
		            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_EXECUTION_ERROR;

		            try
        		    {
                            // The last operation. After it, only unrecognized ids remain, and they
                            // reach the default case.
                            a_oEmbeddedAccessObject.setThresholdCosmic(p_oInputBuffer.readFloat());
                            p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_SUCCESS;
        		    }
                    catch(EaoExecException aoEx)
                    {
                        p_tFunctionStatus = aoEx.EaoExecutionErrorCode;
                    }
        		    catch(EIOP_DataPacketException)
        		    {
                        // As in every case, the ORB status is set here, and the function status
                        // keeps its preset value.
                        tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_BUFFER_ERROR;
        		    }
                    break;

                // Reached for any id not listed above, including ids of members that this skeleton
                // does not expose.
                default:
                    // Example: id 1 matches no case, so invoke returns
                    // SOLLALIO_ORB_STATUS_NO_SUCH_FUNCTION and touches neither packet nor the
                    // detector.
                    tOrbStatus = OrbStatus.SOLLALIO_ORB_STATUS_NO_SUCH_FUNCTION;
                    // The out parameter still has to be assigned here. SOLLALIO_EAO_ERROR is used
                    // instead of the per-case presets.
                    p_tFunctionStatus = EaoStatus.SOLLALIO_EAO_ERROR;
                    break;
            }
            // Single exit for all cases. The ORB status is the zero value unless a packet
            // exception or the default case set it.
            return tOrbStatus;
        }
    }
}
