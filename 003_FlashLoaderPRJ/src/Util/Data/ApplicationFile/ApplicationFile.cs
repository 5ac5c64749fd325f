/*
 * Reads and writes application images in a binary format tagged "BTA". Each image is a fixed
 * header with data length, CRC16, name, type, version and build number, followed by the raw data
 * packets. saveFile writes the header with placeholder bytes, writes the packets while summing
 * their length and CRC, then seeks back to fill in the placeholders. loadFile checks the tag,
 * reads the header, splits the data into 118-byte packets and compares the CRC over them with the
 * stored one. Text fields are ASCII, padded with zeros or cut to fixed widths.
 */
using FlashLoader_PRJ.Util.Data.Protection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FlashLoader_PRJ.Util.Data.ApplicationFile
{
    public class ApplicationFile
    {
        #region -- Attributes -----------------------------------------------

        private static ASCIIEncoding as_oEncoding = new ASCIIEncoding();

        public string a_osName;
        public byte a_bType;
        public string a_osVersion;
        public string a_osBuildNr;
        #endregion -- Attributes --------------------------------------------

        #region -- Properties -----------------------------------------------

        public string ApplicationName
        {
            get { return a_osName; }
            set { a_osName = value; }
        }

        public byte ApplicationType
        {
            get { return a_bType; }
            set { a_bType = value; }
        }

        public string ApplicationVersion
        {
            get { return a_osVersion; }
            set { a_osVersion = value; }
        }

        public string ApplicationBuildNr
        {
            get { return a_osBuildNr; }
            set { a_osBuildNr = value; }
        }

        /// <summary>
        /// The same list instance is returned, so callers fill it directly before saveFile, and
        /// loadFile clears and refills it.
        /// </summary>
        public List<byte[]> ApplicationDataPackets
        {
            get
            {
                return a_oApplicationDataPackets;
            }
        }
        private List<byte[]> a_oApplicationDataPackets = new List<byte[]>();
        #endregion -- Attributes --------------------------------------------

        #region -- Constructors ---------------------------------------------
        public ApplicationFile()
        {
        }
        #endregion -- Constructors ------------------------------------------

        #region -- Methods -----------------------------------------------
        public void saveFile(string p_osApplicationFile)
        {
            CRC16 oCRC = new CRC16();
            BinaryWriter oBinaryWriter = new BinaryWriter(new StreamWriter(p_osApplicationFile).BaseStream);
            uint uiCount = 0;

            //*** Write Header
            oBinaryWriter.Write(getStringBytes("BTA", 3));
            // Six placeholder bytes reserve room for the 4-byte length and the 2-byte CRC, which
            // are written later at offset 3.
            oBinaryWriter.Write(getStringBytes("", 6));

            //*** Write Application Info
            oBinaryWriter.Write(getStringBytes(a_osName, 14));
            // One zero padding byte sits before the type byte; loadFile reads past it.
            oBinaryWriter.Write(getStringBytes("", 1));
            oBinaryWriter.Write(a_bType);
            oBinaryWriter.Write(getStringBytes(a_osVersion, 8));
            oBinaryWriter.Write(getStringBytes(a_osBuildNr, 8));

            //*** Write Data
            foreach (byte[] abtDataPacket in a_oApplicationDataPackets)
            {
                oBinaryWriter.Write(abtDataPacket);
                uiCount += (uint)abtDataPacket.Length;
                // Length and CRC cover only the packet data, not the header.
                oCRC.addData(abtDataPacket);
            }

            //*** Write length of application data
            oBinaryWriter.Seek(3, SeekOrigin.Begin);
            oBinaryWriter.Write(uiCount);
            oBinaryWriter.Write(oCRC.CRC);
            oBinaryWriter.Flush();
            oBinaryWriter.Close();
        }

        public void loadFile(string p_osApplicationFile)
        {
            CRC16 oCRC = new CRC16();
            BinaryReader oBinaryReader = new BinaryReader(new StreamReader(p_osApplicationFile).BaseStream);
            uint uiDataSize = 0;
            ushort ushCRCSum = 0;

            //*** Check identification string
            if (!as_oEncoding.GetString(oBinaryReader.ReadBytes(3)).Equals("BTA"))
            {
                throw new Exception("Invalid BTA file");
            }

            a_oApplicationDataPackets.Clear();
            //*** Read data length and crc
            uiDataSize = oBinaryReader.ReadUInt32();
            ushCRCSum = oBinaryReader.ReadUInt16();

            //*** Read Application infos
            a_osName = getStringFromBytes(oBinaryReader.ReadBytes(14));
            // The first read takes the padding byte written by saveFile; the second gives the
            // type.
            a_bType = (byte)oBinaryReader.ReadBytes(1).GetValue(0);
            a_bType = (byte)oBinaryReader.ReadBytes(1).GetValue(0);
            a_osVersion = getStringFromBytes(oBinaryReader.ReadBytes(8));
            a_osBuildNr = getStringFromBytes(oBinaryReader.ReadBytes(8));

            //*** Read data packets
            for (uint uiCount = 0; uiCount < uiDataSize; uiCount += 118)
            {
                // Packets of up to 118 bytes are read until the running count reaches the stored
                // length. Example: a length of 236 gives two packets, and a length of 200 also
                // gives two.
                byte[] abtData = oBinaryReader.ReadBytes(118);
                a_oApplicationDataPackets.Add(abtData);
                oCRC.addData(abtData);
            }
            // The CRC is checked only after the file is closed, so on a mismatch the packet list
            // already holds the data that was read.
            oBinaryReader.Close();

            //*** Check crc
            if (ushCRCSum != oCRC.CRC)
            {
                throw new Exception("CRC Error in BTA file");
            }
        }

        /// <summary>
        /// Returns exactly p_bStringSize bytes: the ASCII text cut to that size or padded with
        /// zeros. Example: "V1.2" with size 8 gives the four characters followed by four zero
        /// bytes.
        /// </summary>
        private byte[] getStringBytes(string p_osString, byte p_bStringSize)
        {
            byte[] abtResultArray = as_oEncoding.GetBytes(new string('\0', p_bStringSize));
            byte[] abtTempArray = as_oEncoding.GetBytes(p_osString);

            for (int iIdx = 0; iIdx < p_bStringSize; iIdx++)
            {
                if (iIdx < abtTempArray.Length)
                {
                    abtResultArray[iIdx] = abtTempArray[iIdx];
                }
            }
            return (abtResultArray);
        }

        private string getStringFromBytes(byte[] p_abtBytes)
        {
            // A zero is appended so IndexOf always finds one; the result is the text up to the
            // first zero, or the whole field when it holds none.
            string osTemp = as_oEncoding.GetString(p_abtBytes) + '\0';
            osTemp = osTemp.Substring(0, osTemp.IndexOf('\0'));
            return (osTemp);
        }
        #endregion
    }
}
