/*
 * Lists the diagnostics entity's codes as signed 32-bit values: get_ members for read-only counts,
 * status and timestamps, and plain names for operations on the history, the summary and the event
 * registers.
 */
namespace SOLLALIO.StdInterface.Diagnostics
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Diagnostics.
    /// </summary>
    internal enum eDiagnosticsFunctionCodes
    {
        eDiagnosticsFC_get_HistoryEntryCount = 1835034353,
        eDiagnosticsFC_get_SummaryEntryCount = 1405213587,
        eDiagnosticsFC_get_ActiveNamurStatus = -1844987058,
        eDiagnosticsFC_get_SummaryTimestamp = -1216531404,
        eDiagnosticsFC_get_HistoryTimestamp = -1187219617,
        eDiagnosticsFC_get_NumberOfEventRegs = 1281770206,
        /// <summary>
        /// viewActive, both acknowledge codes, getSummaryEntry and clearSummary have the same
        /// values as their Events counterparts, so a code has to be read together with its entity.
        /// </summary>
        eDiagnosticsFC_viewActive = 1170055233,
        eDiagnosticsFC_acknowledgeActiveEvent = -1845164752,
        eDiagnosticsFC_acknowledgeByGid = -1923951341,
        eDiagnosticsFC_acknowledgeBySid = -1923164909,
        eDiagnosticsFC_getEventIndexData = 822270530,
        eDiagnosticsFC_getEventHistoryEntry = 123105873,
        eDiagnosticsFC_clearHistory = -1402960227,
        eDiagnosticsFC_getSummaryEntry = -688470531,
        eDiagnosticsFC_clearSummary = -915822944,
        eDiagnosticsFC_getEventReg = 1907722489,
        eDiagnosticsFC_getEventRegItem = -717664538,
    }
}
