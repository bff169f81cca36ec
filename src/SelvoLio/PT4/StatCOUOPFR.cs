/*
 * Specializes StatPositionUOPFR for the cutoff; a report line naming Stat.COUOPFR creates it by
 * reflection.
 */
using LeakBuster.Common;
using System.Runtime.CompilerServices;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
    internal class StatCOUOPFR : StatPositionUOPFR
    {
        protected override PositionType Position
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
		{
		return PositionType.Cutoff;
		}}
    }
}
