/*
 * Gives the plateau entity's codes: get_ and set_ pairs for its settings, a get_ for the operating
 * point status, and plain names for table queries and for starting and stopping runs.
 */
namespace SOLLALIO.StdInterface.Plateau
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Plateau.
    /// </summary>
    internal enum ePlateauFunctionCodes
    {
        ePlateauFC_get_Start = 1934593870,
        ePlateauFC_set_Start = 1934612378,
        ePlateauFC_get_End = -1828680876,
        ePlateauFC_set_End = -1828680336,
        ePlateauFC_get_Step = 835583969,
        ePlateauFC_set_Step = 835584533,
        /// <summary>
        /// These two codes equal the Device time codes, and getTableEntry equals the SiPM one, so a
        /// code is distinct only within its own entity.
        /// </summary>
        ePlateauFC_get_Time = -675044170,
        ePlateauFC_set_Time = -675043598,
        ePlateauFC_get_OperatingPointStatus = 170527751,
        ePlateauFC_setDefaults = -130459383,
        ePlateauFC_getNumberOfTables = 1015266053,
        ePlateauFC_getTableDate = 1703477955,
        ePlateauFC_getTableTimeStamp = -1675688382,
        ePlateauFC_getNumberOfTableEntries = -1744575509,
        ePlateauFC_getTableEntry = 803214100,
        ePlateauFC_getTableEntryExt = 951849026,
        ePlateauFC_startPlateau = -100429933,
        ePlateauFC_stopPlateau = 665638309,
        ePlateauFC_isPlateauRunning = -1350304882,
        ePlateauFC_startOperatingPoint = 793893504,
    }
}
