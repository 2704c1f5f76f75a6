/*
 * Selects primary or secondary Y axis; WaveInfo starts on Primary.
 */
namespace WELNORA.Models
{
    public enum AxisY
    {
        Primary,
        Secondary,
    }
}
