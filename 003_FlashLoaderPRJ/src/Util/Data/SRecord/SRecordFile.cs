namespace FlashLoader_PRJ.Util.Data.SRecord
{
    /// <summary>
    /// Defines the enumeration of the SRecord types.
    /// </summary>
    internal enum S_RecordType : byte
    {
        S0 = 0, // header
        S1 = 1, // record with 16 bit start addr.. 
        S2 = 2, // record with 24 bit start addr.  
        S3 = 3, // record with 32 bit start addr.  
        /// <summary>
        /// Count record holding the number of preceding data records.
        /// </summary>
        S5 = 5, // number of S1 or S2 or S3 (1-3 bytes)
        S7 = 7, // termination record with 32 bit start addr.
        S8 = 8, // termination record with 24 bit start addr.
        S9 = 9  // termination record with 16 bit start addr.
    }

    /// <summary>
    /// Container object for SRecords.
    /// </summary>
    internal struct S_Record
    {
        /// <summary>
        /// Record type, which decides how many address bytes a record carries.
        /// </summary>
        public S_RecordType a_enType;
        /// <summary>
        /// Byte count field as stored in the record.
        /// </summary>
        public byte         a_btCount;
        public uint         a_uiAddress;
        public byte[]       a_abtData; 
    }

} // namespace FlashLoader_PRJ.Util.Data.SRecord
