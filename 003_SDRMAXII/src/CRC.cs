namespace SDRMAXII
{
    /// <summary>
    /// Reflected CRC-32 using polynomial 0xEDB88320. Initial value and final XOR are left to the
    /// caller.
    /// </summary>
    class CRC
    {
        private uint[] CRC_Table32;
        private const uint Poly32 = 0xEDB88320;                         // CRC32

        public CRC()
        {
            MakeCRC_Table32();
        }

        // Slow CRC32 calculation without the table
        // The higher performance table-driven version should produce the same results
        public uint UpdateCRC32_Slow(uint crc, byte b)
        {
            // The low byte is consumed by the bit loop, and the remaining 24 bits are shifted down
            // and merged afterwards.
            uint shiftUpper = (crc >> 8) & 0xFFFFFF;                // CRC right 8 bits
            crc = (crc & 0xFF) ^ b;                                 // Next eight bits
            for (int shift = 8; shift > 0; shift--)
            {
                if ((crc & 0x00000001) != 0)
                {
                    crc = (crc >> 1) & 0x7FFFFFFF;                  // Shift CRC to the right 1 bit
                    crc ^= Poly32;                                  // CRC32 Polynomial XOR
                }
                else
                {
                    crc = (crc >> 1) & 0x7FFFFFFF;                  // Shift CRC to the right 1 bit
                }
            }

            return crc ^ shiftUpper;
        }

        /// <summary>
        /// One table lookup per byte. It gives the same result as UpdateCRC32_Slow for any crc and
        /// b.
        /// </summary>
        public uint UpdateCRC32_Fast(uint crc, byte b)
        {
            return ((crc >> 8) & 0xFFFFFF) ^ CRC_Table32[(crc & 0xFF) ^ b];
        }

        private void MakeCRC_Table32()
        {
            if (CRC_Table32 == null)
            {
                CRC_Table32 = new uint[256];
            }

            // 256 values representing ASCII character codes.
            for (uint i = 0; i < 256; i++)
            {
                uint value = i;
                for (int shift = 8; shift > 0; shift--)
                {
                    if ((value & 0x00000001) != 0)
                    {
                      value = (value >> 1) & 0x7FFFFFFF;           // Shift right 1 bit
                      value ^= Poly32;                             // CRC32 Polynomial XOR
                    }
                    else
                    {
                        value = (value >> 1) & 0x7FFFFFFF;         // Shift right 1 bit
                    }
                }

                CRC_Table32[i] = value;
            }
        }
    }
}
