/*
 * Names table seats, numbered from zero in declaration order: SB is 0, Undefined is 12, and STRDL
 * through STRDL3 take 13 to 19.
 */
namespace SelvoLio.DH
{
    public enum EnumPosition
    {
        SB,
        BB,
        EP,
        UTG,
        UTG_1,
        UTG_2,
        MP,
        MP1,
        MP2,
        MP3,
        CO,
        BTN,
        Undefined,
        STRDL,
        HJ,
        LJ,
        EP1,
        EP2,
        MP4,
        STRDL3
    }
}
