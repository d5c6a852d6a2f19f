/*
 * Exposes the native "qs1r" library as static P/Invoke methods, and adds two helpers that build a
 * file path and pass it to the firmware or FPGA loader. Most imports return an int, while the LO
 * frequency and correction offset getters return a float. The block, I2C, EEPROM and ID register
 * calls take raw pointers, so callers need unsafe code and buffers that stay pinned and hold at
 * least the requested length for the whole call. The helpers call native code only when the file
 * exists, and otherwise return -1.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace qs1r_revc
{
    /// <summary>
    /// Holds no instance state: every member is static, so callers use it directly without creating
    /// an instance.
    /// </summary>
    public class QS
    {
        // Set clock calibration

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_ClockCal(float clockf);

        // Set USB Vendor and Product IDs

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_ID(int vid, int pid);

        // Read back current USB VID and PID

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Get_VID();

        /// <summary>
        /// Read back separately from Get_VID, so the pair takes two native calls.
        /// </summary>
        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Get_PID();

        // Get firmware version

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Get_Version();

        // Initialize QS1R

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Init_QS1R();

        // Initialize QS1R, EP0 only

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Init_QS1R_EP0ONLY();

        // Quit QS1R

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Quit_QS1R();

        // Set frequency, CH0

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_Frequency_CH0(float frequency, float correction);

        // Set frequency, CH1

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_Frequency_CH1(float frequency, float correction);

        // Set ADC Correction

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_DC_Offset_ADC(int correction);

        // Set Decimation, CH0

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH0_STG1_Decimation(int deci);

        /// <summary>
        /// Each decimation stage of CH0 is set by its own call with its own value.
        /// </summary>
        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH0_STG2_Decimation(int deci);

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH0_STG3_Decimation(int deci);

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH0_STG4_Decimation(int deci);

        // Set Decimation, CH1

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH1_STG1_Decimation(int deci);

        /// <summary>
        /// CH1 has the same four separate stage setters as CH0.
        /// </summary>
        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH1_STG2_Decimation(int deci);

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH1_STG3_Decimation(int deci);

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_CH1_STG4_Decimation(int deci);

        // Set Control Register ( CH0_SELECT/SWAP/OV_TEST, CH0_RCV_SINK, CH1_RCV_SINK, CH0_XMT/RCV )

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_Control_Register(int val);

        // Get Data from Bulk Pipe : Byte Block

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int Get_Block_Byte_CH0(byte* buffer, int length);

        /// <summary>
        /// The native side writes through a raw pointer, so buffer must hold at least length bytes
        /// and stay fixed until the call returns.
        /// </summary>
        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int Get_Block_Byte_CH1(byte* buffer, int length);

        // Get Block : Int32

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int Get_Block_Int32_CH0(int* re, int* im, int blocksize);

        /// <summary>
        /// The real and imaginary parts arrive through two separate pointers, so the caller pins
        /// two buffers for the one call.
        /// </summary>
        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int Get_Block_Int32_CH1(int* re, int* im, int blocksize);

        // Write Block : Int32 to DAC

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int Write_Block_Int32_DAC(int* re, int* im, int blocksize);

        // Get CH0 LO Frequency

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern float Get_LOFrequency_CH0();

        // Get CH1 LO Frequency

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern float Get_LOFrequency_CH1();

        // Get CH0 Correction Offset

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern float Get_CorrectionOffset_CH0();

        // Get CH1 Correction Offset

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern float Get_CorrectionOffset_CH1();
 
        // Load Firmware

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int LoadFirmware(int VID, int PID, string filename);

        // Load FPGA

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int LoadFPGA(int VID, int PID, string filename);

        // Read I2C 

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int ReadI2C(int i2c_addr, byte* buffer, int length);

        // Write I2C 

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int WriteI2C(int i2c_addr, byte* buffer, int length);

        // Read EEPROM 

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int ReadEEPROM(int i2c_addr, int offset, byte* buffer, int length);

        // Write EEPROM

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int WriteEEPROM(int i2c_addr, int offset, byte* buffer, int length);

        // Set Randomizer

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_Randomizer(int val);

        // Set Dither

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_Dither(int val);

        // Set PGA

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Set_PGA(int val);

        // Get CH0 Decimation Register

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Get_DecimationRegister_CH0();

        // Get CH1 Decimation Register

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        public static extern int Get_DecimationRegister_CH1();

        // Get ID Register

        [DllImport("qs1r", CharSet = CharSet.Ansi)]
        unsafe public static extern int Get_IDRegister(byte* buffer,int length);

        /// <summary>
        /// Returns -1 when the joined path does not exist; otherwise it returns whatever
        /// LoadFirmware returns, unchanged.
        /// </summary>
        public static int LoadQS1RFirmware(string path, string filename)
        {
            // Joins with a literal backslash, so "C:\fw" and "a.bin" give "C:\fw\a.bin"; a path
            // that already ends in a backslash gets a second one.
            string fwpath = path + "\\" + filename;
            // File.Exists returns false rather than throwing for a path that is empty, invalid or
            // not accessible, so such input falls through to -1 and never reaches native code.
            if (File.Exists(fwpath))
            {
                // The fixed values 65534 and 8 are passed as the VID and PID arguments; the IDs
                // read back by Get_VID and Get_PID are not used here.
                return QS.LoadFirmware(65534, 8, fwpath);
            }
            // A -1 from this line looks the same to the caller as a -1 the native loader might
            // return.
            return -1;
        }

        /// <summary>
        /// Mirrors LoadQS1RFirmware but calls LoadFPGA, with the same path joining and the same -1
        /// result for a missing file.
        /// </summary>
        public static int LoadQS1R_FPGA(string path, string filename)
        {
            string fpgapath = path + "\\" + filename;
            // The existence check makes a missing FPGA file fail here instead of inside the native
            // loader.
            if (File.Exists(fpgapath))
            {
                // Uses the same fixed VID and PID values as the firmware loader, so both loads
                // take the same two arguments.
                return QS.LoadFPGA(65534, 8, fpgapath);
            }
            return -1;
        }


    }
}
