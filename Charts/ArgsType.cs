/*
 * Tags a ChartArgs message so each handler can skip kinds it does not process.
 */
namespace WELNORA.Charts
{
    /// <summary>
    /// 参数类型
    /// </summary>
    public enum ArgsType : int
    {
        SCALE = 0,
        SCALE_X = 1,
        SCALE_Y = 2,
        SIZE = 3,
        FONT = 4,
        COLOR = 5,
        COOR = 6,
    }
}
