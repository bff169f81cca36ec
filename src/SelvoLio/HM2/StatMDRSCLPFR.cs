/*
 * Measures how often a middle-position player raises after a raise and one or more callers,
 * counting only hands where a 3-bet was possible. ProcessPlayerHand adds each qualifying hand to
 * one counter, and to a second if the preflop action string starts with R. Value divides the
 * second by the first. Clone returns a zeroed instance.
 */
using SelvoLio.HM3;
using System.Linq;

namespace SelvoLio.HM2
{
	public class StatMDRSCLPFR : StatBase
	{
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//if faced raiser plus callers and middle position and could 3-bet
			if (playerhand.Position != PositionType.MiddlePosition
				|| playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers
				|| !playerhand.CouldThreeBet)
			{
				// The hand must be in middle position, facing a raiser plus callers, with
				// CouldThreeBet set. Any failure leaves both counts untouched.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPSqueeze);

			if (!playerhand.PreflopActionsString.StartsWith("R"))
			{
				// Hands opening with any other action count as opportunities only.
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumHandsMPSqueezePFR);
		}

		public override string Header
		{
			get
			{
				return "MP Squeeze PFR";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "MDRSCLPFR";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Squeeze PFR MP";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Squeeze;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "51.68";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "How often he raises from first-in and all callers situations, from middle position.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Squeezed " + _NumHandsMPSqueezePFR.ToString() + " times in " + _NumHandsMPSqueeze.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// For example, 4 raises in 40 opportunities gives 0.1. No opportunities yields
				// decimal.MinValue rather than a division by zero.
				return _NumHandsMPSqueeze > 0 ? _NumHandsMPSqueezePFR * 1.0M / _NumHandsMPSqueeze : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _NumHandsMPSqueeze;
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
			return new StatMDRSCLPFR();
		}

		// helper vars
		private int _NumHandsMPSqueeze = 0;
		private int _NumHandsMPSqueezePFR = 0;
	}
}
