/*
 * Counts the preflop three-bets the player faced and how many of them they called, then reports
 * the two counts through GetPercentage.
 */
using System.Runtime.CompilerServices;
using LeakBuster.Common;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
    internal class StatCalledThreeBet : PercentageStatBase
    {
        private decimal opportunities;
        private decimal attempts;

        public override object Value
		{[MethodImpl(MethodImplOptions.NoInlining)]
			get
		{
		return GetPercentage(opportunities, attempts);
		}}

        public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
		{
		return StatDataTypes.Percentage;}}

        [MethodImpl(MethodImplOptions.NoInlining)]
			public override void ProcessPlayerHand(ILeakBusterHand hand)
        {
            // Here attempts counts the three-bets faced and opportunities counts the calls, so
            // facing 4 and calling 1 passes GetPercentage(1, 4).
            if (hand.FacingPreflopThreeBet)
            {
                attempts++;
                if (hand.CalledPreflopThreeBet)
                {
                    opportunities++;
                }
            }
        }
    }
}
