/*
 * Three layout choices whose implicit values 0, 1, 2 follow declaration order.
 */
namespace WELNORA.Models
{
    public enum LayoutType
    {
        Horizontal,
        Vertical,
        Left,
    }
}
