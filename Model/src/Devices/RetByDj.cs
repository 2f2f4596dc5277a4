/*
 * Byte status codes returned by motor zeroing. Each member's Description is its message text,
 * which GetEnumDiscriptionExtension returns, and only 0x00 carries the success text.
 */
using System.ComponentModel;

namespace Model.Devices
{
    /// <summary>
    /// 电机归零返回状态
    /// </summary>
    public enum RetByDj : byte
    {
        [Description("电机归零成功！")]
        aligningSuccessed = 0x00,

        [Description("AWG电机归零异常！")]
        WARING_AWG_EXCEPTION = 0x01,

        [Description("BT电机归零异常！")]
        WARING_BT_EXCEPTION = 0x02,

        [Description("QZ电机归零异常！")]
        WARING_QZ_EXCEPTION = 0x03,

        [Description("MTZ电机归零异常！")]
        WARING_MTZ_EXCEPTION = 0x04,

        [Description("GZ电机归零异常！")]
        WARING_GZ_EXCEPTION = 0x05,
    }
}
