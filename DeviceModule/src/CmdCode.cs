/*
 * Command codes for the instrument, from CMD_NULL at zero up to CMD_UNKNOWN at 0xFF, so every code
 * fits in one byte. Most settings have a get/set pair on adjacent codes. The CMD_DEBUG_ entries
 * start at 0x30.
 */
namespace DeviceModule
{
    internal enum CmdCode
    {
        /// <summary>
        /// Zero is reserved as the empty code and is not a real command.
        /// </summary>
        CMD_NULL = 0x00,

        /// <summary>
        /// Codes run on without gaps from 0x01 to 0x3C, so a new command would take the next unused
        /// value rather than reuse one.
        /// </summary>
        CMD_SET_TIME = 0x01,
        CMD_SET_TEST_AREA = 0x02,
        CMD_GET_TEST_AREA = 0x03,
        CMD_SET_LCD_BK = 0x04,
        CMD_GET_LCD_BK = 0x05,
        CMD_FW_UPGRADE = 0x06,
        CMD_GET_VERSION = 0x07,
        CMD_GET_PRODUCT_SN = 0x08,
        CMD_SET_LCD_BK_DELAY = 0x09,
        CMD_GET_LCD_BK_DELAY = 0x0A,
        CMD_GET_TOTAL_HIT_TIMES = 0x0B,
        CMD_GET_COMPONENT_COUNT = 0x0C,
        CMD_GET_COMPONENT_ID = 0x0D,
        CMD_GET_COMPONENT_TEST_POINT_COUNT = 0x0E,
        CMD_GET_TEST_POINT_DATA = 0x0F,
        CMD_DELETE_COMPONENT = 0x10,
        CMD_DEFRAG = 0x11,
        CMD_QUERY_DEFRAG_OK = 0x12,
        CMD_FORMAT = 0x13,
        CMD_QUERY_FORMAT_OK = 0x14,
        CMD_QUERY_NEED_DEFRAG = 0x15,

        CMD_EMULATE_HIT = 0x16,

        CMD_GET_TEST_POINT_UNIT = 0x17,
        CMD_SET_DEL_PERMISSION = 0x18,
        CMD_GET_DEL_PERMISSION = 0x19,
        CMD_SET_REBOUND_FILTER = 0x1A,
        CMD_GET_REBOUND_FILTER = 0x1B,
        CMD_SET_TEST_AREA_RANGE = 0x1C,
        CMD_GET_TEST_AREA_RANGE = 0x1D,
        CMD_GET_DATA_VERSION = 0x1E,
        CMD_GET_TOTAL_RUN_TIME = 0x1F,
        CMD_GET_TOTAL_COMPONENT_COUNT = 0x20,
        CMD_GET_TIME = 0x21,
        CMD_RESET_PARAM = 0x22,
        /// <summary>
        /// Here the getter comes before the setter (0x23 then 0x24), unlike the earlier pairs where
        /// set comes first. A get code therefore cannot be found from its set code by a fixed
        /// offset; the same reversal repeats at 0x27 and 0x2D.
        /// </summary>
        CMD_GET_SLEEP_TIMEOUT = 0x23,
        CMD_SET_SLEEP_TIMEOUT = 0x24,
        CMD_REBOOT = 0x25,
        CMD_GET_FILE_COUNT_INFO = 0x26,

        CMD_GET_SAMPLING_VALUE_OFFSET = 0x27,
        CMD_SET_SAMPLING_VALUE_OFFSET = 0x28,

        CMD_GET_IFLASH_DATA = 0x29,
        CMD_GET_SFLASH_DATA = 0x2A,
        CMD_SET_TO_DEBUG = 0x2B,
        CMD_GET_DEVICE_SN = 0x2C,
        CMD_GET_POWEROFF_TIMEOUT  = 0x2D,
        CMD_SET_POWEROFF_TIMEOUT = 0x2E,

        CMD_SET_DURABILITY_TEST = 0x2F,

        CMD_DEBUG_LCD_SHOW_ALL = 0x30,
        CMD_DEBUG_GET_KEY_STATE = 0x31,
        CMD_DEBUG_GET_HALL_SENSOR_STATE = 0x32,

        CMD_DEBUG_TEST_FLASH = 0x33,
        CMD_DEBUG_GET_RTC_INIT_RESULT = 0x34,
        CMD_DEBUG_TEST_COUNTER = 0x35,

        CMD_DEBUG_SET_DEBUG_STATE = 0x36,
        CMD_DEBUG_GET_DEBUG_STATE = 0x37,
        CMD_DEBUG_SET_DEVICE_SN = 0x38,


        CMD_GET_USER_PARAM = 0x39,
        CMD_SET_USER_PARAM = 0x3A,
        CMD_DEBUG_GET_CURRENT_REBOUND_VALUE = 0x3B,
        CMD_DEBUG_SET_PRODUCT_SN = 0x3C,

        /// <summary>
        /// Values 0x3D through 0x43 are unassigned, and the curve commands resume at 0x44.
        /// </summary>
        CMD_DEBUG_SET_CURVE_INFO = 0x44,
        CMD_DEBUG_SET_CURVE_DATA = 0x45,

        /// <summary>
        /// 0xFF is the top one-byte value and sits apart from the assigned range.
        /// </summary>
        CMD_UNKNOWN = 0xff,
    }
}
