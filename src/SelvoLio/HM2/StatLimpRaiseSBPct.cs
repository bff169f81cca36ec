/*
 * Tracks how often a small-blind player who limps into an unraised pot then raises.
 * ProcessPlayerHand takes one hand at a time and updates two counters. Value, Denominator and
 * MouseOverText read those counters back as a ratio and its parts. Clone returns a new instance
 * whose counters start at zero.
 */
using SelvoLio.HM3;
using System.Linq;

namespace SelvoLio.HM2
{
	public class StatLimpRaiseSBPct : StatBase
	{
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//if hero limp then limp, raise or fold... heads up
			if (!(playerhand.PreflopLimpCall || playerhand.PreflopLimpFold || playerhand.PreflopLimpRaise)
				|| playerhand.No3BetPossibleDueToStackSizes 
				|| !playerhand.FacingUnraisedPotPreflop 
				|| playerhand.Position != PositionType.SmallBlind)
			{
				// A hand is counted only if the player limped and then called, folded or raised,
				// stacks allowed a 3-bet, the pot was unraised, and the seat is the small blind.
				return;
			}

			// Interlocked keeps each count exact if hands are processed on several threads at
			// once.
			System.Threading.Interlocked.Increment(ref _NumLimpHU);

			if (!playerhand.PreflopLimpRaise)
			{
				return;
			}

			System.Threading.Interlocked.Increment(ref _NumLimpRaiseHU);
		}

		public override string Header
		{
			get
			{
				return "Limp Raise SB %";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "LRSB%";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Limp Raise HU %";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Limp;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "69.99";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "How often he limp raises when facing unraised pot in section from small blind.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Limps/Raises " + _NumLimpRaiseHU.ToString() + " times in " + _NumLimpHU.ToString();
			}
		}

		public override object Value
		{
			get
			{
				// For example, 2 limp-raises in 8 limps gives 0.25. With no qualifying hands,
				// decimal.MinValue is returned instead of dividing by zero.
				return _NumLimpHU > 0 ? _NumLimpRaiseHU * 1.0M / _NumLimpHU : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _NumLimpHU;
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
			return new StatLimpRaiseSBPct();
		}

		// helper vars
		private int _NumLimpHU = 0;
		private int _NumLimpRaiseHU = 0;
	}
}
