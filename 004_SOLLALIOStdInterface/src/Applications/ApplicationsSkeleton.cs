/*
 * Server-side dispatcher for an applications object. invoke receives a function id with input and
 * output packets, and a switch maps each known id to one property access or method call on the
 * embedded access object given to the constructor. Arguments come from the input packet and
 * results go into the output packet. The outcome reaches the caller on two channels: the returned
 * OrbStatus for packet or dispatch problems, and the out EaoStatus for the result of the call
 * itself. The case ids are the same numbers ApplicationsStub and ApplicationsTraceableStub send,
 * and the base gets the same 156382845u those stubs pass to theirs.
 */
using System;

using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;

namespace SOLLALIO.StdInterface.Applications
{
    public sealed class ApplicationsSkeleton : RemoteSkeleton
    {
        /* instance attributes */

        private IEaoApplications a_oEmbeddedAccessObject;
        
        /* Konstruktoren/Destruktoren */

        public ApplicationsSkeleton(IEaoApplications p_oEmbeddedAccessObject) : base(156382845u)
        {
            // The access object is stored as given and used by every known case in invoke; a null
            // here would surface there as a NullReferenceException, which none of the catch blocks
            // handle.
            a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
        }

        /* RemoteSkeleton interface */

        public override OrbStatus invoke(Int32 p_iFunctionId, EIOP_DataPacket p_oInputBuffer, EIOP_DataPacket p_oOutputBuffer, out EaoStatus p_tFunctionStatus)
        {
            // Stays NO_EXCEPTION unless a packet read or write throws EIOP_DataPacketException or
            // the id is unknown; errors raised as EaoExecException leave it unchanged and go to
            // p_tFunctionStatus instead.
            OrbStatus t_orbStatus = OrbStatus.NO_EXCEPTION;

            switch (p_iFunctionId)
            {

                case -1570759816:    /* Attribut TargetDeviceType.get */ 

                    // Setting an EXECUTING status before the try gives the out parameter a value
                    // on every path, as C# requires. It is also what the caller sees if the packet
                    // write fails, since that catch does not touch p_tFunctionStatus.
                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        // The property is read before anything is written; if the getter throws
                        // EaoExecException, nothing goes into the output buffer and the
                        // exception's code becomes the function status.
                        p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.TargetDeviceType);
                        // SUCCEEDED is reached only after both the property read and the packet
                        // write complete.
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        // The error code carried by the exception is returned unchanged as the
                        // function status, while the ORB status stays NO_EXCEPTION.
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        // A packet failure is reported at ORB level as BAD_PARAM, not as a
                        // function status.
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;
                    
                case -1691765572:    /* Attribut TargetDeviceType.set */

                    p_tFunctionStatus = EaoStatus.EAO_SET_EXECUTING;

                    try
                    {
                        // The value is read from the input packet before the setter runs; if that
                        // read throws EIOP_DataPacketException, the setter is never called and
                        // BAD_PARAM is returned.
                        a_oEmbeddedAccessObject.TargetDeviceType = p_oInputBuffer.readUByte();
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;

                case 576633457:    /* Attribut TargetApplicationName.get */

                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        // Written with writeString16, the counterpart of the readString16 the
                        // stubs use for this attribute.
                        p_oOutputBuffer.writeString16(a_oEmbeddedAccessObject.TargetApplicationName);
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;

                case -1717451811:    /* Attribut TargetApplicationName.set */

                    p_tFunctionStatus = EaoStatus.EAO_SET_EXECUTING;

                    try
                    {
                        a_oEmbeddedAccessObject.TargetApplicationName = p_oInputBuffer.readString16();
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;

                // ProgressBar is read-only here: there is no set case, and the stubs define no
                // setter for it.
                case -1824585177:    /* Attribut ProgressBar.get */ 

                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ProgressBar);
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;


                case 377593120:    /* Operation getNumOfApplications */

                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        byte t_byteNumOfApplications;

                        // The count comes back through an out parameter and is then written to the
                        // output as one byte.
                        a_oEmbeddedAccessObject.getNumOfApplications(out t_byteNumOfApplications);
                        p_oOutputBuffer.writeUByte(t_byteNumOfApplications);
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;

                case -811698340:    /* Operation getDeviceType */

                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        byte t_byteDeviceType;

                        // The app number is read from the input packet while the arguments are
                        // evaluated, before getDeviceType runs, and the result comes back through
                        // the out parameter. Example: a stub call getDeviceType(2) sends one byte
                        // 2, which is read here and passed as the second argument.
                        a_oEmbeddedAccessObject.getDeviceType(out t_byteDeviceType, p_oInputBuffer.readUByte());
                        p_oOutputBuffer.writeUByte(t_byteDeviceType);
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;

                case 1463398664:    /* Operation getApplicationName */

                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        string t_sApplicationName;

                        // Same pattern as getDeviceType: one byte in as the app number, and the
                        // name written out with writeString16.
                        a_oEmbeddedAccessObject.getApplicationName(out t_sApplicationName, p_oInputBuffer.readUByte());
                        p_oOutputBuffer.writeString16(t_sApplicationName);
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;


                case 1658883341:    /* Operation flashTargetApplication */

                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        // No arguments are read and nothing is written to the output, so only the
                        // status tells the caller whether the call succeeded.
                        a_oEmbeddedAccessObject.flashTargetApplication();
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;

                case 720771386:    /* Operation cancelTargetApplication */

                    p_tFunctionStatus = EaoStatus.EAO_GET_EXECUTING;

                    try
                    {
                        a_oEmbeddedAccessObject.cancelTargetApplication();
                        p_tFunctionStatus = EaoStatus.EAO_SUCCEEDED;
                    }
                    catch (EaoExecException x_oEaoException)
                    {
                        p_tFunctionStatus = x_oEaoException.EaoExecutionErrorCode;
                    }
                    catch (EIOP_DataPacketException)
                    {
                        t_orbStatus = OrbStatus.BAD_PARAM;
                    }

                    break;

                default:

                    // Any id not listed above ends here: the ORB status marks the operation as
                    // unknown, the function status is a system exception, and both buffers are
                    // left untouched.
                    t_orbStatus = OrbStatus.UNKNOWN_OPERATION;
                    p_tFunctionStatus = EaoStatus.EAO_CORBA_SYS_EXCEPTION;
                    break;

            }

            // Exceptions other than the two caught types propagate out of invoke instead of
            // reaching this return.
            return t_orbStatus;
        }

    }
}
