using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Statistic: Re-Squeeze from the BTN
    /// Numerator = # hands SqueezeSituation for a caller from BTN && player re-raised
    /// Denominator = # hands Possible SqueezeSituation for a caller from BTN
    /// Presented as percentage
    /// </summary>
    public class StatBTNReraiseSqueezeAsCaller : StatBase
	{
		#region StatProperties
       
		public override string Header
		{
			get
			{
				return "BTN-C SR%";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "btn reraise squeeze as caller";
			}
		}
		public override string UserStatname
		{
			get
			{
				return "Button Squeeze R/R Percent";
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
				return "Button: Vs Squeezer as Caller; Faced Squeezer. How often the player 3Bets (reraises) from the BTN, facing 2 previous raisers (i.e. first is cap\\'d), where the player has already called one of those raises.";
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
				// An empty sample returns 0m here, so no data displays as 0%.
				if (this._numPossibleRSqFromBTN > 0)
				{
					// For example, 2 qualifying hands out of 8 gives 0.25.
					return (decimal) this._numRSqFromBTN * 1.0m / this._numPossibleRSqFromBTN;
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
			// The squeeze must be faced as a caller, from the button, with a 4-bet possible by
			// stack size. Hands that went all-in preflop with the action string exactly "C" are
			// left out of both counts.
			if (playerhand.FacingSqueezeAsCaller && !(playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "C") && 
				playerhand.Position == PositionType.Button &&
				! playerhand.No4BetPossibleDueToStackSizes)
			{
				Interlocked.Increment(ref this._numPossibleRSqFromBTN);
				// The numerator depends only on the action string starting with "CR".
				if (playerhand.PreflopActionsString.StartsWith("CR"))
				{
					// This increment is nested under the eligibility increment, so the numerator
					// never exceeds the denominator.
					Interlocked.Increment(ref this._numRSqFromBTN);
				}
			}

		}
		#endregion StatCalculations
		public override object Clone()
		{
			// Clone produces a fresh, zeroed instance, not a copy of the counts.
			return new StatBTNReraiseSqueezeAsCaller();
		}
	}
}
