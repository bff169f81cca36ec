/*
 * Measures how often a middle-position player voluntarily puts money in preflop when facing
 * exactly one limper. ProcessPlayerHand counts every qualifying hand, and separately counts those
 * where DidVPIP is set. Value turns the two counts into a decimal ratio. Clone returns a fresh
 * instance with zeroed counters rather than a copy of the counts.
 */
using SelvoLio.HM3;
using System.Linq;

namespace SelvoLio.HM2
{
	public class StatMD1LVPIP : StatBase
	{
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//if faced 1 limp and middle position
			if (playerhand.Position != PositionType.MiddlePosition
				|| playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper)
			{
				// There is no stack-size condition here, so every middle-position hand facing one
				// limper enters the denominator.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPVs1Limper);

			if (!playerhand.DidVPIP)
			{
				return;
			}

			// Incremented atomically, so counts stay exact under parallel processing.
			System.Threading.Interlocked.Increment(ref _NumHandsMPVs1LimperVPIP);
		}

		public override string Header
		{
			get
			{
				return "MP vs 1 Limper VPIP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "MD1LVPIP";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "MP vs 1 Limper VPIP";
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
				return "79.50";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "How often he voluntarily puts money in pre when facing one limper from middle position.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "VPIP " + _NumHandsMPVs1LimperVPIP.ToString() + " times in " + _NumHandsMPVs1Limper.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// For example, 5 VPIP hands in 20 gives 0.25. An empty sample returns
				// decimal.MinValue rather than dividing by zero.
				return _NumHandsMPVs1Limper > 0 ? _NumHandsMPVs1LimperVPIP * 1.0M / _NumHandsMPVs1Limper : decimal.MinValue;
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
			return new StatMD1LVPIP();
		}

		// helper vars
		private int _NumHandsMPVs1Limper = 0;
		private int _NumHandsMPVs1LimperVPIP = 0;
	}
}
