/*
 * Measures how often the button raises when the pot reaches it unopened. Hands where stack sizes
 * make a preflop raise impossible are skipped. Each qualifying hand bumps the denominator, and a
 * first action of "r" also bumps the numerator. The getters expose the ratio and the raw hand
 * count.
 */
using SelvoLio.HM3;
using HandHistories.Objects.Hand;

using HandHistories.Objects.Cards;
namespace SelvoLio.HM2
{
	public class StatBTUOPFR : StatBase
	{
		private int _denominator;
		private int _numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands where NoPFRPossibleDueToStackSizes holds are left out of both counters, so
			// stacks that could not raise do not lower the rate.
			if (playerhand.Position == PositionType.Button && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened && !playerhand.NoPFRPossibleDueToStackSizes)
			{
				System.Threading.Interlocked.Increment(ref _denominator);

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
				return "BTUOpen-PFR";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "BTUOpen-PFR: btn steal from unopened pot";
			}
		}

		public override string MouseOverText
		{
			get
			{
                // Rebuilt on each read from the live counters, denominator first and then
                // numerator, so it reflects only the hands processed so far.
                return "BTN vs UTG+2 Folded vpip if opener. " + _denominator.ToString() + " Occurrences.  " + _numerator.ToString();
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
		public override StatCategories Category
		{
			get
			{
                return StatCategories.General;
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
				return "BTN vs UTG+2 Min Raise -@- PreFlop-F";
			}
		}

		public override object Clone()
		{
			return new StatBTUOPFR();
		}
	}
}
