/*
 * Holds the measurement entity's codes, each naming a property accessor or an operation; the enum
 * is internal, so only this assembly can use it.
 */
namespace SOLLALIO.StdInterface.Measurement
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Measurement.
    /// </summary>
    internal enum eMeasurementFunctionCodes
    {
        eMeasurementFC_get_TickTime = -1454747868,
        eMeasurementFC_get_SystemTime = -827308001,
        eMeasurementFC_set_SystemTime = -826829229,
        eMeasurementFC_get_PV_Unit = -1067620147,
        eMeasurementFC_get_PV_Description = -1793305655,
        eMeasurementFC_get_PV_DampingValue = 101621004,
        eMeasurementFC_set_PV_DampingValue = 102347072,
        eMeasurementFC_getRadiometryData = -1266534931,
        eMeasurementFC_getPV = -535446753,
    }
}
