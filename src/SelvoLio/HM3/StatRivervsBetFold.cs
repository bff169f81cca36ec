/*
 * Tracks how often the player folds when facing a river bet. Every hand with a river bet faced
 * adds to the denominator, and the ones where the player folded also add to the numerator. The
 * counters are updated with Interlocked and then read three ways: by Value for the ratio, by
 * Denominator for the sample size, and by MouseOverText for a raw-count tooltip. Clone returns a
 * new instance whose counts start at zero.
 */
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
    public class StatRivervsBetFold : StatBase
    {
		private int _countFacingBet = 0;
		private int _countFoldBet = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // River vs Bet Fold %
            if (playerhand.RiverFacingBet)
            {
                Interlocked.Increment(ref _countFacingBet);

                // This check is reached only after the denominator has been incremented, so the
                // fold count can never exceed the facing-bet count.
                if (playerhand.RiverFacingBetFold)
                {
                    Interlocked.Increment(ref _countFoldBet);
                }
            }
        }

		public override string Header
		{
			get
			{ 
				return LanguageMap.translateString(324090);/* Rvr vs Bet Fold */
			}
		}

        public override string SearchTerms
        {
            get
            {
                return LanguageMap.translateString(324130);/* `!rovBF~`!roB~`!roF */
            }
        }
		public override string UserStatname
		{
			get
			{
				return LanguageMap.translateString(324306);/* River vs Bet Fold % */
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
				return LanguageMap.translateString(324330);/* 160.3 */
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return LanguageMap.translateString(324340);/* % of times Folded to Bet when on River this Hand */
			}
		}
		public override string MouseOverText
		{
			get
			{				
				// Joins the translated labels with the two raw counts, for example total 30 and
				// folds 9.
				return LanguageMap.translateString(308282)/* Total count = */ + _countFacingBet.ToString() + LanguageMap.translateString(319086)/* ; Count of Folds = */ + _countFoldBet.ToString();
			}
		}

		public override object Value
		{
			get 
			{
				// Example: 9 folds in 30 spots gives 0.3. A zero denominator returns
				// decimal.MinValue, the no-data marker, instead of dividing by zero.
				if (_countFacingBet > 0)
				{
					return ((decimal)_countFoldBet / (decimal)_countFacingBet);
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
				// Returns the sample size as a boxed int, letting a reader tell a real 0% apart
				// from a tiny sample.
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
            return new StatRivervsBetFold();
        }
    }
}
