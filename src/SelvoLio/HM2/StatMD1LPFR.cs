/*
 * Measures how often a middle-position player raises when facing exactly one limper, among hands
 * where stacks left room to raise. Each hand passed to ProcessPlayerHand can add to the qualifying
 * count and, if its preflop actions open with R, to the raise count. Value divides the raise count
 * by the qualifying count. Clone gives a new instance with both counts at zero.
 */
using SelvoLio.HM3;
using System.Linq;

namespace SelvoLio.HM2
{
	public class StatMD1LPFR : StatBase
	{
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//if faced 1 limp and middle position and stack suitable
			if (playerhand.Position != PositionType.MiddlePosition
				|| playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper
				|| playerhand.NoPFRPossibleDueToStackSizes)
			{
				// Hands from other seats, facing other preflop action, or with stacks too short to
				// raise change neither count.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPVs1Limper);

			if (!playerhand.PreflopActionsString.StartsWith("R"))
			{
				// Any first action other than R leaves this hand in the denominator only.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPVs1LimperPFR);
		}

		public override string Header
		{
			get
			{
				return "MP vs 1 Limper PFR";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "MD1LPFR";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "MP vs 1 Limper PFR";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsOneLimper;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "79.44";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "How often he raises from middle position when facing one limper.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Raised " + _NumHandsMPVs1LimperPFR.ToString() + " times in " + _NumHandsMPVs1Limper.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// Multiplying by 1.0M makes the division decimal, so 3 raises in 12 hands gives
				// 0.25 rather than integer 0. Zero qualifying hands yields decimal.MinValue.
				return _NumHandsMPVs1Limper > 0 ? _NumHandsMPVs1LimperPFR * 1.0M / _NumHandsMPVs1Limper : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _NumHandsMPVs1Limper;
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
			return new StatMD1LPFR();
		}

		// helper vars
		private int _NumHandsMPVs1Limper = 0;
		private int _NumHandsMPVs1LimperPFR = 0;
	}
}
