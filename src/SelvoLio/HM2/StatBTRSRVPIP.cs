/*
 * Measures how often a button player facing a single raiser voluntarily puts money in the pot, as
 * numerator over denominator. The entry test checks only position and the raiser facing the
 * player, so hands where a three-bet was impossible still count. Counters only ever go up, and the
 * getters read them afterwards.
 */
using SelvoLio.HM3;
using HandHistories.Objects.Hand;

using HandHistories.Objects.Cards;
namespace SelvoLio.HM2
{
	public class StatBTRSRVPIP : StatBase
	{
		private int _denominator;
		private int _numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.Position == PositionType.Button && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser)
			{
				System.Threading.Interlocked.Increment(ref _denominator);

				if (playerhand.DidVPIP)
				{
					System.Threading.Interlocked.Increment(ref _numerator);
				}
			}
		}

		public override string Header
		{
			get
			{
				return "BTRvsR-VPIP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "BTN vs UTG+2 Min Raise -@- Flop-F";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "VPIP Tightness when Loose Behind";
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
				return "056";
			}
		}

		public override string HeaderMouseOverText
        {
			get
			{
                return "VsOneVP:btnContinueVsRaiserIP";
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
				// The numerator counts a subset of the denominator hands, so the result lies from
				// 0 to 1; for example, 3 of 12 gives 0.25m. With no hands, decimal.MinValue is
				// returned instead of dividing by zero.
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

		/// <summary>
		/// Returns a fresh instance with both counters at zero, not a copy of the counts gathered
		/// so far.
		/// </summary>
		public override object Clone()
		{
			return new StatBTRSRVPIP();
		}
	}
}
