/*
 * Specializes StatPositionUOPFR for early position; a report line naming Stat.EAUOPFR creates it
 * by reflection.
 */
using LeakBuster.Common;
using System.Runtime.CompilerServices;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
    internal class StatEAUOPFR : StatPositionUOPFR
    {
        protected override PositionType Position
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
		{
		return PositionType.EarlyPosition;
		}}
    }
}
