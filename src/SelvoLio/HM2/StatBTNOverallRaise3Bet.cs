/*
 * Counts button hands in which the player made the first raise into an unraised pot, and how many
 * of those then faced a preflop 3-bet. ProcessPlayerHand updates both counters per hand with
 * Interlocked, and Value divides one by the other. Clone yields a fresh, zeroed instance.
 */
using SelvoLio.HM3;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Statistic: Raise 3Bet from the BTN
    /// Numerator = # hands open-raised pre from BTN in an unraised pot && faced a 3Bet
    /// Denominator = # hands open-raised pre from BTN in an unraised pot
    /// Presented as percentage
    /// </summary>
    public class StatBTNOverallRaise3Bet : StatBase
	{
		#region StatProperties
       
		public override string Header
		{
			get
			{
				return "BTN-O R3b%";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "Button: Vs Open-Raised Pot; Not playing on the player's huge Table Cash Mobile app. How often the player re-raises from the BTN, when an earlier player had raised.";
			}
		}
		public override string MouseOverText
		{
			get
			{
				return "NUM: # 3Bet From BTN: " + this._numR3BFromBTN.ToString() + "\nDEN: # Faced possible 3bet from BTN: " + this._numFacedR3BFromBTN.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// Returns decimal.MinValue when no qualifying button open was seen. Otherwise, for
				// example, 2 hands facing a 3-bet out of 8 opens gives 0.25m.
				if (this._numFacedR3BFromBTN > 0)
				{
					return (decimal)this._numR3BFromBTN * 1.0m / this._numFacedR3BFromBTN;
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
				return this._numFacedR3BFromBTN;
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.FourBetPlus;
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
		public override string SearchTerms
		{
			get
			{
				return "btn overall raise 3bet";
			}
		}
		#endregion StatProperties

		#region StatCalculations
		/// <summary>
		/// This counter goes up once per qualifying open, and the second counter only inside that
		/// same branch.
		/// </summary>
		private int _numFacedR3BFromBTN = 0;
		private int _numR3BFromBTN = 0;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// All three conditions must hold: the pot was unraised, the player made the preflop
			// raise, and the player is on the button. The nesting order does not change which
			// hands count.
			if (playerhand.FacingUnraisedPotPreflop)
			{
				if (playerhand.DidPFR && playerhand.Position == PositionType.Button)
				{
					{
						Interlocked.Increment(ref this._numFacedR3BFromBTN);
						// The numerator records only that a 3-bet was faced after opening. It does
						// not look at how the player answered it.
						if (playerhand.FacingPreflopThreeBet)
						{
							Interlocked.Increment(ref this._numR3BFromBTN);
						}
					}
				}
			}

		}
		#endregion StatCalculations
		public override object Clone()
		{
			return new StatBTNOverallRaise3Bet();
		}
	}
}
