using System.Runtime.InteropServices;
using System;

namespace SOLLALIO.StdInterface.SiPM
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_SiPM.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("06A8CD21-1AD7-7584-EB91-1C260F6151B8")]
    public interface IEaoSiPM
    {
        /// <summary>
        /// This method returns the number of table entries.
        /// </summary>
        /// <param name="returnUByte">Returns number of entries.</param>
        void getNumberOfEntries(out byte returnUByte);

        /// <summary>
        /// This method resets all table entries.
        /// </summary>
        void resetTableEntries();

        /// <summary>
        /// This method returns one table entry according to the given index.
        /// </summary>
        /// <param name="returnStruct">Returns table entry.</param>
        /// <param name="entryNumber">Entry number to get.</param>
        void getTableEntry(out EntrySiPM returnStruct, byte entryNumber);

        /// <summary>
        /// This method sets one temperature/voltage value pair.
        /// </summary>
        /// <param name="entry">Entry to set.</param>
        /// <param name="entryNumber">Index to set.</param>
        void setTableEntry(EntrySiPM entry, byte entryNumber);

        /// <summary>
        /// This method tests if the table cover the full range.
        /// </summary>
        /// <param name="returnBool">Returns value.</param>
        void validateTable(out bool returnBool);

        /// <summary>
        /// This method returns the voltage value for a given temperature.
        /// Voltage is calculated on operation mode. It uses header value and factor from detector.
        /// </summary>
        /// <param name="returnFloat">Returns the voltage value in [V].</param>
        /// <param name="temperature">Temperature in [°C].</param>
        void getVoltage(out float returnFloat, float temperature);
    }

    /// <summary>
    /// Function codes for IEaoSiPM members. The values must match the device's codes. getTableEntry
    /// has the same value as Plateau's getTableEntry.
    /// </summary>
    internal enum eSiPMFunctionCodes
    {
        eSiPMFC_getNumberOfEntries = 436738958,
        eSiPMFC_resetTableEntries = 723870629,
        /// <summary>
        /// getTableEntry and setTableEntry take the entry number as a byte argument, so one code
        /// covers every entry.
        /// </summary>
        eSiPMFC_getTableEntry = 803214100,
        eSiPMFC_setTableEntry = 803867712,
        /// <summary>
        /// validateTable reports through an out bool whether the table covers the full range.
        /// </summary>
        eSiPMFC_validateTable = 662117416,
        eSiPMFC_getVoltage = 1731853586,
    }
}
