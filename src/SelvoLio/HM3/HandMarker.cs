/*
 * Pairs an Index with a Length as two settable integers, unchecked.
 */
namespace SelvoLio.HM3
{
    public class HandMarker
    {
        public int Index { get; set; }
        public int Length { get; set; }
    }
}
