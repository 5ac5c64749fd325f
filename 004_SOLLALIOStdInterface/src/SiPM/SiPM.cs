/*
 * Carries calls to a SiPM table object across the embedded ORB. SiPMSkeleton is the server side:
 * it decodes a function id and its arguments from an input packet, calls the local IEaoSiPM object
 * and writes the results to an output packet. SiPMStub is the client side: it writes the same ids
 * and arguments into a request, sends it and reads the results from the response. The two sides
 * share no state, but they must agree exactly on each function id, on the number passed to both
 * base constructors, and on the order and type of every packet field. EntrySiPM is the two-float
 * record that crosses the wire.
 */
namespace SOLLALIO.StdInterface.SiPM
{
public sealed class SiPMSkeleton : Selrelix.SOLLALIO.EmbeddedORB.ServerSide.RemoteSkeleton
{
    /// <summary>
    /// Receives every decoded call; it is set once by the constructor and never replaced.
    /// </summary>
    private IEaoSiPM a_oEmbeddedAccessObject;

    /// <summary>
    /// SiPMStub passes the same number to its base, so keep the two values equal.
    /// </summary>
    public SiPMSkeleton(IEaoSiPM p_oEmbeddedAccessObject) : base(874356071U)
    {
        a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
    }

    /// <summary>
    /// Dispatches one call by p_iFunctionId and reports two separate statuses: the returned ORB
    /// status covers packet handling, while p_tFunctionStatus carries the outcome of the call
    /// itself. An EaoExecException changes only the function status and leaves the ORB status OK.
    /// An EIOP_DataPacketException changes only the ORB status, to CORRUPT_DATA_PACKET, and leaves
    /// the function status at the value set before the try. Any other exception type is not caught
    /// here and leaves the method.
    /// </summary>
    public override Selrelix.SOLLALIO.EmbeddedORB.OrbStatus invoke(int p_iFunctionId, Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket p_oInputBuffer, Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket p_oOutputBuffer, out Selrelix.SOLLALIO.EmbeddedORB.EaoStatus p_tFunctionStatus)
    {
        Selrelix.SOLLALIO.EmbeddedORB.OrbStatus l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.OK;

        switch (p_iFunctionId)
        {
            case 436738958: // getNumberOfEntries__7EEA_SiPM
                // Assigned before the try because C# requires an out parameter to be set on every
                // path, and the packet-exception catch does not assign it.
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    byte l_uivar_;
                    a_oEmbeddedAccessObject.getNumberOfEntries(out l_uivar_);
                    // Exactly one byte is written, and the stub's getNumberOfEntries reads exactly
                    // one byte back.
                    p_oOutputBuffer.writeUByte(l_uivar_);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 723870629: // resetTableEntries__7EEA_SiPM
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    a_oEmbeddedAccessObject.resetTableEntries();
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 803214100: // getTableEntry__7EEA_SiPMUc
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    EntrySiPM l_svar_;
                    // The entry number is read from the input packet while the arguments are
                    // evaluated, so a short packet throws before getTableEntry runs.
                    a_oEmbeddedAccessObject.getTableEntry(out l_svar_, p_oInputBuffer.readUByte());
                    // Voltage is written before Temperature, which is the order
                    // SiPMStub.getTableEntry reads them in.
                    p_oOutputBuffer.writeFloat(l_svar_.Voltage);
                    p_oOutputBuffer.writeFloat(l_svar_.Temperature);

                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 803867712: // setTableEntry__7EEA_SiPM7EntrySiPMUc
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    // C# evaluates arguments left to right, so the first float read becomes
                    // Voltage and the second becomes Temperature, matching the stub's write order.
                    // The entry number is then read as the third field.
                    EntrySiPM entry = new EntrySiPM(p_oInputBuffer.readFloat(), p_oInputBuffer.readFloat());
                    a_oEmbeddedAccessObject.setTableEntry(entry, p_oInputBuffer.readUByte());
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 662117416: // validateTable__7EEA_SiPM
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    bool l_zvar_;
                    a_oEmbeddedAccessObject.validateTable(out l_zvar_);
                    p_oOutputBuffer.writeBool(l_zvar_);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            case 1731853586: // getVoltage__7EEA_SiPMf
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SUCCESS;

                try
                {
                    float l_fvar_;
                    // The single float argument is the temperature sent by SiPMStub.getVoltage,
                    // and the single float result is written back as the response.
                    a_oEmbeddedAccessObject.getVoltage(out l_fvar_, p_oInputBuffer.readFloat());
                    p_oOutputBuffer.writeFloat(l_fvar_);
                    p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_NO_ERROR;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EaoExecException l_oEaoExecException_)
                {
                    p_tFunctionStatus = l_oEaoExecException_.EaoExecutionErrorCode;
                }
                catch (Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacketException)
                {
                    l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.CORRUPT_DATA_PACKET;
                }

                break;
            default:
                // An id not listed above is reported as an invalid index at ORB level and as a
                // skeleton error at function level.
                l_tOrbStatus_ = Selrelix.SOLLALIO.EmbeddedORB.OrbStatus.INVALID_FUNCTION_INDEX;
                p_tFunctionStatus = Selrelix.SOLLALIO.EmbeddedORB.EaoStatus.E_SKELETON_ERROR;
                break;
        }
        return l_tOrbStatus_;
    }
}

/// <summary>
/// Value record for one table entry; in this code it is always sent as Voltage then Temperature,
/// each as a float.
/// </summary>
public struct EntrySiPM
{
    public float Voltage;
    public float Temperature;
    public EntrySiPM(float p_fVoltage, float p_fTemperature)
    {
        Voltage = p_fVoltage;
        Temperature = p_fTemperature;
    }
}

public sealed class SiPMStub : Selrelix.SOLLALIO.EmbeddedORB.RemoteStub
{
    /// <summary>
    /// Keeps the ORB client, the remote ORB address and the remote object id. The final number must
    /// equal the one SiPMSkeleton passes to its base.
    /// </summary>
    public SiPMStub(Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 874356071U)
    {
    }

    public byte getNumberOfEntries()
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(436738958);
        // Locking the shared communication interface keeps this request paired with its own
        // response when several stubs or threads use the same ORB. The result is read after the
        // lock is released, from the local response packet.
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
        return l_oDataPacketRequest_.readUByte();
    }

    public void resetTableEntries()
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(723870629);
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
    }

    public EntrySiPM getTableEntry(byte p_btEntryNumber)
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(803214100);
        // The entry number is the only argument, and the skeleton reads one byte for it.
        l_oDataPacketRequest_.writeUByte(p_btEntryNumber);
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
        // Both fields are assigned before return, which C# requires of a struct local created
        // without a constructor.
        EntrySiPM l_svar_;
        l_svar_.Voltage = l_oDataPacketRequest_.readFloat();
        l_svar_.Temperature = l_oDataPacketRequest_.readFloat();
        return l_svar_;
    }

    public void setTableEntry(EntrySiPM p_stEntry, byte p_btEntryNumber)
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(803867712);
        l_oDataPacketRequest_.writeFloat(p_stEntry.Voltage);
        l_oDataPacketRequest_.writeFloat(p_stEntry.Temperature);
        // Written after the two floats, because the skeleton reads two floats and then one byte.
        l_oDataPacketRequest_.writeUByte(p_btEntryNumber);
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
    }

    public bool validateTable()
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(662117416);
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
        return l_oDataPacketRequest_.readBool();
    }

    public float getVoltage(float p_fTemperature)
    {
        Selrelix.SOLLALIO.EmbeddedORB.EIOP.EIOP_DataPacket l_oDataPacketRequest_ = prepareDataRequest(1731853586);
        // The temperature goes out as the only float argument, and the result is the single float
        // the skeleton writes back.
        l_oDataPacketRequest_.writeFloat(p_fTemperature);
        lock (a_oORB.CommunicationInterface)
        {
            sendDataRequest(l_oDataPacketRequest_);
            l_oDataPacketRequest_ = receiveDataResponse();
        }
        return l_oDataPacketRequest_.readFloat();
    }
}
}
