namespace SOLLALIO.StdInterface.CommonLocaleManager
{
    /// <summary>
    /// Function ids of the CommonLocaleManagerSkeleton: the codes of eCommonLocaleManagerFunctionCodes.
    /// </summary>
    internal enum CommonLocaleManagerFunctionIDs
    {
        /// <summary>
        /// Each value is taken from eCommonLocaleManagerFunctionCodes, so the numbering is set
        /// there. Reordering members here changes no value, and a new id needs its code there
        /// first.
        /// </summary>
        ID_getActualDateTime = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_ActualDateTime,
        ID_getCountryCode = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_CountryCode,
        /// <summary>
        /// The CustomizableDateTime ids map to method codes without the get_/set_ underscore. The
        /// property ids around them use the underscore form (get_ActualDateTime).
        /// </summary>
        ID_getCustomizableDateTime = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_getCustomizableDateTime,
        ID_getFormatCurrent = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_FormatCurrent,
        ID_getFormatDetectorValue = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_FormatDetectorValue,
        ID_getFormatLength = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_FormatLength,
        ID_getFormatTemperature = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_FormatTemperature,
        ID_getFormatVoltage = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_FormatVoltage,
        ID_getNumberOfDays = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_NumberOfDays,
        ID_getSIonly = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SIonly,
        /// <summary>
        /// The Selection values only have get ids. The settable value is the matching Selector.
        /// </summary>
        ID_getSelectionCurrentOutput = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectionCurrentOutput,
        ID_getSelectionLength = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectionLength,
        ID_getSelectionSensor = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectionSensor,
        ID_getSelectionTemperature = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectionTemperature,
        ID_getSelectionVoltage = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectionVoltage,
        ID_getSelectorCurrentOutput = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectorCurrentOutput,
        ID_getSelectorLength = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectorLength,
        ID_getSelectorSensor = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectorSensor,
        ID_getSelectorTemperature = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectorTemperature,
        ID_getSelectorVoltage = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_get_SelectorVoltage,
        ID_setCountryCode = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_CountryCode,
        ID_setCustomizableDateTime = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_setCustomizableDateTime,
        /// <summary>
        /// setDate, setTime and setDisplayFormatDefaults have no get counterpart.
        /// </summary>
        ID_setDate = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_setDate,
        ID_setDisplayFormatDefaults = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_setDisplayFormatDefaults,
        ID_setFormatCurrent = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_FormatCurrent,
        ID_setFormatDetectorValue = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_FormatDetectorValue,
        ID_setFormatLength = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_FormatLength,
        ID_setFormatTemperature = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_FormatTemperature,
        ID_setFormatVoltage = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_FormatVoltage,
        ID_setSIonly = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_SIonly,
        ID_setSelectorCurrentOutput = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_SelectorCurrentOutput,
        ID_setSelectorLength = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_SelectorLength,
        ID_setSelectorSensor = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_SelectorSensor,
        ID_setSelectorTemperature = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_SelectorTemperature,
        ID_setSelectorVoltage = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_set_SelectorVoltage,
        ID_setTime = eCommonLocaleManagerFunctionCodes.eCommonLocaleManagerFC_setTime,
    }
}
