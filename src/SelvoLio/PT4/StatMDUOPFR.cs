/*
 * Applies the shared StatPositionUOPFR counting to MiddlePosition hands only.
 */
using SelvoLio.Stats;
namespace SelvoLio.PT4
{
    class StatMDUOPFR : StatPositionUOPFR
    {
        protected override PositionType Position
        {
            get { return PositionType.MiddlePosition; }
        }
    }
}
