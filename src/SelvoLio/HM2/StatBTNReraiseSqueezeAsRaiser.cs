using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Statistic: Re-Squeeze from the BTN
    /// Numerator = # hands SqueezeSituation for a raiser from BTN && player re-raised
    /// Denominator = # hands Possible SqueezeSituation for a raiser from BTN
    /// Presented as percentage
    /// </summary>
    public class StatBTNReraiseSqueezeAsRaiser : StatBase
	{
		#region StatProperties
       
		public override string Header
		{
			get
			{
				return "BTN-R SR%";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "btn reraise squeeze as raiser";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Button Squeeze Raiser Percent";
			}
		}
		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsSqueezer;
			}
		}
		public override string NumericalSortKey1
		{
			get
			{
				return "btn c";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "Button: Vs Squeezer as Raiser; Faced Squeezer. How often the player 3Bets (reraises) from the BTN, facing 2 previous raisers (i.e. first is cap\\'d), where the player is also a raiser.";
			}
		}
		public override string MouseOverText
		{
			get
			{
				return "NUM: # ReraiseSqueeze From BTN: " + this._numRSqFromBTN.ToString() + "\nDEN: # possibleReraiseSqueeze From BTN: " + this._numPossibleRSqFromBTN.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// An empty sample returns 0m, so no data displays as 0%, not as a missing value.
				if (this._numPossibleRSqFromBTN > 0)
				{
					// For example, 3 qualifying hands out of 12 gives 0.25.
					return (decimal)this._numRSqFromBTN * 1.0m / this._numPossibleRSqFromBTN;
				}
				else
				{
					return 0m;
				}
			} 
		}
		public override object Denominator
		{
			get
			{
				return this._numPossibleRSqFromBTN;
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
		#endregion StatProperties

		#region StatCalculations
		private int _numPossibleRSqFromBTN = 0;
		private int _numRSqFromBTN = 0;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// This uses the same filter as the caller variant, except the squeeze must be faced as
			// a raiser. Preflop all-ins with the action string exactly "R", and spots where
			// stacks block a 4-bet, are excluded.
			if (playerhand.FacingSqueezeAsRaiser && !(playerhand.AllInOnPreflop && playerhand.PreflopActionsString=="R") && 
				playerhand.Position == PositionType.Button &&
				! playerhand.No4BetPossibleDueToStackSizes)
			{
				Interlocked.Increment(ref this._numPossibleRSqFromBTN);
				// The numerator is decided only by the action string starting with "RR".
				// Eligibility above uses the hand's flags instead.
				if (playerhand.PreflopActionsString.StartsWith("RR"))
				{
					Interlocked.Increment(ref this._numRSqFromBTN);
				}
			}

		}
		#endregion StatCalculations
		public override object Clone()
		{
			// A new, zeroed instance is returned; running counts are not carried over.
			return new StatBTNReraiseSqueezeAsRaiser();
		}
	}
}
