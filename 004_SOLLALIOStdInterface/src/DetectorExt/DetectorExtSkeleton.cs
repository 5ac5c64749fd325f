/*
 * Serves one remote object on the embedded ORB's server side: a caller sends a numeric function id
 * with an input packet, and invoke routes it to a property or method of the IEaoDetectorExt
 * instance given to the constructor. Getter cases read a value from that object and marshal it
 * into the output packet. Setter cases unmarshal one float from the input packet and assign it.
 * The isArranged and reArrange cases call methods directly. Each call yields two results: the
 * returned OrbStatus reports packet trouble or an unknown id, while the out EaoStatus carries the
 * outcome of the operation itself. The skeleton holds no state besides the wrapped object, so each
 * invoke call stands on its own.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.ServerSide;
using EIOP = Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.DetectorExt
{
  /// <summary>
  /// Adapts one IEaoDetectorExt to the RemoteSkeleton invoke contract. The class is sealed, so a
  /// new operation is added as another case in the switch below rather than through a subclass.
  /// </summary>
  public sealed class DetectorExtSkeleton : RemoteSkeleton
  {
  	/// <summary>
  	/// The object every known function id delegates to. It is set once in the constructor and
  	/// dereferenced by every case except default, so it must refer to an object before any call
  	/// reaches invoke.
  	/// </summary>
  	private IEaoDetectorExt a_oEmbeddedAccessObject;
	/// <summary>
	/// Passes the fixed 0x14839085u value to the RemoteSkeleton base and keeps the given access
	/// object. The value is not interpreted anywhere in this class.
	/// </summary>
	public DetectorExtSkeleton(IEaoDetectorExt p_oEmbeddedAccessObject) 
		: base(0x14839085u)
	{
		// Only the reference is stored, so the skeleton and whoever created it work on the same
		// object, and changes made through one are seen by the other.
		a_oEmbeddedAccessObject = p_oEmbeddedAccessObject;
	}
	 
    /// <summary>
    /// Dispatches one remote call by function id. The returned OrbStatus keeps its initial value
    /// unless an EIOP_DataPacketException gives MARSHAL or the id is unknown and gives
    /// BAD_OPERATION. The out status is NO_EXCEPTION on success, the access object's own code when
    /// it throws EaoExecException, or the value preset by the case. Exceptions of any other type
    /// are not caught and leave invoke.
    /// </summary>
    public override OrbStatus invoke(int p_iFunctionId,
                                     EIOP.EIOP_DataPacket p_oInputBuffer,
                                     EIOP.EIOP_DataPacket p_oOutputBuffer,
                                     out EaoStatus p_tFunctionStatus)
    {
      // Starts as a default-constructed OrbStatus, and that is what a successful call returns.
      // Only the MARSHAL catch blocks and the default branch overwrite it.
      OrbStatus status1 = new OrbStatus() ;
      // Ids are matched exactly against fixed values, and each case's trailing comment names the
      // operation it serves. Every label must stay unique, because C# rejects duplicate case
      // labels.
      switch(p_iFunctionId)
      {
        case 535202652: // getMode()
          // Preset before the try so the out parameter is definitely assigned even on the
          // marshalling catch path, which leaves it alone. A caller that gets MARSHAL from this
          // case therefore also gets PARAMETER_ERROR.
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            // Mode is written as an unsigned byte rather than a float like most getters, so the
            // client must read a single byte for this id.
            p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.Mode);
            // Reached only if the property read and the packet write both succeed. Any throw skips
            // this line, leaving either the preset value or the code taken from the caught
            // exception.
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          // C# forbids fall-through between cases, so every case, including any new one, has to
          // end in break or return.
          break;

        // ModeSwitch1 shares a prefix with Mode but goes out as a float, not a byte. The client
        // must match each id to its own wire type.
        case -1126558748: // getModeSwitch1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            // In the getter pattern the property is evaluated before writeFloat runs. If the
            // property throws EaoExecException, nothing is written to the output packet for this
            // call.
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ModeSwitch1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1129134832: // setModeSwitch1(...)
          // Setters preset INPUT_VALUE_ERROR instead of PARAMETER_ERROR. A short or malformed
          // input packet is therefore reported as a bad input value together with
          // OrbStatus.MARSHAL.
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            // readFloat runs before the assignment. If the packet holds no readable float, the
            // property setter is never called and the access object stays unchanged. The setter
            // can still reject a value it did read by throwing EaoExecException, whose code then
            // becomes the out status.
            a_oEmbeddedAccessObject.ModeSwitch1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // SubMode, like Mode, is written as a single unsigned byte.
        case 661172937: // getSubMode()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeUByte(a_oEmbeddedAccessObject.SubMode);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // From here on, most values come as float get/set pairs on one property, so a set followed
        // by a get passes through the same member of the access object.
        case 1067529336: // getTimeConstBiasVoltageAvg()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.TimeConstBiasVoltageAvg);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // Each setter reads exactly one float and never checks for anything after it in the input
        // packet, so extra trailing bytes do not change the result.
        case -461234728: // setTimeConstBiasVoltageAvg(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.TimeConstBiasVoltageAvg = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // TimeConstMeas and TimeConstCtrl each have their own get and set ids. Changing one does
        // not touch the other within this skeleton.
        case 1392926150: // getTimeConstMeas()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.TimeConstMeas);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // Same read-then-assign order as the other setters, so a failed unmarshal leaves
        // TimeConstMeas unchanged.
        case 1374419418: // setTimeConstMeas(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.TimeConstMeas = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1911654582: // getTimeConstCtrl()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.TimeConstCtrl);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1927750882: // setTimeConstCtrl(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.TimeConstCtrl = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // The _1 and _2 cosmic time constants are separate properties with separate ids, and each
        // case touches only its own property.
        case 1075293446: // getTimeConstCosmic_1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.TimeConstCosmic_1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1710280274: // setTimeConstCosmic_1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.TimeConstCosmic_1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1075293447: // getTimeConstCosmic_2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.TimeConstCosmic_2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // As with every setter, NO_EXCEPTION is reported only after both the read and the
        // assignment have returned normally.
        case 1710280275: // setTimeConstCosmic_2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.TimeConstCosmic_2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // The three zero timeout values, for meas, ctrl and cosmic, are independent float pairs.
        // The skeleton does not relate them to the time constants above.
        case 719184684: // getZeroTimeOutMeas()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ZeroTimeOutMeas);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 673997528: // setZeroTimeOutMeas(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.ZeroTimeOutMeas = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1564035024: // getZeroTimeOutCtrl()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ZeroTimeOutCtrl);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // A marshal failure here leaves ZeroTimeOutCtrl unchanged and returns MARSHAL with
        // INPUT_VALUE_ERROR.
        case -1611188228: // setZeroTimeOutCtrl(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.ZeroTimeOutCtrl = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -845826647: // getZeroTimeOutCosmic()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.ZeroTimeOutCosmic);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1897409894: // setZeroTimeOutCosmic(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.ZeroTimeOutCosmic = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // HighLimit1 and HighLimit2 are read and written independently. This skeleton neither
        // compares nor orders them, so any rule linking them would have to sit in the access
        // object.
        case 989693871: // getHighLimit1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.HighLimit1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 996415923: // setHighLimit1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.HighLimit1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 989759407: // getHighLimit2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.HighLimit2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 996612531: // setHighLimit2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.HighLimit2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // P1 and I1, and P2 and I2 further down, can be both read and written through this
        // interface.
        case 1804188453: // getP1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.P1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1804189017: // setP1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.P1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1804188478: // getI1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.I1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1804188994: // setI1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.I1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // PI1_Out has only a getter case here. No id assigns it, and an id with no case falls
        // through to the default branch.
        case 1329344598: // getPI1_Out()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.PI1_Out);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1804385061: // getP2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.P2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1804385625: // setP2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.P2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1804385086: // getI2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.I2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1804385602: // setI2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.I2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // PI2_Out is read-only over this interface, matching PI1_Out.
        case -1453241139: // getPI2_Out()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.PI2_Out);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // LowerTempLimit and UpperTempLimit have getter cases only, so no id in this switch can
        // change them.
        case -1618776094: // getLowerTempLimit()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.LowerTempLimit);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 97521009: // getUpperTempLimit()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.UpperTempLimit);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // PileUp, Ratio and LowLimit each come in a 1 and a 2 form, and every one of the six has
        // its own get/set id pair.
        case 353838448: // getPileUp1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.PileUp1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 353856956: // setPileUp1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.PileUp1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1759773233: // getRatio1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.Ratio1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // The read-then-assign order holds here as well, so a failed readFloat never calls the
        // Ratio1 setter.
        case -1759754501: // setRatio1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.Ratio1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1536536323: // getLowLimit1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.LowLimit1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1535965591: // setLowLimit1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.LowLimit1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1212245493: // getPileUp2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.PileUp2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1212226985: // setPileUp2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.PileUp2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1759969841: // getRatio2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.Ratio2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // Ratio2 is assigned independently of Ratio1. Nothing here keeps the two in step.
        case -1759951109: // setRatio2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.Ratio2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1536536320: // getLowLimit2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.LowLimit2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -1535965588: // setLowLimit2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.LowLimit2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // P1_Out, I1_Out, P2_Out and I2_Out are read-only over this interface, and reading them
        // changes nothing inside the skeleton.
        case -112288940: // getP1_Out()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.P1_Out);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -112288217: // getI1_Out()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.I1_Out);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -101082284: // getP2_Out()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.P2_Out);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case -101081561: // getI2_Out()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.I2_Out);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // SubModeSwitch1 and SubModeSwitch2 travel as floats, unlike SubMode, which is a byte.
        case 1640871991: // getSubModeSwitch1()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.SubModeSwitch1);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // A successful call overwrites SubModeSwitch1 with exactly the float taken from the
        // packet, and the skeleton applies no range check first.
        case 1632939915: // setSubModeSwitch1(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.SubModeSwitch1 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1640806455: // getSubModeSwitch2()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            p_oOutputBuffer.writeFloat(a_oEmbeddedAccessObject.SubModeSwitch2);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        case 1633005451: // setSubModeSwitch2(...)
          p_tFunctionStatus = EaoStatus.INPUT_VALUE_ERROR;
          try
          {
            a_oEmbeddedAccessObject.SubModeSwitch2 = p_oInputBuffer.readFloat();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // Calls a method with an out flag instead of reading a property. The flag is written as a
        // boolean only after isArranged returns, so an EaoExecException from it means nothing is
        // written for this call.
        case 1119497755: // isArranged()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          { bool bArranged;
            a_oEmbeddedAccessObject.isArranged(out bArranged);
            p_oOutputBuffer.writeBool(bArranged);
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // Takes no input and writes no output, so the two statuses are its only results.
        // PARAMETER_ERROR is preset as in the getters. With no packet access here, the MARSHAL
        // catch is reached only if reArrange itself lets an EIOP_DataPacketException escape.
        case 251933341: // reArrange()
          p_tFunctionStatus = EaoStatus.PARAMETER_ERROR;
          try
          {
            a_oEmbeddedAccessObject.reArrange();
            p_tFunctionStatus = EaoStatus.NO_EXCEPTION;;
          }
          catch (EaoExecException e) { p_tFunctionStatus = e.EaoExecutionErrorCode; }
          catch (EIOP.EIOP_DataPacketException) { status1 = OrbStatus.MARSHAL; }
          break;

        // Any id not listed lands here. The call is refused with BAD_OPERATION and INTERNAL_ERROR,
        // neither packet is touched, and the access object is not called.
        default:
          status1 = OrbStatus.BAD_OPERATION;
          p_tFunctionStatus = EaoStatus.INTERNAL_ERROR;
          break;
      }
      // Returned apart from the out status, so callers must check both. BAD_OPERATION or MARSHAL
      // signals a dispatch or packet problem, while the out status reports the result of the
      // operation itself.
      return status1;
    }
  }


}
