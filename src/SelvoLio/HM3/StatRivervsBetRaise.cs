/*
 * Measures how often the player raises when facing a river bet, across every hand where such a bet
 * was faced. ProcessPlayerHand adds each of those hands to the denominator and adds raises to the
 * numerator, using Interlocked so parallel processing does not lose counts. Value divides the two
 * counters, Denominator exposes the sample size, and MouseOverText shows both raw numbers. Clone
 * produces a fresh, zeroed instance.
 */
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
    public class StatRivervsBetRaise : StatBase
    {
		private int _countFacingBet = 0;
		private int _countRaiseBet = 0;
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // River vs Bet Raise %
            if (playerhand.RiverFacingBet)
            {
                Interlocked.Increment(ref _countFacingBet);

                // Unlike StatRiverRaiseInPosition, this stat does not exclude river checks or
                // stack-limited spots. Hands where no raise was possible still enter the
                // denominator and lower the ratio.
                if (playerhand.RiverFacingBetRaise)
                {
                    Interlocked.Increment(ref _countRaiseBet);
                }
            }
        }
        public override string Header
        {
            get
            {
                return LanguageMap.translateString(324466);/* Rvr vs Bet Raise */
            }
        }

        public override string SearchTerms
        {
            get
            {
                return LanguageMap.translateString(324508);/* `!rovBR~`!roB~`!roR */
            }
        }
		public override string UserStatname
		{
			get
			{
				return LanguageMap.translateString(324706);/* River vs Bet Raise % */
			}
		}
        public override StatCategories Category
        {
            get
            {
                return StatCategories.River;
            }
        }

		public override string NumericalSortKey1
		{
			get 
			{ 
				return LanguageMap.translateString(324732);/* 160.5 */
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return LanguageMap.translateString(324742);/* % of times we Raised Bet when on River this Hand */
			}
		}
		public override string MouseOverText
		{
			get
			{				
				// Uses the same second label key as StatRiverRaiseInPosition, so both tooltips
				// read alike and differ only in their numbers.
				return LanguageMap.translateString(308282)/* Total count = */ + _countFacingBet.ToString() + LanguageMap.translateString(324030)/* ; Count in RiverFacingBetRaise = */ + _countRaiseBet.ToString();
			}
		}

		public override object Value
		{
			get 
			{
				if (_countFacingBet > 0)
				{
					// Example: 4 raises in 50 spots gives 0.08. When no bet was faced the result is
					// decimal.MinValue, so an empty sample cannot look like 0%.
					return ((decimal)_countRaiseBet / (decimal)_countFacingBet);
				}
				else
				{
					return decimal.MinValue;
				}
			}
		}

		public override object Denominator
		{
			get
			{
				// Returns the facing-bet count as a boxed int. It is zero exactly when Value
				// returns the decimal.MinValue marker.
				return _countFacingBet;
			}
		}


        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override object Clone()
        {
            return new StatRivervsBetRaise();
        }
    }
}
