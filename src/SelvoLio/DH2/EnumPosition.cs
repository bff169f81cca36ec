/*
 * Names seats, numbered from zero in declaration order, ending with Undefined at 12 and STRDL at
 * 13.
 */
namespace SelvoLio.DH2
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
        STRDL
    }
}
