/*
 * Tracks how often a player who faces a preflop five-bet calls it. The hand object supplies both
 * flags, so this class only counts. The call flag is read only when the facing flag is set, which
 * keeps the numerator within the denominator.
 */
using SelvoLio.HM3;
using HandHistories.Objects.Hand;

namespace SelvoLio.HM2
{
	public class StatCalledFiveBet : StatBase
	{
		private int _denominator;
		private int _numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a five-bet to face leave both counters untouched.
			if (playerhand.FacingPreflopFiveBet)
			{
				System.Threading.Interlocked.Increment(ref _denominator);

				if (playerhand.CalledPreflopFiveBet)
				{
					System.Threading.Interlocked.Increment(ref _numerator);
				}
			}
		}

		public override string Header
		{
			get
			{
				return "Cld5vs5+";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "\"complete to 38\" & \"facing a 5bets\"";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Calling 5big";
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
		/// Zero-padded so that sorting these keys as strings matches numeric order; for example,
		/// "082" sorts after "081".
		/// </summary>
		public override string NumericalSortKey1
		{
			get
			{
				return "082";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Called 5Bet When Facing One: Flag Unless Low Risk";
			}
		}

		public override string MouseOverText
		{
			get
			{
                return "5Bet Call% faced. " + _numerator.ToString() + " Occurrences.  " + _denominator.ToString();
            }
		}
		public override object Value
		{
			get
			{
				// For example, 2 calls out of 8 five-bets faced gives 0.25m. With no hands,
				// decimal.MinValue marks the stat as empty rather than dividing by zero.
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
			return new StatCalledFiveBet();
		}
	}
}
