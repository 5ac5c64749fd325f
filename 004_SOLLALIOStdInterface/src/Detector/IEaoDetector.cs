using System.Runtime.InteropServices;
using System;

namespace SOLLALIO.StdInterface.Detector
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Detector.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("06A79F90-1AD7-BB9B-EB91-1C1AE8F9B4C0")]
    public interface IEaoDetector
    {
        /// <summary>
        /// Attribute for identification value.
        /// 0: Not assigned
        /// 1-15: Predefined value for SRMe, PDX, RLx, THx, Hybrid
        /// 16-32: Customer specific value
        /// </summary>
        byte Code { get; set; }

        /// <summary>
        /// Attribute for defining the state of the bias voltage.
        /// </summary>
        byte BiasVoltageState { get; set; }

        /// <summary>
        /// Attribute for defining the default state of the bias voltage.
        /// </summary>
        byte BiasVoltageStateDef { get; set; }

        /// <summary>
        /// Attribute for defining the default bias voltage without temperature compensation.
        /// </summary>
        float BiasVoltageDefault { get; set; }

        /// <summary>
        /// Attribute for defining the manual bias voltage of the bias voltage.
        /// </summary>
        float BiasVoltageManual { get; set; }

        /// <summary>
        /// Attribute containing the detector ordering code.
        /// </summary>
        string Descriptor { get; }

        /// <summary>
        /// Attribute containing reference value of default bias voltage, if TC is used.
        /// </summary>
        float BiasVoltageDefaultRef { get; }

        /// <summary>
        /// Attribute containing temperature value of default bias voltage, if TC is used.
        /// </summary>
        float BiasVoltageDefaultTemp { get; }

        /// <summary>
        /// Attribute containing reference value of manual bias voltage, if TC is used.
        /// </summary>
        float BiasVoltageManualRef { get; }

        /// <summary>
        /// Attribute containing temperature value of manual bias voltage, if TC is used.
        /// </summary>
        float BiasVoltageManualTemp { get; }

        /// <summary>
        /// Attribute containing the actual bias voltage. This includes temperature compensation, if state is set to normal.
        /// </summary>
        float BiasVoltage { get; }

        /// <summary>
        /// Attribute containing the averaged actual bias voltage. This includes temperature compensation, if state is set to normal.
        /// </summary>
        float BiasVoltageAvg { get; }

        /// <summary>
        /// Attribute containing measured bias voltage at SiPM via feedback ADC 1.
        /// </summary>
        float BiasVoltageFb1 { get; }

        /// <summary>
        /// Attribute containing measured bias voltage at SiPM via feedback ADC 2.
        /// </summary>
        float BiasVoltageFb2 { get; }

        /// <summary>
        /// Attribute containing measured bias current in SiPM.
        /// </summary>
        float BiasCurrent { get; }

        /// <summary>
        /// Attribute containing measured bias current in SiPM.
        /// </summary>
        float BiasCurrentAvg { get; }

        /// <summary>
        /// Attribute containing measured bias current in SiPM.
        /// </summary>
        float BiasCurrentFb1 { get; }

        /// <summary>
        /// Attribute containing measured bias current in SiPM.
        /// </summary>
        float BiasCurrentFb2 { get; }

        /// <summary>
        /// Attribute containing the cps rate in measurement branch at ADC value 1.
        /// </summary>
        float RawMeasCps1 { get; }

        /// <summary>
        /// Attribute containing the cps rate in measurement branch at ADC value 2.
        /// </summary>
        float RawMeasCps2 { get; }

        /// <summary>
        /// Attribute containing the filtered cps rate in measurement branch.
        /// </summary>
        float FilteredMeasCps { get; }

        /// <summary>
        /// Attribute containing the measured threshold level voltage of feedback loop of measurement branch via ADC 1.
        /// </summary>
        float ThresholdMeasFb1 { get; }

        /// <summary>
        /// Attribute containing the measured threshold level voltage of feedback loop of measurement branch via ADC 2.
        /// </summary>
        float ThresholdMeasFb2 { get; }

        /// <summary>
        /// Attribute containing the cps rate in control branch at ADC value 1.
        /// </summary>
        float RawCtrlCps1 { get; }

        /// <summary>
        /// Attribute containing the cps rate in control branch at ADC value 2.
        /// </summary>
        float RawCtrlCps2 { get; }

        /// <summary>
        /// Attribute containing the filtered cps rate in control branch.
        /// </summary>
        float FilteredCtrlCps { get; }

        /// <summary>
        /// Attribute containing the measured threshold level voltage of feedback loop of control branch via ADC 1.
        /// </summary>
        float ThresholdCtrlFb1 { get; }

        /// <summary>
        /// Attribute containing the measured threshold level voltage of feedback loop of control branch via ADC 2.
        /// </summary>
        float ThresholdCtrlFb2 { get; }

        /// <summary>
        /// Attribute containing the cps rate in cosmic branch at ADC value 1.
        /// </summary>
        float RawCosmicCps1 { get; }

        /// <summary>
        /// Attribute containing the cps rate in cosmic branch at ADC value 2.
        /// </summary>
        float RawCosmicCps2 { get; }

        /// <summary>
        /// Attribute containing the filtered cps rate in cosmic branch for ADC value 1.
        /// </summary>
        float FilteredCosmicCps1 { get; }

        /// <summary>
        /// Attribute containing the filtered cps rate in cosmic branch for ADC value 2.
        /// </summary>
        float FilteredCosmicCps2 { get; }

        /// <summary>
        /// Attribute containing the measured threshold level voltage of feedback loop of cosmic branch via ADC 1.
        /// </summary>
        float ThresholdCosmicFb1 { get; }

        /// <summary>
        /// Attribute containing the measured threshold level voltage of feedback loop of cosmic branch via ADC 2.
        /// </summary>
        float ThresholdCosmicFb2 { get; }

        /// <summary>
        /// This method sets a threshold for the given measure index.
        /// </summary>
        /// <param name="voltage">Threshold voltage value of threshold comparator [V].</param>
        void setThresholdMeas(float voltage);

        /// <summary>
        /// This method sets a threshold for the given control index.
        /// </summary>
        /// <param name="voltage">Threshold voltage value of threshold comparator [V].</param>
        void setThresholdCtrl(float voltage);

        /// <summary>
        /// This method sets a threshold for the given cosmic index.
        /// </summary>
        /// <param name="voltage">Threshold voltage value of threshold comparator [V].</param>
        void setThresholdCosmic(float voltage);
    }

    /// <summary>
    /// Function codes for IEaoDetector members. Each value must equal the code the device expects,
    /// so renaming a member is harmless but changing a value is not. Read-only members such as
    /// Descriptor and the feedback readings have only a get code.
    /// </summary>
    internal enum eDetectorFunctionCodes
    {
        /// <summary>
        /// The Code property has both a get and a set code. Its documented range is 0 to 32, with 0
        /// meaning not assigned.
        /// </summary>
        eDetectorFC_get_Code = 535202646,
        eDetectorFC_set_Code = 535203178,
        /// <summary>
        /// Descriptor is read-only, so there is no set code for it.
        /// </summary>
        eDetectorFC_get_Descriptor = 342874579,
        /// <summary>
        /// BiasVoltageState and BiasVoltageStateDef are separate members, each with its own get and
        /// set code. Writing one does not address the other.
        /// </summary>
        eDetectorFC_get_BiasVoltageState = -677863897,
        eDetectorFC_set_BiasVoltageState = -675828293,
        eDetectorFC_get_BiasVoltageStateDef = 496909989,
        eDetectorFC_set_BiasVoltageStateDef = 563953969,
        eDetectorFC_get_BiasVoltageDefault = 352678188,
        eDetectorFC_set_BiasVoltageDefault = 416313176,
        /// <summary>
        /// The Ref and Temp readings for the default and manual bias voltages are read-only and
        /// have get codes only.
        /// </summary>
        eDetectorFC_get_BiasVoltageDefaultRef = 468496138,
        eDetectorFC_get_BiasVoltageDefaultTemp = 1280308063,
        eDetectorFC_get_BiasVoltageManual = -462975548,
        eDetectorFC_set_BiasVoltageManual = -391476488,
        eDetectorFC_get_BiasVoltageManualRef = 1221570811,
        eDetectorFC_get_BiasVoltageManualTemp = 888703359,
        /// <summary>
        /// The actual, averaged and feedback bias readings are read-only get codes.
        /// </summary>
        eDetectorFC_get_BiasVoltage = -467100794,
        eDetectorFC_get_BiasVoltageAvg = 1243584359,
        eDetectorFC_get_BiasVoltageFb1 = -1098344581,
        eDetectorFC_get_BiasVoltageFb2 = -1098541189,
        eDetectorFC_get_BiasCurrent = 1760985400,
        eDetectorFC_get_BiasCurrentAvg = 1514352225,
        eDetectorFC_get_BiasCurrentFb1 = -1585435059,
        eDetectorFC_get_BiasCurrentFb2 = -1585500595,
        /// <summary>
        /// Each branch (measurement, control, cosmic) has raw readings for ADC value 1 and 2. Keep
        /// the Cps1 and Cps2 codes paired with the right member.
        /// </summary>
        eDetectorFC_get_RawMeasCps1 = 1632645962,
        eDetectorFC_get_RawMeasCps2 = 1229361435,
        eDetectorFC_get_FilteredMeasCps = -232193420,
        eDetectorFC_get_ThresholdMeasFb1 = 380251293,
        eDetectorFC_get_ThresholdMeasFb2 = -1576063843,
        eDetectorFC_get_RawCtrlCps1 = 1995641302,
        eDetectorFC_get_RawCtrlCps2 = 429557361,
        eDetectorFC_get_FilteredCtrlCps = -1919908847,
        eDetectorFC_get_ThresholdCtrlFb1 = 1464132217,
        eDetectorFC_get_ThresholdCtrlFb2 = -874519943,
        eDetectorFC_get_RawCosmicCps1 = 2108659288,
        eDetectorFC_get_RawCosmicCps2 = 2108659291,
        /// <summary>
        /// The cosmic branch has two filtered readings, one per ADC value. The measurement and
        /// control branches have one filtered reading each.
        /// </summary>
        eDetectorFC_get_FilteredCosmicCps1 = -1294076186,
        eDetectorFC_get_FilteredCosmicCps2 = -1294010650,
        eDetectorFC_get_ThresholdCosmicFb1 = -1861310099,
        eDetectorFC_get_ThresholdCosmicFb2 = -1861375635,
        /// <summary>
        /// The thresholds are written only through these three method codes. The ThresholdFb codes
        /// above only read back the measured levels.
        /// </summary>
        eDetectorFC_setThresholdMeas = 633328620,
        eDetectorFC_setThresholdCtrl = 2014292235,
        eDetectorFC_setThresholdCosmic = -1109014035,
    }
}
