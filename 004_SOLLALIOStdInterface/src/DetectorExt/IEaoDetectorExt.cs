using System.Runtime.InteropServices;

namespace SOLLALIO.StdInterface.DetectorExt
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_DetectorExt.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("06A79F90-1AD7-DE9B-EB91-11E2E1699BC3")]
    public interface IEaoDetectorExt
    {
        /// <summary>
        /// This attribute contains the mode switches of the FPGA.
        /// </summary>
        float ModeSwitch1 { get; set; }

        /// <summary>
        /// This attribute contains the mode switches of the FPGA.
        /// </summary>
        float SubModeSwitch1 { get; set; }

        /// <summary>
        /// This attribute contains the mode switches of the FPGA.
        /// </summary>
        float SubModeSwitch2 { get; set; }

        /// <summary>
        /// This attribute defines the time constant of the Bias voltage adjust control.
        /// </summary>
        float TimeConstBiasVoltageAvg { get; set; }

        /// <summary>
        /// This attribute defines the time constant of the measurement branch.
        /// </summary>
        float TimeConstMeas { get; set; }

        /// <summary>
        /// This attribute defines the time constant of the control branch.
        /// </summary>
        float TimeConstCtrl { get; set; }

        /// <summary>
        /// This attribute defines the time constant of the cosmic branch for branch 1.
        /// </summary>
        float TimeConstCosmic_1 { get; set; }

        /// <summary>
        /// This attribute defines the time constant of the cosmic branch for branch 2.
        /// </summary>
        float TimeConstCosmic_2 { get; set; }

        /// <summary>
        /// This attribute defines the interval for the measurement of the cps rate in measure branch.
        /// </summary>
        float ZeroTimeOutMeas { get; set; }

        /// <summary>
        /// This attribute defines the interval for the measurement of the cps rate in control branch.
        /// </summary>
        float ZeroTimeOutCtrl { get; set; }

        /// <summary>
        /// This attribute defines the interval for the measurement of the cps rate in cosmic branch.
        /// </summary>
        float ZeroTimeOutCosmic { get; set; }

        /// <summary>
        /// This attribute defines the pile up correction of branch 1.
        /// </summary>
        float PileUp1 { get; set; }

        /// <summary>
        /// This attribute defines the ratio value of branch 1.
        /// </summary>
        float Ratio1 { get; set; }

        /// <summary>
        /// This attribute defines the lower limit of branch 1.
        /// </summary>
        float LowLimit1 { get; set; }

        /// <summary>
        /// This attribute defines the upper limit of branch 1.
        /// </summary>
        float HighLimit1 { get; set; }

        /// <summary>
        /// This attribute defines the pile up correction of branch 2.
        /// </summary>
        float PileUp2 { get; set; }

        /// <summary>
        /// This attribute defines the ratio value of branch 2.
        /// </summary>
        float Ratio2 { get; set; }

        /// <summary>
        /// This attribute defines the lower limit for the temperature reading of the SiPM.
        /// </summary>
        float LowLimit2 { get; set; }

        /// <summary>
        /// This attribute defines the upper limit for the temperature reading of the SiPM.
        /// </summary>
        float HighLimit2 { get; set; }

        /// <summary>
        /// This attribute defines the PID parameter of the temperature controller for branch 1.
        /// </summary>
        float P1 { get; set; }

        /// <summary>
        /// This attribute defines the PID parameter of the temperature controller for branch 1.
        /// </summary>
        float I1 { get; set; }

        /// <summary>
        /// This attribute defines the PID parameter of the temperature controller for branch 2.
        /// </summary>
        float P2 { get; set; }

        /// <summary>
        /// This attribute defines the PID parameter of the temperature controller for branch 2.
        /// </summary>
        float I2 { get; set; }

        /// <summary>
        /// This attribute contains the until now selected operation of the detector controller mode switches.
        /// </summary>
        byte Mode { get; }

        /// <summary>
        /// This attribute contains the until now selected operation of the detector controller sub mode switches.
        /// </summary>
        byte SubMode { get; }

        /// <summary>
        /// This attribute contain the actual P-value of the PID controller for branch 1.
        /// </summary>
        float P1_Out { get; }

        /// <summary>
        /// This attribute contain the actual I-value of the PID controller for branch 1.
        /// </summary>
        float I1_Out { get; }

        /// <summary>
        /// This attribute contain the actual PI-value of the PID controller for branch 1.
        /// </summary>
        float PI1_Out { get; }

        /// <summary>
        /// This attribute contain the actual P-value of the PID controller for branch 2.
        /// </summary>
        float P2_Out { get; }

        /// <summary>
        /// This attribute contain the actual I-value of the PID controller for branch 2.
        /// </summary>
        float I2_Out { get; }

        /// <summary>
        /// This attribute contain the actual PI-value of the PID controller for branch 2.
        /// </summary>
        float PI2_Out { get; }

        /// <summary>
        /// This attribute contain the lower limit of the temperature controller.
        /// </summary>
        float LowerTempLimit { get; }

        /// <summary>
        /// This attribute contain the upper limit of the temperature controller.
        /// </summary>
        float UpperTempLimit { get; }

        /// <summary>
        /// This method returns TRUE if arranged otherwise FALSE is returned.
        /// </summary>
        /// <param name="returnBool">Shows state of reference value arrangement.</param>
        void isArranged(out bool returnBool);

        /// <summary>
        /// This method starts the routine for calculation of the compensation values.
        /// </summary>
        void reArrange();
    }

    /// <summary>
    /// Function codes for IEaoDetectorExt members. Each value must match the device's code for that
    /// member. Mode and SubMode are read-only, while the switch attributes are readable and
    /// writable.
    /// </summary>
    internal enum eDetectorExtFunctionCodes
    {
        /// <summary>
        /// Mode is read-only. The mode is set through ModeSwitch1, which has its own codes below.
        /// </summary>
        eDetectorExtFC_get_Mode = 535202652,
        eDetectorExtFC_get_ModeSwitch1 = -1126558748,
        eDetectorExtFC_set_ModeSwitch1 = -1129134832,
        /// <summary>
        /// SubMode is read-only. It is changed through SubModeSwitch1 and SubModeSwitch2.
        /// </summary>
        eDetectorExtFC_get_SubMode = 661172937,
        eDetectorExtFC_get_SubModeSwitch1 = 1640871991,
        eDetectorExtFC_set_SubModeSwitch1 = 1632939915,
        eDetectorExtFC_get_SubModeSwitch2 = 1640806455,
        eDetectorExtFC_set_SubModeSwitch2 = 1633005451,
        eDetectorExtFC_get_TimeConstBiasVoltageAvg = 1067529336,
        eDetectorExtFC_set_TimeConstBiasVoltageAvg = -461234728,
        eDetectorExtFC_get_TimeConstMeas = 1392926150,
        eDetectorExtFC_set_TimeConstMeas = 1374419418,
        eDetectorExtFC_get_TimeConstCtrl = 1911654582,
        eDetectorExtFC_set_TimeConstCtrl = 1927750882,
        /// <summary>
        /// TimeConstCosmic_1 and TimeConstCosmic_2 are separate members. Keep each code with its
        /// branch number.
        /// </summary>
        eDetectorExtFC_get_TimeConstCosmic_1 = 1075293446,
        eDetectorExtFC_set_TimeConstCosmic_1 = 1710280274,
        eDetectorExtFC_get_TimeConstCosmic_2 = 1075293447,
        eDetectorExtFC_set_TimeConstCosmic_2 = 1710280275,
        eDetectorExtFC_get_ZeroTimeOutMeas = 719184684,
        eDetectorExtFC_set_ZeroTimeOutMeas = 673997528,
        eDetectorExtFC_get_ZeroTimeOutCtrl = -1564035024,
        eDetectorExtFC_set_ZeroTimeOutCtrl = -1611188228,
        eDetectorExtFC_get_ZeroTimeOutCosmic = -845826647,
        eDetectorExtFC_set_ZeroTimeOutCosmic = 1897409894,
        eDetectorExtFC_get_PileUp1 = 353838448,
        eDetectorExtFC_set_PileUp1 = 353856956,
        eDetectorExtFC_get_Ratio1 = -1759773233,
        eDetectorExtFC_set_Ratio1 = -1759754501,
        eDetectorExtFC_get_LowLimit1 = -1536536323,
        eDetectorExtFC_set_LowLimit1 = -1535965591,
        eDetectorExtFC_get_HighLimit1 = 989693871,
        eDetectorExtFC_set_HighLimit1 = 996415923,
        eDetectorExtFC_get_PileUp2 = -1212245493,
        eDetectorExtFC_set_PileUp2 = -1212226985,
        eDetectorExtFC_get_Ratio2 = -1759969841,
        eDetectorExtFC_set_Ratio2 = -1759951109,
        /// <summary>
        /// LowLimit2 and HighLimit2 are documented as SiPM temperature limits, unlike LowLimit1 and
        /// HighLimit1. Codes alone do not show that difference, so take care when swapping them.
        /// </summary>
        eDetectorExtFC_get_LowLimit2 = -1536536320,
        eDetectorExtFC_set_LowLimit2 = -1535965588,
        eDetectorExtFC_get_HighLimit2 = 989759407,
        eDetectorExtFC_set_HighLimit2 = 996612531,
        eDetectorExtFC_get_P1 = 1804188453,
        eDetectorExtFC_set_P1 = 1804189017,
        eDetectorExtFC_get_I1 = 1804188478,
        eDetectorExtFC_set_I1 = 1804188994,
        /// <summary>
        /// The _Out values are read-only controller outputs and have get codes only. The P1, I1, P2
        /// and I2 codes above address the writable parameters.
        /// </summary>
        eDetectorExtFC_get_P1_Out = -112288940,
        eDetectorExtFC_get_I1_Out = -112288217,
        eDetectorExtFC_get_PI1_Out = 1329344598,
        eDetectorExtFC_get_P2 = 1804385061,
        eDetectorExtFC_set_P2 = 1804385625,
        eDetectorExtFC_get_I2 = 1804385086,
        eDetectorExtFC_set_I2 = 1804385602,
        eDetectorExtFC_get_P2_Out = -101082284,
        eDetectorExtFC_get_I2_Out = -101081561,
        eDetectorExtFC_get_PI2_Out = -1453241139,
        /// <summary>
        /// LowerTempLimit and UpperTempLimit are read-only. They are distinct from the writable
        /// LowLimit2 and HighLimit2.
        /// </summary>
        eDetectorExtFC_get_LowerTempLimit = -1618776094,
        eDetectorExtFC_get_UpperTempLimit = 97521009,
        /// <summary>
        /// isArranged returns through an out bool. reArrange starts the compensation calculation,
        /// and isArranged reports its state afterwards.
        /// </summary>
        eDetectorExtFC_isArranged = 1119497755,
        eDetectorExtFC_reArrange = 251933341,
    }
}
