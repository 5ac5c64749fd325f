using System.Runtime.InteropServices;

namespace SOLLALIO.StdInterface.AssemblyParts
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_AssemblyParts.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("05187764-5A1A-9414-EBAD-0A8E07369F94")]
    public interface IEaoAssemblyParts
    {
        /// <summary>
        /// Contains the currently selected part number. Set this value to select another assembly part.
        /// </summary>
        byte PartNumber { get; set; }

        /// <summary>
        /// This method returns the number of assembly parts.
        /// </summary>
        /// <param name="returnUByte">Defines the stucture to return the number of contained assembly parts</param>
        void getNumberOfParts(out byte returnUByte);

        /// <summary>
        /// This method returns the number of a specific part.
        /// </summary>
        /// <param name="returnUByte">The return value contains the part number.</param>
        /// <param name="identNumber">The assembly identification number to check.</param>
        /// <param name="index">The index of the part. Use zero for the first instance, 1 for the second, and so on.</param>
        void getPartNumber(out byte returnUByte, string identNumber, byte index);

        /// <summary>
        /// This method returns the information on the fabrication and assembly data of the selected assembly part.
        /// </summary>
        /// <param name="returnStruct">Contains the assembly part information (fabrication and assembly date).</param>
        void getAssemblyInfo(out AssemblyInfo returnStruct);

        /// <summary>
        /// This method sets the information on the fabrication and assembly data of the selected assembly part.
        /// </summary>
        /// <param name="info">Contains the assembly part information (fabrication and assembly date).</param>
        void setAssemblyInfo(AssemblyInfo info);

        /// <summary>
        /// This method returns the information on the production and modification data of the selected assembly part.
        /// </summary>
        /// <param name="returnStruct">Contains the assembly part information (serial number, board revision, calibration date, manufacturer, repair and inspection data).</param>
        void getProductionInfo(out ProductionInfo returnStruct);

        /// <summary>
        /// This method sets the information on the production and modification data of the selected assembly part.
        /// </summary>
        /// <param name="info">Contains the assembly part information (serial number, board revision, calibration date, manufacturer, repair and inspection data).</param>
        void setProductionInfo(ProductionInfo info);

        /// <summary>
        /// This method returns the information on the test data of the selected assembly part.
        /// </summary>
        /// <param name="returnStruct">Contains the assembly part information (test date, tester, and test result).</param>
        void getTestInfo(out TestInfo returnStruct);

        /// <summary>
        /// This method sets the information on the test data of the selected assembly part.
        /// </summary>
        /// <param name="info">Contains the assembly part information (test date, tester, and test result).</param>
        void setTestInfo(TestInfo info);
    }

    /// <summary>
    /// Function codes that address each member of IEaoAssemblyParts on the device. Each value must
    /// match the code the device expects for that member, so never renumber or reorder them. The
    /// values are not sequential, so new members cannot take the next integer.
    /// </summary>
    internal enum eAssemblyPartsFunctionCodes
    {
        /// <summary>
        /// The property getter and setter use separate codes. Reading and writing PartNumber are
        /// distinct calls to the device.
        /// </summary>
        eAssemblyPartsFC_get_PartNumber = 934567541,
        /// <summary>
        /// Writing PartNumber changes which part the AssemblyInfo, ProductionInfo and TestInfo
        /// calls act on. Send this code before those calls when a different part is meant.
        /// </summary>
        eAssemblyPartsFC_set_PartNumber = 933080041,
        /// <summary>
        /// Negative values are valid codes here. Keep the enum's underlying type as int so these
        /// values still fit.
        /// </summary>
        eAssemblyPartsFC_getNumberOfParts = -6847698,
        /// <summary>
        /// getPartNumber takes an identNumber and a zero-based index. This code covers every index,
        /// so the index travels as an argument, not in the code.
        /// </summary>
        eAssemblyPartsFC_getPartNumber = -1876535529,
        eAssemblyPartsFC_getAssemblyInfo = -1742195592,
        eAssemblyPartsFC_setAssemblyInfo = -1745968156,
        eAssemblyPartsFC_getProductionInfo = -579481811,
        eAssemblyPartsFC_setProductionInfo = -595841983,
        eAssemblyPartsFC_getTestInfo = 1647216546,
        eAssemblyPartsFC_setTestInfo = 1647236582,
    }
}
