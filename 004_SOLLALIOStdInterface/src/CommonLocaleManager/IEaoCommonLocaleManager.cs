using System.Runtime.InteropServices;

namespace SOLLALIO.StdInterface.CommonLocaleManager
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_CommonLocaleManager.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("025E5EE1-1A02-719C-EBAD-057B0E361140")]
    public interface IEaoCommonLocaleManager
    {
        /// <summary>
        /// This attribute defines the selected unit mode for output current dimensioning.
        /// </summary>
        byte SelectorCurrentOutput { get; set; }

        /// <summary>
        /// This attribute defines the selected unit mode for detector values dimensioning.
        /// </summary>
        byte SelectorSensor { get; set; }

        /// <summary>
        /// This attribute defines the selected unit mode for temperature dimensioning.
        /// </summary>
        byte SelectorTemperature { get; set; }

        /// <summary>
        /// This attribute defines the selected unit mode for length dimensioning.
        /// </summary>
        byte SelectorLength { get; set; }

        /// <summary>
        /// This attribute defines the selected unit mode for voltage dimensioning.
        /// </summary>
        byte SelectorVoltage { get; set; }

        /// <summary>
        /// This attribute defines the decimal format for output current values.
        /// </summary>
        byte FormatCurrent { get; set; }

        /// <summary>
        /// This attribute defines the decimal format for detector values.
        /// </summary>
        byte FormatDetectorValue { get; set; }

        /// <summary>
        /// This attribute defines the decimal format for temperature values.
        /// </summary>
        byte FormatTemperature { get; set; }

        /// <summary>
        /// This attribute defines the decimal format for length values.
        /// </summary>
        byte FormatLength { get; set; }

        /// <summary>
        /// This attribute defines the decimal format for voltage values.
        /// </summary>
        byte FormatVoltage { get; set; }

        /// <summary>
        /// If this attribute is set, imperial units are mapping on SI units.
        /// </summary>
        bool SIonly { get; set; }

        /// <summary>
        /// This attribute defines the default country code.
        /// </summary>
        ushort CountryCode { get; set; }

        /// <summary>
        /// This read only attribute contains the selected unit for output current dimensioning.
        /// </summary>
        byte SelectionCurrentOutput { get; }

        /// <summary>
        /// This read only attribute contains the selected unit for detector dimensioning.
        /// </summary>
        byte SelectionSensor { get; }

        /// <summary>
        /// This read only attribute contains the selected unit for temperature dimensioning.
        /// </summary>
        byte SelectionTemperature { get; }

        /// <summary>
        /// This read only attribute contains the selected unit for length dimensioning.
        /// </summary>
        byte SelectionLength { get; }

        /// <summary>
        /// This read only attribute contains the selected unit for voltage dimensioning.
        /// </summary>
        byte SelectionVoltage { get; }

        /// <summary>
        /// This read only attribute contains the actual date and time.
        /// which can be used for any log entry or data record.
        /// </summary>
        string ActualDateTime { get; }

        /// <summary>
        /// This read only attribute contains the number of days in the actual month.
        /// </summary>
        byte NumberOfDays { get; }

        /// <summary>
        /// This method sets the default formats to all selections.
        /// </summary>
        void setDisplayFormatDefaults();

        /// <summary>
        /// This method sets the actual date. The date is always stored in locale format.
        /// </summary>
        /// <param name="actualDate">This structure is used to select a day, a month or a year entry.</param>
        void setDate(sLocaleDate actualDate);

        /// <summary>
        /// This method sets the actual time. The time is always stored in the format hh:mm.
        /// </summary>
        /// <param name="actualTime">This structure is used to select a hour or minute entry.</param>
        void setTime(sLocaleTime actualTime);

        /// <summary>
        /// Reads the structure sLocaleDateTime.
        /// </summary>
        /// <param name="returnStruct">Complete structure of sLocaleDateTime.</param>
        void getCustomizableDateTime(out sLocaleDateTime returnStruct);

        /// <summary>
        /// Writes the structure sLocaleDateTime.
        /// </summary>
        /// <param name="value"> Complete structure of sLocaleDateTime.</param>
        void setCustomizableDateTime(sLocaleDateTime value);
    }

    /// <summary>
    /// Function codes for IEaoCommonLocaleManager members. The values must stay identical to the
    /// codes the device expects. Each Selector member has a get and a set code. Each matching
    /// Selection member has only a get code, because it is read-only.
    /// </summary>
    internal enum eCommonLocaleManagerFunctionCodes
    {
        /// <summary>
        /// Selection values are read-only, so they have no set code. To change one, write the
        /// matching Selector code instead.
        /// </summary>
        eCommonLocaleManagerFC_get_SelectionCurrentOutput = -828264489,
        eCommonLocaleManagerFC_get_SelectionSensor = -238890500,
        eCommonLocaleManagerFC_get_SelectionTemperature = 1338776753,
        eCommonLocaleManagerFC_get_SelectionLength = -330508454,
        eCommonLocaleManagerFC_get_SelectionVoltage = 1816240006,
        /// <summary>
        /// ActualDateTime is read-only and has only a get code. The clock is changed through
        /// setDate, setTime or setCustomizableDateTime.
        /// </summary>
        eCommonLocaleManagerFC_get_ActualDateTime = -1344939042,
        eCommonLocaleManagerFC_get_SelectorCurrentOutput = 1513134496,
        eCommonLocaleManagerFC_set_SelectorCurrentOutput = -170409797,
        eCommonLocaleManagerFC_get_SelectorSensor = 1401776009,
        eCommonLocaleManagerFC_set_SelectorSensor = 1411285173,
        eCommonLocaleManagerFC_get_SelectorTemperature = -1481711170,
        eCommonLocaleManagerFC_set_SelectorTemperature = -1176304662,
        eCommonLocaleManagerFC_get_SelectorLength = 931883111,
        eCommonLocaleManagerFC_set_SelectorLength = 939031739,
        eCommonLocaleManagerFC_get_SelectorVoltage = 842821988,
        eCommonLocaleManagerFC_set_SelectorVoltage = 828082352,
        eCommonLocaleManagerFC_get_FormatCurrent = -249314928,
        eCommonLocaleManagerFC_set_FormatCurrent = -238355756,
        eCommonLocaleManagerFC_get_FormatDetectorValue = -1367077196,
        eCommonLocaleManagerFC_set_FormatDetectorValue = -497013720,
        eCommonLocaleManagerFC_get_FormatTemperature = -1610110541,
        eCommonLocaleManagerFC_set_FormatTemperature = -634254337,
        eCommonLocaleManagerFC_get_FormatLength = 974806782,
        eCommonLocaleManagerFC_set_FormatLength = 975269954,
        eCommonLocaleManagerFC_get_FormatVoltage = 342942584,
        eCommonLocaleManagerFC_set_FormatVoltage = 362552500,
        /// <summary>
        /// SIonly is a bool on the interface, but it is addressed by the same kind of get and set
        /// codes as the byte members.
        /// </summary>
        eCommonLocaleManagerFC_get_SIonly = 1973319836,
        eCommonLocaleManagerFC_set_SIonly = 1973338312,
        /// <summary>
        /// CountryCode is a ushort, so its values go up to 65535, unlike the byte selectors.
        /// </summary>
        eCommonLocaleManagerFC_get_CountryCode = -1928148852,
        eCommonLocaleManagerFC_set_CountryCode = -1915512192,
        /// <summary>
        /// NumberOfDays is read-only and has only a get code.
        /// </summary>
        eCommonLocaleManagerFC_get_NumberOfDays = 1040290619,
        /// <summary>
        /// These method codes have no get_ or set_ prefix. Each one stands for a whole method call,
        /// not for a property access.
        /// </summary>
        eCommonLocaleManagerFC_setDisplayFormatDefaults = -1184604717,
        eCommonLocaleManagerFC_setDate = -583728601,
        eCommonLocaleManagerFC_setTime = 1569456671,
        /// <summary>
        /// getCustomizableDateTime and setCustomizableDateTime move the whole sLocaleDateTime
        /// structure in a single call. setDate and setTime each take only part of it.
        /// </summary>
        eCommonLocaleManagerFC_getCustomizableDateTime = 248104267,
        eCommonLocaleManagerFC_setCustomizableDateTime = -2056897696,
    }
}
