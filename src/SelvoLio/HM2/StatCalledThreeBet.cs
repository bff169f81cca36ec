/*
 * Tracks how often a player facing a preflop three-bet calls it, as calls over three-bets faced.
 * Each hand passed to ProcessPlayerHand can raise the denominator and, only then, the numerator.
 * The getters compute the fraction and counts on demand from those two fields.
 */
using SelvoLio.HM3;
using HandHistories.Objects.Hand;

namespace SelvoLio.HM2
{
	public class StatCalledThreeBet : StatBase
	{
		private int _denominator;
		private int _numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands not flagged as facing a three-bet are ignored. A call is counted only within
			// this branch, so the result stays between 0 and 1.
			if (playerhand.FacingPreflopThreeBet)
			{
				System.Threading.Interlocked.Increment(ref _denominator);

				if (playerhand.CalledPreflopThreeBet)
				{
					System.Threading.Interlocked.Increment(ref _numerator);
				}
			}
		}

		public override string Header
		{
			get
			{
				return "Cld3vs3+";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "\"complete to 24\" & \"facing a 3bets\"";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Calling 3-Bet";
			}
		}

		/// <summary>
		/// Zero-padded three digits so string ordering matches numeric ordering; "089" follows
		/// "082".
		/// </summary>
		public override string NumericalSortKey1
		{
			get
			{
				return "089";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsThreeBet;
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Called 3Bet When Facing One: Likely Flag Unless Low Risk";
			}
		}

		public override string MouseOverText
		{
			get
			{
                return "3Bet Call% faced. " + _numerator.ToString() + " Occurrences.  " + _denominator.ToString();
            }
		}
		public override object Value
		{
			get
			{
				// For example, 9 calls of 36 three-bets faced gives 0.25m. An empty stat returns
				// decimal.MinValue instead of dividing by zero.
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
			return new StatCalledThreeBet();
		}
	}
}
