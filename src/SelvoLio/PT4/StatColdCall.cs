using System.Runtime.CompilerServices;
using LeakBuster.Common;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
    /// <summary>
    /// Percentage of time player cold calls preflop when he had the option.
    /// </summary>
    internal class StatColdCall : PercentageStatBase
    {
        /// <summary>
        /// Counters are decimal so they can be passed straight to GetPercentage.
        /// </summary>
        private decimal opportunities;
        private decimal attempts;

        /// <summary>
        /// Common part of code for displaying percentages.
        /// Override the Value part for individual stats.
        /// </summary>
        public override object Value
		{[MethodImpl(MethodImplOptions.NoInlining)]
			get
		{
		return GetPercentage(opportunities, attempts);
		}}

        /// <summary>
        /// Data type for the report.
        /// </summary>
        public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
		{
		return StatDataTypes.Percentage;}}

        /// <summary>
        /// Common part of code for processing a hand.
        /// </summary>
        /// <param name="hand">Hand to process.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
			public override void ProcessPlayerHand(ILeakBusterHand hand)
        {
            // Only hands where HadColdCallOpportunity is true are counted. Other hands change
            // neither counter, so the percentage is built over opportunities alone.
            if (HandStatHelper.HadColdCallOpportunity(hand))
            {
                attempts++;

                // Incremented only inside the opportunity branch, so it can never exceed the
                // opportunity count.
                if (hand.DidColdCall)
                {
                    opportunities++;
                }
            }
        }
    }
}
