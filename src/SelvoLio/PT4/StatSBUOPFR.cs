/*
 * Applies the shared StatPositionUOPFR counting to SmallBlind hands only.
 */
using SelvoLio.Stats;
namespace SelvoLio.PT4
{
    class StatSBUOPFR : StatPositionUOPFR
    {
        protected override PositionType Position
        {
            get { return PositionType.SmallBlind; }
        }
    }
}
