/*
 * Lists bus driver models by fixed protocol codes rather than ordinals; code 0x03 has no member.
 */
namespace WELNORA.Models
{
    public enum DRIVERMODE_BUS
    {
        //以下为总线类型（根据通讯协议）
        YKD2405PR = 0x01,
        YKD2608PR = 0x02,
        SSD2505PR = 0x04,
        SSD2608PR = 0x05,
        YKD2204PR = 0x06,
        YSS57_R = 0x07,
        ESS28_R = 0x08,
        ESS42_R = 0x09,
        ESS57_R = 0x0a,
        ESS60_R = 0x0b,
        ESS86_R = 0x0c,
    }
}
