/*
 * Measures how often a middle-position player raises when two or more limpers are already in,
 * counting only hands where stacks permit a raise. Qualifying hands raise one counter, and hands
 * whose preflop action string starts with R also raise a second. Value reports the second divided
 * by the first. Clone starts a new instance at zero.
 */
using SelvoLio.HM3;
using System.Linq;

namespace SelvoLio.HM2
{
	public class StatMD2LPFR : StatBase
	{
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//if faced 2+ limps and middle position and stack suitable
			if (playerhand.Position != PositionType.MiddlePosition
				|| playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers
				|| playerhand.NoPFRPossibleDueToStackSizes)
			{
				// Exactly one limper falls under a different facing-action value, so those hands
				// do not reach this counter.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPVs2PlusLimpers);

			if (!playerhand.PreflopActionsString.StartsWith("R"))
			{
				// Hands opening with a call or fold stay counted as opportunities only.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPVs2PlusLimpersPFR);
		}

		public override string Header
		{
			get
			{
				return "MP vs 2+ Limpers PFR";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "MD2LPFR";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "MP vs 2+ Limpers PFR";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsTwoPlusLimpers;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "79.54";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "How often he raises from middle position when facing at least two limpers.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Raised " + _NumHandsMPVs2PlusLimpersPFR.ToString() + " times in " + _NumHandsMPVs2PlusLimpers.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// Dividing the count by 1.0M first converts it to decimal, so 1 raise in 4 hands
				// gives 1 / 1.0M / 4 = 0.25. No hands gives decimal.MinValue.
				return _NumHandsMPVs2PlusLimpers > 0 ? _NumHandsMPVs2PlusLimpersPFR / 1.0M / _NumHandsMPVs2PlusLimpers : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _NumHandsMPVs2PlusLimpers;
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
			return new StatMD2LPFR();
		}

		// helper vars
		private int _NumHandsMPVs2PlusLimpers = 0;
		private int _NumHandsMPVs2PlusLimpersPFR = 0;
	}
}
