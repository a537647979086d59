using System;
using size_t = System.UInt32;

namespace xiApi.NET
{
    /// <summary>Defines what is to apply decimation - FPGA or CPU</summary> 
    public static class DEC_SELECTOR
    {
        public const int BIN_SELECT_SENSOR = 0;         /// <Performed by sensor>
        public const int BIN_SELECT_DEVICE_FPGA = 1;    /// <Performed by device FPGA>
        public const int BIN_SELECT_HOST_CPU = 2;       /// <Performed by host CPU>
    }


    /// <summary>Allows to select operation mode of decimation.</summary>
    public static class DEC_PATTERN
    {
        public const int DEC_MONO = 0;           /// <Monochromatic>
        public const int DEC_BAYER = 1;          /// <Bayer pattern>
    }
    /// <summary>
    /// Same numbering as DEC_SELECTOR: 0 is the sensor, 1 the device FPGA and 2 the host CPU, so
    /// one int can be passed to either selector.
    /// </summary>
    public static class BIN_SELECTOR
    {
        public const int BIN_SELECT_SENSOR = 0;         /// <Performed by sensor>
        public const int BIN_SELECT_DEVICE_FPGA = 1;    /// <Performed by device FPGA>
        public const int BIN_SELECT_HOST_CPU = 2;       /// <Performed by host CPU>
    }


    /// <summary>Allows to select operation mode of binning.</summary>
    public static class BIN_PATTERN
    {
        /// <summary>
        /// Members carry the DEC_ prefix of DEC_PATTERN and the same values, 0 for mono and 1 for
        /// Bayer, so binning and decimation patterns are interchangeable ints.
        /// </summary>
        public const int DEC_MONO = 0;           /// <Monochromatic>
        public const int DEC_BAYER = 1;          /// <Bayer pattern>
    }

    public static class BIN_MODE
    {
        /// <summary>
        /// Sum adds the binned pixels and average divides that total by their count, so 2x2 binning
        /// of four pixels at 10 gives 40 or 10.
        /// </summary>
        public const int BIN_MODE_SUM = 0;
        public const int BIN_MODE_AVERAGE = 1;
    }

    /// <summary>Allows to get or set merged or single channel sources.</summary>
    public static class DP_PARAM_SOURCE_VALUE
    {
        public const int DP_PARAM_CHANNEL_SOURCE_L = 0;
        public const int DP_PARAM_CHANNEL_SOURCE_H = 1;
        public const int DP_PARAM_CHANNEL_SOURCE_LH = 2;
        /// <summary>
        /// Values 0 to 3 are consecutive; MERGED is 3, one above LH.
        /// </summary>
        public const int DP_PARAM_CHANNEL_SOURCE_MERGED = 3;
    }

    /// <summary>Defines what is to apply the data processing (DP) chain - sensor, FPGA or CPU.</summary> 
    public static class DP_PROC_UNIT_SELECTOR
    {
        public const int DP_PROC_UNIT_SENSOR = 0;        /// <Performed by sensor>
        public const int DP_PROC_UNIT_FPGA = 1;          /// <Performed by device FPGA>
    }

    /// <summary>Limited to 0 or 1.</summary>
    public static class LENS_MODE
    {
        public const int OFF = 0;
        public const int ON = 1;
    }

    /// <summary>Allows to control the temperature control mode.</summary>
    public static class TEMP_CONTROL_MODE
    {
        public const int TEMP_CTRL_MODE_OFF = 0;         /// <Temperature control OFF>
        public const int TEMP_CTRL_MODE_AUTO = 1;        /// <Temperature control Automatic>
        /// <summary>
        /// Only this member has the XI_ prefix, unlike OFF and AUTO; callers must use that name.
        /// </summary>
        public const int XI_TEMP_CTRL_MODE_MANUAL = 2;    /// <Temperature control Manual>
    }
}
