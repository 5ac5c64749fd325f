/*
 * Exposes a remote detector object as local C# properties and methods, forwarding every access
 * through the embedded ORB connection held by the base RemoteStub. Each property getter or setter
 * hands a fixed integer id to a typed base helper for unsigned bytes, floats or 32-bit strings,
 * and setters also pass the value. The class has no fields of its own, so all state lives in the
 * base class and on the device. The three threshold methods build a request packet, append one
 * float, then send it and read the reply while holding a lock on the ORB's communication
 * interface.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Detector
{
  /// <summary>
  /// SOLLALIO Object DetectorStub.
  /// Class definition for object DetectorStub (StdInterface for Detector)
  /// </summary>
  public sealed class DetectorStub : RemoteStub
  {
    /// <summary>
    /// Constructor initializes stub and remote reference.
    /// </summary>
    /// <param name="p_oORB">EmbeddedORB instance holding the connection to the device.</param>
    /// <param name="p_uiRemoteORBAddress">ORB-Adress of the device on EIOP</param>
    /// <param name="p_btRemoteObjectId">Object id of remote object.</param>
    public DetectorStub(EmbeddedORBClient p_oORB, uint p_uiRemoteORBAddress, byte p_btRemoteObjectId) 
      : base(p_oORB, p_uiRemoteORBAddress, p_btRemoteObjectId, 1524023288u)
    {
    }
    /// <summary>
    /// Reading and writing use different ids (535202646 for get, 535203178 for set), as do the
    /// other settable properties, so each id in a pair is kept and changed on its own.
    /// </summary>
    public byte Code
    {
      get
      {
        return getUByteValue(535202646);
      }
      set
      {
        setUByteValue(value, 535203178);
      }
    }
    /// <summary>
    /// Read-only: there is no setter, so the string can only be fetched through the base 32-bit
    /// string helper.
    /// </summary>
    public String Descriptor
    {
      get
      {
        return getString32Value(342874579);
      }
    }
    public byte BiasVoltageState
    {
      get
      {
        return getUByteValue(-677863897);
      }
      set
      {
        setUByteValue(value, -675828293);
      }
    }
    public byte BiasVoltageStateDef
    {
      get
      {
        return getUByteValue(496909989);
      }
      set
      {
        setUByteValue(value, 563953969);
      }
    }
    /// <summary>
    /// Settable floats go through setFloatValue with the value first and the id second, the same
    /// argument order that setUByteValue uses for the byte properties.
    /// </summary>
    public float BiasVoltageDefault
    {
      get
      {
        return getFloatValue(352678188);
      }
      set
      {
        setFloatValue(value, 416313176);
      }
    }
    /// <summary>
    /// The Ref and Temp variants have getters only, so this stub offers no way to write them.
    /// </summary>
    public float BiasVoltageDefaultRef
    {
      get
      {
        return getFloatValue(468496138);
      }
    }
    public float BiasVoltageDefaultTemp
    {
      get
      {
        return getFloatValue(1280308063);
      }
    }
    public float BiasVoltageManual
    {
      get
      {
        return getFloatValue(-462975548);
      }
      set
      {
        setFloatValue(value, -391476488);
      }
    }
    public float BiasVoltageManualRef
    {
      get
      {
        return getFloatValue(1221570811);
      }
    }
    public float BiasVoltageManualTemp
    {
      get
      {
        return getFloatValue(888703359);
      }
    }
    public float BiasVoltage
    {
      get
      {
        return getFloatValue(-467100794);
      }
    }
    public float BiasVoltageAvg
    {
      get
      {
        return getFloatValue(1243584359);
      }
    }
    /// <summary>
    /// The Fb1 and Fb2 pairs call the same float getter with different ids, and nothing in this
    /// class combines the two into one reading.
    /// </summary>
    public float BiasVoltageFb1
    {
      get
      {
        return getFloatValue(-1098344581);
      }
    }
    public float BiasVoltageFb2
    {
      get
      {
        return getFloatValue(-1098541189);
      }
    }
    public float BiasCurrent
    {
      get
      {
        return getFloatValue(1760985400);
      }
    }
    public float BiasCurrentAvg
    {
      get
      {
        return getFloatValue(1514352225);
      }
    }
    public float BiasCurrentFb1
    {
      get
      {
        return getFloatValue(-1585435059);
      }
    }
    public float BiasCurrentFb2
    {
      get
      {
        return getFloatValue(-1585500595);
      }
    }
    public float RawMeasCps1
    {
      get
      {
        return getFloatValue(1632645962);
      }
    }
    public float RawMeasCps2
    {
      get
      {
        return getFloatValue(1229361435);
      }
    }
    public float FilteredMeasCps
    {
      get
      {
        return getFloatValue(-232193420);
      }
    }
    public float ThresholdMeasFb1
    {
      get
      {
        return getFloatValue(380251293);
      }
    }
    public float ThresholdMeasFb2
    {
      get
      {
        return getFloatValue(-1576063843);
      }
    }
    public float RawCtrlCps1
    {
      get
      {
        return getFloatValue(1995641302);
      }
    }
    public float RawCtrlCps2
    {
      get
      {
        return getFloatValue(429557361);
      }
    }
    public float FilteredCtrlCps
    {
      get
      {
        return getFloatValue(-1919908847);
      }
    }
    public float ThresholdCtrlFb1
    {
      get
      {
        return getFloatValue(1464132217);
      }
    }
    public float ThresholdCtrlFb2
    {
      get
      {
        return getFloatValue(-874519943);
      }
    }
    /// <summary>
    /// The remaining properties are read-only float values, each fetched by its own fixed id.
    /// </summary>
    public float RawCosmicCps1
    {
      get
      {
        return getFloatValue(2108659288);
      }
    }
    public float RawCosmicCps2
    {
      get
      {
        return getFloatValue(2108659291);
      }
    }
    public float FilteredCosmicCps1
    {
      get
      {
        return getFloatValue(-1294076186);
      }
    }
    public float FilteredCosmicCps2
    {
      get
      {
        return getFloatValue(-1294010650);
      }
    }
    public float ThresholdCosmicFb1
    {
      get
      {
        return getFloatValue(-1861310099);
      }
    }
    public float ThresholdCosmicFb2
    {
      get
      {
        return getFloatValue(-1861375635);
      }
    }

    /// <summary>
    /// MethodDefinition SetThresholdMeas.
    /// </summary>
    public void setThresholdMeas(float p_fVoltage)
    {
      // The request is built from the method id and its float argument before the lock is taken,
      // so only the send and receive happen while the lock is held.
      EIOP_DataPacket oRequest = prepareDataRequest(633328620);
      oRequest.writeFloat(p_fVoltage);

      // Locking the shared communication interface keeps this send and its reply together, so
      // other code locking the same object cannot put a packet between them.
      lock (a_oORB.CommunicationInterface)
      {
        sendDataRequest(oRequest);
        oRequest = receiveDataResponse();
      }
    }
    /// <summary>
    /// MethodDefinition SetThresholdCtrl.
    /// </summary>
    public void setThresholdCtrl(float p_fVoltage)
    {
      // Same sequence as setThresholdMeas with its own method id, and the float argument is the
      // only payload.
      EIOP_DataPacket oRequest = prepareDataRequest(2014292235);
      oRequest.writeFloat(p_fVoltage);

      lock (a_oORB.CommunicationInterface)
      {
        sendDataRequest(oRequest);
        oRequest = receiveDataResponse();
      }
    }
    /// <summary>
    /// MethodDefinition SetThresholdCosmic.
    /// </summary>
    public void setThresholdCosmic(float p_fVoltage)
    {
      // Same sequence again for the cosmic threshold, so any change to the request pattern has to
      // be made in all three methods.
      EIOP_DataPacket oRequest = prepareDataRequest(-1109014035);
      oRequest.writeFloat(p_fVoltage);

      lock (a_oORB.CommunicationInterface)
      {
        sendDataRequest(oRequest);
        oRequest = receiveDataResponse();
      }
    }
  }
}
