/*
 * Measures how often a middle-position player who had raised folds when facing a squeeze, as a
 * fraction of those spots. All-in hands whose preflop action string equals the all-in-fold
 * constant are excluded from both counts. A spot counts as a fold when the preflop action string
 * starts with the fold constant.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;

namespace SelvoLio.HM2
{
	public class StatMPCallSqueezeAsRaiser : SelvoLio.HM2.StatBase
	{
		/// <summary>
		/// Squeeze spots faced as the raiser in middle position, excluding the all-in-fold case.
		/// </summary>
		private int _potentialHands;
		/// <summary>
		/// Those spots in which the preflop action string starts with the fold constant.
		/// </summary>
		private int _actualHands;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Only squeeze spots faced as the raiser pass this test; the all-in exclusion needs
			// both the all-in flag and the exact string match.
			if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == CommonConstants.ALL_IN_FOLD_REGEX) ||
			   playerhand.Position != PositionType.MiddlePosition)
			{
				return;
			}

			//chance to do stat
			System.Threading.Interlocked.Increment(ref _potentialHands);
			//did stat
			if (!playerhand.PreflopActionsString.StartsWith(CommonRegexConstants.FOLD_REGEX))
			{
				return;
			}

			// StartsWith is a literal prefix match, so only the leading preflop action decides
			// whether the spot counts as a fold.
			System.Threading.Interlocked.Increment(ref _actualHands);
		}

		public override string Header
		{
			get { return "MPvsSqzRs"; }
		}

		public override string SearchTerms
		{
			get { return "key:RFIVolMPvsSqzCA = playerstats.MPFacingSqueezeAsCallerFolded:percentage"; }
		}

		public override string UserStatname
		{
			get { return "% MP fold vs Sqz (raiser)"; }
		}

		public override StatCategories Category
		{
			get { return StatCategories.vsSqueezer; }
		}

		public override string NumericalSortKey1
		{
			get { return "Pq"; }
		}

		public override string HeaderMouseOverText
		{
			get { return "% Times folded facing MP squeeze as a raiser (When mucking preflop is an option)"; }
		}

		public override string MouseOverText
		{
			get { return "Number of times " + _potentialHands.ToString() + " folded " + _actualHands.ToString(); }
		}

		public override object Value
		{
			// 3 folds in 6 spots gives 0.5. With no spots it returns the most negative decimal
			// rather than dividing by zero.
			get { return _potentialHands > 0 ? (decimal)_actualHands * 1.0M / (decimal)_potentialHands : new Decimal(-1, -1, -1, true, 0); }
		}

		public override object Denominator
		{
			get { return _potentialHands; }
		}

		public override StatAggregators Aggregator
		{
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			get { return StatDataTypes.Percentage; }
		}

		public override object Clone()
		{
			return new StatMPCallSqueezeAsRaiser();
		}
	}
}
