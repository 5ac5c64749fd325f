using System.Runtime.InteropServices;
using System;

namespace SOLLALIO.StdInterface.Temperature
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Temperature.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("06F7747D-1AE2-6676-EB97-06C59C88120D")]
    public interface IEaoTemperature
    {
        /// <summary>
        /// Attribute is used to modify time constant for temperature measurement.
        /// </summary>
        float TimeConst { get; set; }

        /// <summary>
        /// Attribute contains averaged temperature measurement value in degree celsius.
        /// </summary>
        float AvgTemperature { get; }

        /// <summary>
        /// This read-only attribute contains the min reading in degree celsius.
        /// </summary>
        float MinTemperature { get; }

        /// <summary>
        /// This read-only attribute contains the max value in degree celsius.
        /// </summary>
        float MaxTemperature { get; }

        /// <summary>
        /// This method resets the min and the Max attributes to the current temperature value.
        /// </summary>
        void resetExtremes();

        /// <summary>
        /// This method returns the number of available sensors.
        /// </summary>
        /// <param name="returnUByte">Contains the number of sensors.</param>
        void getNumberOfSensors(out byte returnUByte);

        /// <summary>
        /// This method returns the result of master sensor.
        /// </summary>
        /// <param name="returnFloat">Contains the measured temperature.</param>
        /// <param name="sensorNumber">Number of requested sensor.</param>
        void getTemperature(out float returnFloat, byte sensorNumber);
    }

    /// <summary>
    /// Function codes for IEaoTemperature members. The values must match the device's codes.
    /// </summary>
    internal enum eTemperatureFunctionCodes
    {
        eTemperatureFC_get_AvgTemperature = -917324940,
        eTemperatureFC_get_MinTemperature = 922003712,
        eTemperatureFC_get_MaxTemperature = 257487162,
        eTemperatureFC_get_TimeConst = -1079300685,
        eTemperatureFC_set_TimeConst = -1078681849,
        /// <summary>
        /// resetExtremes sets MinTemperature and MaxTemperature back to the current value, so later
        /// reads of those codes start from that point.
        /// </summary>
        eTemperatureFC_resetExtremes = 330194768,
        eTemperatureFC_getNumberOfSensors = 1455597415,
        /// <summary>
        /// getTemperature takes the sensor number as a byte argument. getNumberOfSensors gives how
        /// many sensors there are.
        /// </summary>
        eTemperatureFC_getTemperature = -967113238,
    }
}
