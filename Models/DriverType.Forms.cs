/*
 * Values are implicit ordinals 0–9, so inserting a member shifts later ones.
 */
namespace WELNORA.Models
{
    public enum DriverType
    {
        SSD1Form,
        MSS3Form,
        BUS1Form,
        QProgForm,
        SQLiteForm,
        TESTForm,
        MSM3Form,
        YKDForm,
        ESS42Form,
        MSL3Form
    }
}
