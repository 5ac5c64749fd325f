/*
 * Holds a run of bytes that starts at a fixed address and can cut it into consecutive records of a
 * set size. Bytes are appended with addData, and Count, NextAddress and Data are all read from the
 * same growing list.
 */
using System;
using System.Collections.Generic;

namespace FlashLoader_PRJ.Util.Data.SRecord
{
    class DataRecord
    {
        private UInt32 a_uiAddress;
        private List<byte> a_oDataList = new List<byte>();

        public DataRecord(UInt32 p_uiAddress)
        {
            this.a_uiAddress = p_uiAddress;
        }
        public UInt32 Address
        {
            get
            {
                return this.a_uiAddress;
            }
        }
        public UInt32 Count
        {
            get
            {
                return (UInt32)this.a_oDataList.Count;
            }
        }
        /// <summary>
        /// Address one past the last byte held. With nothing added it equals Address.
        /// </summary>
        public UInt32 NextAddress
        {
            get
            {
                return this.a_uiAddress + this.Count;
            }
        }
        public byte[] Data
        {
            get
            {
                return this.a_oDataList.ToArray();
            }
        }
        public void addData(byte[] p_abtDataBytes)
        {
            this.a_oDataList.AddRange(p_abtDataBytes);
        }
        /// <summary>
        /// Steps from Address to NextAddress in strides of p_uiDataSize. Each piece gets a full
        /// stride except the last, which takes what remains. Example: 10 bytes at 0x100 with size 4
        /// give pieces at 0x100 (4 bytes), 0x104 (4) and 0x108 (2). An empty record returns an
        /// empty list.
        /// </summary>
        public List<DataRecord> splitRecord(UInt32 p_uiDataSize)
        {
            List<DataRecord> l_oDataRecordList = new List<DataRecord>();
            DataRecord l_oDataRecord;
            for (uint l_uiAddress = this.Address; l_uiAddress < this.NextAddress; l_uiAddress += p_uiDataSize)
            {
                l_oDataRecord = new DataRecord(l_uiAddress);
                l_oDataRecordList.Add(l_oDataRecord);
                if (l_uiAddress + p_uiDataSize < NextAddress)
                {
                    l_oDataRecord.addData(this.a_oDataList.GetRange((int)(l_uiAddress - Address), (int)p_uiDataSize).ToArray());
                }
                else
                {
                    l_oDataRecord.addData(this.a_oDataList.GetRange((int)(l_uiAddress - Address), (int)(NextAddress - l_uiAddress)).ToArray());
                }
            }
            return l_oDataRecordList;
        }
    }
}
