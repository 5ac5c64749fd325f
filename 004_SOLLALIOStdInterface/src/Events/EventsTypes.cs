/*
 * Plain value types that EventsSkeleton fills through IEaoEvents out parameters and then
 * serializes field by field: a summary entry, a log entry and the currently active entry. Each
 * constructor assigns its arguments directly to the public fields with no checks, so HelpText may
 * be null and any numeric value is accepted.
 */
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Events {
    public struct EventSummaryEntry {
        public uint TimestampIn;
        public uint TimestampOut;
        public uint Counter;
        public ushort SID;
        public ushort GID;
        public string HelpText;

        public EventSummaryEntry(uint p_uiTimestampIn, uint p_uiTimestampOut, uint p_uiCounter, ushort p_usSID, ushort p_usGID, string p_osHelpText) {
            this.TimestampIn = p_uiTimestampIn;
            this.TimestampOut = p_uiTimestampOut;
            this.Counter = p_uiCounter;
            this.SID = p_usSID;
            this.GID = p_usGID;
            this.HelpText = p_osHelpText;
        }
    }

    /// <summary>
    /// Holds a single timestamp, where EventSummaryEntry holds an in and out pair plus a counter.
    /// </summary>
    public struct EventLogEntry {
        public uint Timestamp;
        public ushort SID;
        public ushort GID;
        public string HelpText;
        public bool Persistence;

        public EventLogEntry(uint p_uiTimestamp, ushort p_usSID, ushort p_usGID, string p_osHelpText, bool p_bPersistence) {
            this.Timestamp = p_uiTimestamp;
            this.SID = p_usSID;
            this.GID = p_usGID;
            this.HelpText = p_osHelpText;
            this.Persistence = p_bPersistence;
        }
    }

    /// <summary>
    /// Adds a Severity byte that the log and summary entries do not have.
    /// </summary>
    public struct ActiveEntry {
        public ushort SID;
        public ushort GID;
        public string HelpText;
        public byte Severity;
        public bool Persistence;

        public ActiveEntry(ushort p_usSID, ushort p_usGID, string p_osHelpText, byte p_btSeverity, bool p_bPersistence) {
            this.SID = p_usSID;
            this.GID = p_usGID;
            this.HelpText = p_osHelpText;
            this.Severity = p_btSeverity;
            this.Persistence = p_bPersistence;
        }
    }
}
