/*
 * Measures how often a middle-position player voluntarily puts money in preflop when facing two or
 * more limpers. ProcessPlayerHand counts each qualifying hand and, if DidVPIP is set, a VPIP hand
 * too. Value, Denominator and MouseOverText read those counters. Clone returns a new instance with
 * both counters at zero.
 */
using SelvoLio.HM3;
using System.Linq;

namespace SelvoLio.HM2
{
	public class StatMD2LVPIP : StatBase
	{
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//if faced 2+ limps and middle position
			if (playerhand.Position != PositionType.MiddlePosition
				|| playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
			{
				// No stack-size filter applies, unlike the matching raise stat, so short-stacked
				// hands still count as opportunities.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPVs2PlusLimpers);

			if (!playerhand.DidVPIP)
			{
				return;
			}

			// Interlocked prevents lost increments when several threads process hands.
			System.Threading.Interlocked.Increment(ref _NumHandsMPVs2PlusLimpersVPIP);
		}

		public override string Header
		{
			get
			{
				return "MP vs 2+ Limpers VPIP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "MD2LVPIP";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "MP vs 2+ Limpers VPIP";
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
				return "79.60";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "How often he voluntarily puts money in pre when facing at least two limpers from middle position.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "VPIP " + _NumHandsMPVs2PlusLimpersVPIP.ToString() + " times in " + _NumHandsMPVs2PlusLimpers.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// The 1.0M divisor makes the arithmetic decimal: 3 VPIP hands in 6 gives 0.5. With
				// zero hands, decimal.MinValue is returned instead of dividing.
				return _NumHandsMPVs2PlusLimpers > 0 ? _NumHandsMPVs2PlusLimpersVPIP / 1.0M / _NumHandsMPVs2PlusLimpers : decimal.MinValue;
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
			return new StatMD2LVPIP();
		}

		// helper vars
		private int _NumHandsMPVs2PlusLimpers = 0;
		private int _NumHandsMPVs2PlusLimpersVPIP = 0;
	}
}
