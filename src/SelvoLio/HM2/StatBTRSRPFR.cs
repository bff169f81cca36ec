/*
 * Counts button hands where the player faces a single raiser and could three-bet, and how many of
 * those begin with a raise. It reports the share as a fraction. ProcessPlayerHand is called per
 * hand and only increments the two counters. Value, Denominator and MouseOverText read those
 * counters, and the other overrides return fixed labels, category and sort key.
 */
using SelvoLio.HM3;
using HandHistories.Objects.Hand;

using HandHistories.Objects.Cards;
namespace SelvoLio.HM2
{
	public class StatBTRSRPFR : StatBase
	{
		/// <summary>
		/// Count of qualifying hands. The numerator only grows inside the same branch, so it never
		/// exceeds this.
		/// </summary>
		private int _denominator;
		private int _numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.Position == PositionType.Button && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser && playerhand.CouldThreeBet)
			{
				// Interlocked increments keep both counts correct if hands are processed on
				// several threads at once.
				System.Threading.Interlocked.Increment(ref _denominator);

				// Only the first character is tested, so any action string beginning with "r"
				// counts, whatever follows it.
				if (playerhand.PreflopActionsString.StartsWith("r"))
				{
					System.Threading.Interlocked.Increment(ref _numerator);
				}
			}
		}

		public override string Header
		{
			get
			{
				return "BTRvsR-PFR";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "BTN vs UTG+2 Min Raise -@- PreFlop-F";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Tight Preflop";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsOneRaiser;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "055";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "VsOneVP:Steal% vs Raiser Risk";
			}
		}

		public override string MouseOverText
		{
			get
			{
                return "Steal% vs a single raiser. " + _denominator.ToString() + " Occurrences.  " + _numerator.ToString();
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
			return new StatBTRSRPFR();
		}
	}
}
