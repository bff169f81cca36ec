/*
 * Counts button hands opened with a raise into an unraised pot, and how many of those were then
 * met by a preflop 3-bet, giving their ratio. Each hand passes through ProcessPlayerHand, which
 * bumps the counters with Interlocked. Value, Denominator and MouseOverText read the counters, and
 * Clone returns a zeroed copy.
 */
using SelvoLio.HM3;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Statistic: Raise 3Bet Raise from the BTN when unopenedpot
    /// Numerator = # hands open-raised pre from BTN in an unopenedpot && faced a 3Bet
    /// Denominator = # hands open-raised pre from BTN in an unopenedpot
    /// Presented as percentage
    /// </summary>
    public class StatBTNRaise3Bet : StatBase
	{
		#region StatProperties

		public override string Header
		{
			get
			{
				return "BTN R3b%";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "Button: Vs Unopened Pot; Not playing on the player's huge Table Cash Mobile app. How often the player re-raised from the BTN, when there had been no action before them.";
			}
		}
		public override string MouseOverText
		{
			get
			{
				return "NUM: # 3Bet From BTN: " + this._numR3BFromBTN.ToString() + "\nDEN: # Possible Open 3Bet From BTN: " + this._numOpen3BFromBTN.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// The multiply by 1.0m happens before the division, so the result is decimal: for
				// example, 1 out of 4 gives 0.25m. With a zero denominator, decimal.MinValue is
				// returned instead.
				if (this._numOpen3BFromBTN > 0)
				{
                    return ((decimal)this._numR3BFromBTN * 1.0m) / this._numOpen3BFromBTN;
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
				return this._numOpen3BFromBTN;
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
				return "btn raise 3bet";
			}
		}
		
		#endregion StatProperties

		#region StatCalculations
		/// <summary>
		/// There is one increment per button open into an unraised pot, and the numerator is a
		/// subset of these.
		/// </summary>
		private int _numOpen3BFromBTN=0;
		private int _numR3BFromBTN=0;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Position and unraised pot are checked first, and hands failing either are skipped
			// before DidPFR is read.
			if (playerhand.Position == PositionType.Button && playerhand.FacingUnraisedPotPreflop)
			{
				if (playerhand.DidPFR)
				{
					{
						Interlocked.Increment(ref this._numOpen3BFromBTN);
						// A hand that opened but faced no 3-bet still counts in the denominator,
						// which lowers the ratio.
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
			return new StatBTNRaise3Bet();
		}
	}
}
