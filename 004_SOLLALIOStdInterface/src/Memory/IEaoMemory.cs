using System.Runtime.InteropServices;
using System;

namespace SOLLALIO.StdInterface.Memory
{
    /// <summary>
    /// Minimal core set of instance IDs for the entity eao_Memory.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("0518775C-5514-FF4D-EBAD-046DA243F5F1")]
    public interface IEaoMemory
    {
        /// <summary>
        /// Attribute for setting the memory to write protection mode.
        /// </summary>
        bool WriteProtect { get; set; }

        /// <summary>
        /// Attribute holding the size of the memory in number of bytes.
        /// </summary>
        int Size { get; }

        /// <summary>
        /// Attribute containing the sector size of the serial memory in number of bytes.
        /// </summary>
        int SectorSize { get; }

        /// <summary>
        /// This method writes the given data to the specified address.
        /// </summary>
        /// <param name="data">Contains a single data byte.</param>
        /// <param name="address">Address for writing.</param>
        void write(byte data, uint address);

        /// <summary>
        /// This method writes the given data to the specified address.
        /// </summary>
        /// <param name="data">Array of data to write.</param>
        /// <param name="dataSize">Size of data array.</param>
        /// <param name="address">Address for writing.</param>
        void write_2(byte[] data, int dataSize, uint address);

        /// <summary>
        /// This method writes the given data to the specified address.
        /// </summary>
        /// <param name="data">Array of data to write.</param>
        /// <param name="dataSize"> Size of data array.</param>
        /// <param name="address">Address for writing.</param>
        void write_4(byte[] data, int dataSize, uint address);

        /// <summary>
        /// This method writes the given data to the specified address.
        /// </summary>
        /// <param name="data">Array of data to write.</param>
        /// <param name="dataSize">Size of data array.</param>
        /// <param name="address">Address for writing.</param>
        void write_8(byte[] data, int dataSize, uint address);

        /// <summary>
        /// This method writes the given data to the specified address.
        /// </summary>
        /// <param name="data">Array of data to write.</param>
        /// <param name="dataSize">Size of data array.</param>
        /// <param name="address">Address for writing.</param>
        void write_16(byte[] data, int dataSize, uint address);

        /// <summary>
        /// This method writes the given data to the specified address.
        /// </summary>
        /// <param name="data">Array of data to write.</param>
        /// <param name="dataSize">Size of data array.</param>
        /// <param name="address">Address for writing.</param>
        void write_32(byte[] data, int dataSize, uint address);

        /// <summary>
        /// This method reads one data byte from the selected address.
        /// </summary>
        /// <param name="returnByte">One data byte.</param>
        /// <param name="address">Start address for reading.</param>
        void read(out byte returnByte, uint address);

        /// <summary>
        /// This method reads data from the selected address.
        /// </summary>
        /// <param name="returnArray">Contains the read data.</param>
        /// <param name="returnArraySize">Size of return array.</param>
        /// <param name="address">Start address for reading.</param>
        void read_2(out byte[] returnArray, int returnArraySize, uint address);

        /// <summary>
        /// This method reads data from the selected address.
        /// </summary>
        /// <param name="returnArray">Contains the read data.</param>
        /// <param name="returnArraySize">Size of return array.</param>
        /// <param name="address">Start address for reading.</param>
        void read_4(out byte[] returnArray, int returnArraySize, uint address);

        /// <summary>
        /// This method reads data from the selected address.
        /// </summary>
        /// <param name="returnArray">Contains the read data.</param>
        /// <param name="returnArraySize">Size of return array.</param>
        /// <param name="address">Start address for reading.</param>
        void read_8(out byte[] returnArray, int returnArraySize, uint address);

        /// <summary>
        /// This method reads data from the selected address.
        /// </summary>
        /// <param name="returnArray">Contains the read data.</param>
        /// <param name="returnArraySize">Size of return array.</param>
        /// <param name="address">Start address for reading.</param>
        void read_16(out byte[] returnArray, int returnArraySize, uint address);

        /// <summary>
        /// This method reads data from the selected address.
        /// </summary>
        /// <param name="returnArray">Contains the read data.</param>
        /// <param name="returnArraySize">Size of return array.</param>
        /// <param name="address">Start address for reading.</param>
        void read_32(out byte[] returnArray, int returnArraySize, uint address);
    }

    /// <summary>
    /// Function codes for IEaoMemory members. The values must match the device's codes. Each write
    /// and read width has its own code.
    /// </summary>
    internal enum eMemoryFunctionCodes
    {
        /// <summary>
        /// Size and SectorSize are read-only int values given in bytes.
        /// </summary>
        eMemoryFC_get_Size = 1341378468,
        eMemoryFC_get_SectorSize = -760098571,
        /// <summary>
        /// WriteProtect has get and set codes. Its state applies to the write calls below.
        /// </summary>
        eMemoryFC_get_WriteProtect = 1784173557,
        eMemoryFC_set_WriteProtect = 1784661553,
        /// <summary>
        /// The single-byte write and read have their own codes. The array variants (_2 to _32) each
        /// take an array, a size and a start address.
        /// </summary>
        eMemoryFC_write = 1973027817,
        /// <summary>
        /// The suffix distinguishes separate device functions. Using the code for one width with
        /// data of another width calls a different function.
        /// </summary>
        eMemoryFC_write_2 = -1385606031,
        eMemoryFC_write_4 = 2102792211,
        eMemoryFC_write_8 = -579036977,
        eMemoryFC_write_16 = -1983198964,
        eMemoryFC_write_32 = 384294870,
        /// <summary>
        /// read returns one byte. The read_N variants return an array of the requested size
        /// starting at the given address.
        /// </summary>
        eMemoryFC_read = 431746803,
        eMemoryFC_read_2 = -769349294,
        eMemoryFC_read_4 = -769218222,
        eMemoryFC_read_8 = -770004654,
        eMemoryFC_read_16 = 1887969638,
        eMemoryFC_read_32 = -437498118,
    }
}
