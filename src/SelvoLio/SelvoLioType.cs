/*
 * Identifies which tracker source backs the data, numbered from HM2 at 0 to DH_20_3 at 4.
 */
namespace SelvoLio
{
    public enum SelvoLioType
    {
        HM2,
        DH,
        PT4,
        HM3,
        DH_20_3
    }
}
