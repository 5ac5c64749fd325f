/*
 * Reads a text file of Motorola S-records into a shared list and turns the data records of one
 * chosen type into DataRecord blocks. loadFile must run first: it clears and refills the list,
 * parsing each line through parseRecordString, which checks the checksum, and then checks the
 * header and the S5 record count. getDataRecords walks that list, merges records whose addresses
 * continue one another, and splits each merged block by the requested size.
 */
using FlashLoader_PRJ.Util.Data.SRecord;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FlashLoader_PRJ.Util.Data.SRecord
{
    class S_RecordReader
    {
        /// <summary>
        /// Holds the parsed records in file order; getDataRecords returns an empty list until
        /// loadFile has filled this.
        /// </summary>
        private List<S_Record> a_oS_RecordList = new List<S_Record>();

        #region -- Constructors ---------------------------------------------

        public S_RecordReader()
        {
        }

        #endregion -- Constructors ------------------------------------------

        #region -- Methods --------------------------------------------------

        public void loadFile(string p_osRunFile)
        {
            System.IO.StreamReader oStreamReader = new StreamReader(p_osRunFile, Encoding.Default);
            // Cleared so that loading a second file does not append to the records of the first.
            a_oS_RecordList.Clear();

            while (!oStreamReader.EndOfStream)
            {
                a_oS_RecordList.Add(parseRecordString(oStreamReader.ReadLine()));      
            }
            oStreamReader.Close();
            
            // An empty file leaves the list empty, so this index throws
            // ArgumentOutOfRangeException instead of the header message.
            if (a_oS_RecordList[0].a_enType != S_RecordType.S0)
            {
                throw (new System.Exception("Missing S-Record Header!"));
            }

            uint uiDataRecordCnt = 0;
            // Counts S1/S2/S3 records as they appear; an S5 record carries the expected count in
            // its address field. For example, three data records followed by S5 with address 0003
            // pass. A file with no S5 record is not checked.
            foreach (S_Record oSRecord in a_oS_RecordList)
            {
                if ((oSRecord.a_enType == S_RecordType.S1) ||
                    (oSRecord.a_enType == S_RecordType.S2) ||
                    (oSRecord.a_enType == S_RecordType.S3))
                {
                    uiDataRecordCnt++;
                }
                else if ((oSRecord.a_enType == S_RecordType.S5) &&
                         (oSRecord.a_uiAddress != uiDataRecordCnt))
                {
                    throw (new System.Exception("Invalid Number of data S-Records!"));
                }
            }
        }

        public List<DataRecord> getDataRecords(byte p_btDataSize, S_RecordType p_enRecordType)
        {
            List<DataRecord> oDataRecordList = new List<DataRecord>();
            List<DataRecord> oSplitDataRecordList = new List<DataRecord>();

            DataRecord oDataRecord = null;
            // Only records of the requested type are taken; the others are skipped. A record
            // starts a new block when there is no current block or its address differs from the
            // current block's NextAddress; otherwise its data is appended.
            foreach (S_Record oS_Record in a_oS_RecordList)
            {
                if (oS_Record.a_enType == p_enRecordType)
                {
                    if (oDataRecord == null)
                    {
                        oDataRecord = new DataRecord(oS_Record.a_uiAddress);
                        oDataRecordList.Add(oDataRecord);
                    }
                    else if (oDataRecord.NextAddress != oS_Record.a_uiAddress)
                    {
                        oDataRecord = new DataRecord(oS_Record.a_uiAddress);
                        oDataRecordList.Add(oDataRecord);
                    }
                    oDataRecord.addData(oS_Record.a_abtData);
                }
            }

            // Each merged block is split by splitRecord with the requested size, and the pieces
            // are joined in block order.
            foreach (DataRecord oSplitDataRecord in oDataRecordList)
            {
                oSplitDataRecordList.AddRange(oSplitDataRecord.splitRecord(p_btDataSize));
            }

            return oSplitDataRecordList;
        }

        private S_Record parseRecordString(string p_osString)
        {
            S_Record oS_Record = new S_Record();
            // Set from the record type: two bytes for S0/S1/S5/S9, three for S2/S8, four for
            // S3/S7. Any other type digit is rejected.
            byte bAddressBytes = 0;

            if (!p_osString.StartsWith("S"))
            {
                throw (new System.Exception("No valid S-Record"));
            }

            //*** record type
            oS_Record.a_enType = (S_RecordType)(Convert.ToByte(p_osString.Substring(1, 1), 16));

            //*** number of remaining bytes
            oS_Record.a_btCount = Convert.ToByte(p_osString.Substring(2, 2), 16);

            //*** parse address length
            if ((oS_Record.a_enType == S_RecordType.S0) ||
                (oS_Record.a_enType == S_RecordType.S1) ||
                (oS_Record.a_enType == S_RecordType.S5) ||
                (oS_Record.a_enType == S_RecordType.S9))
            {
                bAddressBytes = 2;
            }
            else if ((oS_Record.a_enType == S_RecordType.S2) ||
                     (oS_Record.a_enType == S_RecordType.S8))
            {
                bAddressBytes = 3;
            }
            else if ((oS_Record.a_enType == S_RecordType.S3) ||
                     (oS_Record.a_enType == S_RecordType.S7))
            {
                bAddressBytes = 4;
            }
            else
            {
                throw (new System.Exception("No valid S-Record"));
            }

            //*** parse address
            oS_Record.a_uiAddress = Convert.ToUInt32(p_osString.Substring(4, bAddressBytes * 2), 16);

            //*** parse data
            oS_Record.a_abtData = new byte[(oS_Record.a_btCount - bAddressBytes - 1)];

            // The count covers the address, the data and the checksum byte, so an S1 record with
            // count 0x13 holds 19 - 2 - 1 = 16 data bytes. For S1 these start at character 8.
            for (int iIdx = 0; iIdx < oS_Record.a_abtData.Length; iIdx++)
            {
                oS_Record.a_abtData[iIdx] = Convert.ToByte(p_osString.Substring(4 + (2 * bAddressBytes) + (iIdx * 2), 2), 16);
            }

            //*** calculate check sum ***
            byte btCks;
            // The checksum sums the count, each address byte and each data byte in a byte, so the
            // sum wraps modulo 256. Its one's complement is then compared with the last two hex
            // characters of the line.
            btCks = oS_Record.a_btCount;

            //*** add address
            for (byte btIdx = 0; btIdx < bAddressBytes; ++btIdx)
            {
                // Takes the address bytes from lowest to highest, for example 0x34 and then 0x12
                // for address 0x1234.
                btCks += (byte)((oS_Record.a_uiAddress >> (btIdx * 8)) & 0x000000ff);
            }

            //*** add data
            foreach (byte btData in oS_Record.a_abtData)
            {
                btCks += btData;
            }

            //*** 1's complement
            btCks ^= 0xff;

            //*** compare calculated check sum with read check sum
            if (btCks != Convert.ToByte(p_osString.Substring(p_osString.Length - 2, 2), 16))
            {
                throw (new System.Exception("S-Record checksum error!"));
            }

            return oS_Record;
        }
        #endregion -- Methods -----------------------------------------------
    }
}
