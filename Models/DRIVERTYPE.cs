/*
 * Explicit values 0–3 keep integer casts stable whatever the member order.
 */
namespace WELNORA.Models
{
    public enum DRIVERTYPE
    {
        //以下为协议中驱动器类型定义（0：Mss、1：Ssd、2：总线、3：YKD2204PR）
        MSS = 0,
        SSD = 1,
        BUS = 2,
        YKD = 3,
    }
}
