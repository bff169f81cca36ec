/*
 * Counts how often one player voluntarily put money into the pot from the button when at least one
 * limper acted before them, and reports that as a fraction. ProcessPlayerHand is called once per
 * hand and updates two counters with Interlocked, so hands may be fed in from several threads.
 * Value, Denominator and MouseOverText read those counters. Clone returns a new instance with both
 * counts at zero; it does not copy the totals.
 */
using SelvoLio.HM3;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Statistic: % Of time the player is VPIP from the BTN when one or more limpers
    /// Numerator = # hands VPIPP  From BTN vs Limpers
    /// Denominatoor = # hands eligible  From BTN vs Limpers
    /// Presented as percentage
    /// </summary>
    public class StatBTNLVPIP : StatBase
	{
		#region StatProperties
       
		public override string Header
		{
			get
			{
				return "BTN-L VPIP%";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "btn lvpip";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Button Limped VPIP";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsLimpers;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "btn l";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "Button: Vs Limped Pot; acts First Not Sitting Out. How often player choose to voluntarily put money into the pot from the BTN, when there are one or more limpers before them.";
			}
		}
		public override string MouseOverText
		{
			get
			{
				return "NUM: # VPIP After Limpers Pre: " + this._numVPIPAfterLimpers.ToString() + "\nDEN: # Possible: " + this._numPossibleVPIPAfterLimpers.ToString();
			}
		}
		public override object Value
		{
			get
			{
				// With no eligible hands, Value returns decimal.MinValue instead of dividing by
				// zero. Otherwise the result is a plain fraction, not scaled to 100: for example,
				// 3 VPIP hands out of 12 eligible gives 0.25m.
				if (this._numPossibleVPIPAfterLimpers > 0)
				{
					return (decimal)this._numVPIPAfterLimpers * 1.0m / this._numPossibleVPIPAfterLimpers;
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
				return this._numPossibleVPIPAfterLimpers;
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
		/// This denominator is raised first in the same branch that may raise the numerator, so the
		/// numerator can never exceed it.
		/// </summary>
		private int _numPossibleVPIPAfterLimpers = 0;
		private int _numVPIPAfterLimpers = 0;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Only button hands that face exactly OneLimper or TwoOrMoreLimpers qualify. Hands
			// from other positions, or facing any other preflop action, leave both counts
			// untouched.
			if (playerhand.Position == PositionType.Button && (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers))
			{
				// Interlocked keeps the increments correct if hands are processed concurrently.
				Interlocked.Increment(ref this._numPossibleVPIPAfterLimpers);
				if (playerhand.DidVPIP)
				{
					Interlocked.Increment(ref this._numVPIPAfterLimpers);
				}
			}

		}
		#endregion StatCalculations
		public override object Clone()
		{
			return new StatBTNLVPIP();
		}
	}
}
