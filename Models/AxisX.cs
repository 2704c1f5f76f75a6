/*
 * Selects primary or secondary X axis; WaveInfo starts on Primary.
 */
namespace WELNORA.Models
{
    public enum AxisX
    {
        Primary,
        Secondary,
    }
}
