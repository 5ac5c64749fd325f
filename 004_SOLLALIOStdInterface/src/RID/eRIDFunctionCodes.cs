namespace SOLLALIO.StdInterface.RID
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_RID.
    /// </summary>
    internal enum eRIDFunctionCodes
    {
        /// <summary>
        /// Function codes for RID members. The values must match the device's codes.
        /// </summary>
        eRIDFC_get_RawCps1 = 1048830066,
        eRIDFC_get_RawCps2 = -1680053289,
        eRIDFC_get_FilteredCps = 1047251209,
        eRIDFC_get_TimeConstant = -1217440851,
        eRIDFC_set_TimeConstant = -1216953087,
        eRIDFC_get_ThresholdFb1 = -1066958673,
        eRIDFC_get_ThresholdFb2 = 889356463,
        eRIDFC_setThreshold = -195343659,
    }
}
