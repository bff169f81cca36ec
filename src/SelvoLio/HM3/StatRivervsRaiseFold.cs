/*
 * Measures how often the player folds to a river raise. Each hand where the player faced a raise
 * on the river adds to the denominator, and the hands where they folded also add to the numerator.
 * Both counters change only through Interlocked.Increment. They are read by Value, Denominator and
 * MouseOverText, and Clone hands out a new instance whose counts start at zero.
 */
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
	public class StatRivervsRaiseFold : StatBase
	{
		private int _countFacingRaise = 0;
		private int _countFoldRaise = 0;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// River vs Raise Fold %
			if (playerhand.RiverFacingRaise)
			{
				// Unlike StatRiverRaiseCheckRaise, this applies no stack-size or check-raise
				// filter: any river raise faced counts.
				Interlocked.Increment(ref _countFacingRaise);

				// The fold check is nested under the facing-raise check, so folds can never
				// outnumber the spots counted.
				if (playerhand.RiverFacingRaiseFold)
				{
					Interlocked.Increment(ref _countFoldRaise);
				}
			}
		}

		public override string Header
		{
			get
			{ 
				return LanguageMap.translateString(325338);/* Rvr vs Raise Fold */
			}
		}

        public override string SearchTerms
        {
            get
            {
                return LanguageMap.translateString(325382);/* `!rovRF~`!rovRC~`!roR~`!roF */
            }
        }
		public override string UserStatname
		{
			get
			{
				return LanguageMap.translateString(325568);/* River vs Raise Fold % */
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
				return LanguageMap.translateString(325604);/* 160.6 */
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return LanguageMap.translateString(325614);/* % of times we Fold Raise when on River this Hand */
			}
		}
		public override string MouseOverText
		{
			get
			{				
				// Shares its first label with StatRivervsRaiseCall, so the two tooltips differ
				// only in their second label and counts.
				return LanguageMap.translateString(325228)/* Total times facing a Raise Hand = */ + _countFacingRaise.ToString() + LanguageMap.translateString(325738)/* ; times Folded = */ + _countFoldRaise.ToString();
			}
		}

		public override object Value
		{
			get 
			{
				if (_countFacingRaise > 0)
				{
					// Example: 6 folds in 24 spots gives 0.25. With no spots the result is decimal.MinValue.
					return ((decimal)_countFoldRaise / (decimal)_countFacingRaise);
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
				// Returns the raise-faced count as a boxed int. A value of zero means Value has
				// returned decimal.MinValue instead of a ratio.
				return _countFacingRaise;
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
			return new StatRivervsRaiseFold();
		}
	}
}
