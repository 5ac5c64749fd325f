using System.Runtime.InteropServices;
using System;

namespace SOLLALIO.StdInterface.Events
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Events.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("058E749D-14C0-A3A0-EBAD-0C54523BF74F")]
    public interface IEaoEvents
    {
        /// <summary>
        /// Attribute containing the Namur status selection. Allowed values are: Event driven, fixed during max delay time.
        /// Event driven: The status is set when the event occures and reset when the event disappears.
        /// Fixed during max delay time: When the event occures the status is set to the selection and stays there until max delay time reached or delays have been cleared.
        /// </summary>
        byte WorkMode { get; set; }

        /// <summary>
        /// Attribute containing the NamurPrioritizer number.
        /// </summary>
        byte PrioritizerNumber { get; set; }

        /// <summary>
        /// Attribute containing the number of NamurPrioritizers.
        /// </summary>
        byte NumberOfPrioritizers { get; }

        /// <summary>
        /// Attribute containing the number of summary entries.
        /// </summary>
        byte NumberOfSummaryEntries { get; }

        /// <summary>
        /// Attribute containing the number of changes which took place in Namur events log register.
        /// </summary>
        uint SummaryChangeCounter { get; }

        /// <summary>
        /// Attribute containing the number of log entries.
        /// </summary>
        byte NumberOfLogEntries { get; }

        /// <summary>
        /// Attribute containing the number of changes which took place in Namur events log register.
        /// </summary>
        uint LogChangeCounter { get; }

        /// <summary>
        /// This method returns the currently active namur events of the selected prioritizer.
        /// </summary>
        /// <param name="returnStruct">Contains the currently active namur events of the selected prioritizer.</param>
        void viewActive(out ActiveEntry returnStruct);

        /// <summary>
        /// This method triggers a Namur event.
        /// </summary>
        /// <param name="sID">Synonymous ID of the event.</param>
        void triggerBySid(uint sID);

        /// <summary>
        /// This method clears a Namur event with given Synonymous identification number.
        /// </summary>
        /// <param name="sID">Synonymous ID of the event.</param>
        void acknowledgeBySid(uint sID);

        /// <summary>
        /// This method triggers a Namur event.
        /// </summary>
        /// <param name="gID">Global ID of the event.</param>
        void triggerByGid(uint gID);

        /// <summary>
        /// This method clears a Namur event with given Global identification number.
        /// </summary>
        /// <param name="gID">Global ID of the event.</param>
        void acknowledgeByGid(uint gID);

        /// <summary>
        /// This method returns the requested summary register entry of the event history.
        /// </summary>
        /// <param name="returnStruct">EventSummaryEntry: entry description.</param>
        /// <param name="entryNumber">The number of the summary entry.</param>
        void getSummaryEntry(out EventSummaryEntry returnStruct, byte entryNumber);

        /// <summary>
        /// This method clears the event summary register.
        /// </summary>
        void clearSummary();

        /// <summary>
        /// This method returns the requested log register entry of the event log.
        /// </summary>
        /// <param name="returnStruct">Contains the Log register entry.</param>
        /// <param name="entryNumber">The number of the log entry.</param>
        void getLogEntry(out EventLogEntry returnStruct, byte entryNumber);

        /// <summary>
        /// This method clears the event log register.
        /// </summary>
        void clearLog();
    }

    /// <summary>
    /// Function codes for IEaoEvents members. They must match the device's codes. Several values
    /// equal those in eDiagnosticsFunctionCodes for the same-named operations.
    /// </summary>
    internal enum eEventsFunctionCodes
    {
        eEventsFC_get_WorkMode = 445506692,
        eEventsFC_set_WorkMode = 445525448,
        /// <summary>
        /// PrioritizerNumber selects the prioritizer that viewActive reports on. Write it before
        /// calling viewActive when a different prioritizer is meant.
        /// </summary>
        eEventsFC_get_PrioritizerNumber = -807059658,
        eEventsFC_set_PrioritizerNumber = 122298978,
        eEventsFC_get_NumberOfPrioritizers = -1063148104,
        eEventsFC_get_NumberOfSummaryEntries = -908731901,
        /// <summary>
        /// The change counters are read-only uint values. Compare them between reads to see whether
        /// the summary or log has changed.
        /// </summary>
        eEventsFC_get_SummaryChangeCounter = 454138044,
        eEventsFC_get_NumberOfLogEntries = -1107837468,
        eEventsFC_get_LogChangeCounter = -323861006,
        eEventsFC_viewActive = 1170055233,
        /// <summary>
        /// Trigger and acknowledge come in Sid and Gid variants with distinct codes. The ID
        /// argument type is the same for both, so the code decides how the ID is read.
        /// </summary>
        eEventsFC_triggerBySid = 1935241591,
        eEventsFC_acknowledgeBySid = -1923164909,
        eEventsFC_triggerByGid = 1936028023,
        eEventsFC_acknowledgeByGid = -1923951341,
        /// <summary>
        /// getSummaryEntry and getLogEntry take the entry number as a byte argument. One code
        /// covers every entry.
        /// </summary>
        eEventsFC_getSummaryEntry = -688470531,
        eEventsFC_clearSummary = -915822944,
        eEventsFC_getLogEntry = -1117794527,
        eEventsFC_clearLog = -1203460133,
    }
}
