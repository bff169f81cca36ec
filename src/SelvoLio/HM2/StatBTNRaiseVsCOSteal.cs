/*
 * Measures how often the button player raises when the first raiser was the cutoff, no limper
 * acted before, and stacks are deep enough to allow a 3-bet. ProcessPlayerHand is called per hand
 * and updates two counters with Interlocked. Value returns their ratio, Denominator exposes the
 * eligible count, and Clone gives a new instance with zero counts.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Statistic: Re-raise from the BTN vs a CO steal
    /// Numerator = # hands re-raised pre from BTN vs a CO raise; no limpers before
    /// Denominator = # hands facing a CO raise pre on the BTN; no limpers before, 3Bet possible
    /// Presented as percentage
    /// </summary>
    public class StatBTNRaiseVsCOSteal : StatBase
	{
		#region StatProperties

		public override string Header
		{
			get
			{
				return "BTN-S s%";
			}
		}
		public override string SearchTerms
		{
			get
			{
				return "btn steal percent";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Button Steal Percent";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsSteal;
			}
		}
		public override string NumericalSortKey1
		{
			get
			{
				return "btn s";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "Button: Vs Folded to It; Folded to BTN (Not as 1st to Act), acts first not SitsOut. How often the player raises from the BTN, when he has a choice to fold instead.";
			}
		}
		public override string MouseOverText
		{
			get
			{
				return "NUM: # Hands RSteal From BTN: " + this._numRSFromBTN.ToString() + "\nDEN: # Hands facing PossibleRSteal BTN: " + this._numRSPossibleFromBTN.ToString();
			}
		}
		
		public override object Value
		{
			get
			{
				// Unlike the decimal.MinValue result in the other button stats, this returns 0m
				// when nothing qualifies, so an empty stat shows the same value as a player who
				// never raised. For example, 3 raises out of 10 chances gives 0.3m.
				if (this._numRSPossibleFromBTN > 0)
				{
					return (decimal)this._numRSFromBTN * 1.0m / this._numRSPossibleFromBTN;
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
				return this._numRSPossibleFromBTN;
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
		/// <summary>
		/// This counter rises for every hand that passes the filter below, whatever the player then
		/// did.
		/// </summary>
		private int _numRSPossibleFromBTN = 0;
		private int _numRSFromBTN = 0;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Every condition must hold: the player is on the button and faces a raiser, no first
			// limper position is recorded (the NoPositionType value cast to short), the first
			// raiser is the cutoff, and stack sizes do not rule out a 3-bet.
			if ( playerhand.Position == PositionType.Button &&  playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser 
				&& playerhand.FirstLimperPositionType == (short)PositionType.NoPositionType && playerhand.FirstRaiserPositionType == (short)PositionType.Cutoff
				&& ! playerhand.No3BetPossibleDueToStackSizes)
			{
				Interlocked.Increment(ref this._numRSPossibleFromBTN);
				// The raise is read from the preflop action string starting with "R", not from a
				// flag. A string that starts with any other letter, such as "CR", is not counted.
				if (playerhand.PreflopActionsString.StartsWith("R"))
				{
					Interlocked.Increment(ref this._numRSFromBTN);
				}
			}

		}
		#endregion StatCalculations
		public override object Clone()
		{
			return new StatBTNRaiseVsCOSteal();
		}
	}
}
