/*
 * Tracks how often a player facing a preflop four-bet calls it, as calls over four-bets faced.
 * ProcessPlayerHand increments the counters atomically per hand, and Value, Denominator and
 * MouseOverText read them. The other overrides supply fixed labels, category and sort key.
 */
using SelvoLio.HM3;
using HandHistories.Objects.Hand;

namespace SelvoLio.HM2
{
	public class StatCalledFourBet : StatBase
	{
		private int _denominator;
		private int _numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Only hands flagged as facing a four-bet are counted, so a hand that never reached
			// that point changes nothing.
			if (playerhand.FacingPreflopFourBet)
			{
				System.Threading.Interlocked.Increment(ref _denominator);

				if (playerhand.CalledPreflopFourBet)
				{
					System.Threading.Interlocked.Increment(ref _numerator);
				}
			}
		}

		public override string Header
		{
			get
			{
				return "Cld4vs4+";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "\"complete to 31\" & \"facing a 4bets\"";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Calling 4bet";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsFourBetPlus;
			}
		}

		/// <summary>
		/// Compared as text, so the three-digit zero padding keeps "081" ordered before "082".
		/// </summary>
		public override string NumericalSortKey1
		{
			get
			{
				return "081";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Called 4Bet When Facing One: Likely Flag Unless Low Risk";
			}
		}

		public override string MouseOverText
		{
			get
			{
                return "4Bet Call% faced. " + _numerator.ToString() + " Occurrences.  " + _denominator.ToString();
            }
		}
		public override object Value
		{
			get
			{
				return _denominator > 0 ? ((decimal)_numerator * 1.0m / (decimal)_denominator) : decimal.MinValue;
			}
		}
		public override object Denominator
		{
			get
			{
				return _denominator;
			}
		}
		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Average;
			}
		}
		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		public override object Clone()
		{
			// Returns a new instance with zeroed counters; accumulated counts are not carried
			// over.
			return new StatCalledFourBet();
		}
	}
}
