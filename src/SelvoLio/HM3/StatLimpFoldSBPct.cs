/*
 * Tracks small-blind limps into unraised pots and how many were then folded, reporting folds over
 * opportunities. ProcessPlayerHand applies the filter and bumps the counters; Value, Denominator
 * and MouseOverText read them, and Clone returns a new instance whose counts begin at zero.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatLimpFoldSBPct : StatBase
	{
		private int	limpAndRaiseOpportunityCount;
		private int	limpAndFoldCount;

		public override void  ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Skips the hand unless a limp outcome is set, the pot was unraised when the player
			// acted, and the seat is SmallBlind.
			if ((!playerhand.PreFlopLimpCall && !playerhand.PreFlopLimpFold && !playerhand.PreFlopLimpRaise)
                || playerhand.FacingUnraisedPotPreFlop == false
				|| playerhand.Position != PositionType.SmallBlind)
				return ;

			// Counts the opportunity atomically, whether the limp was then called, folded or
			// raised.
			Interlocked.Increment(ref this.limpAndRaiseOpportunityCount);

			if (!playerhand.PreFlopLimpFold)
				return ;

			// Only limp-folds reach here, keeping this count no greater than the opportunity
			// count.
			Interlocked.Increment(ref this.limpAndFoldCount);
			return ;
		}

		public override string Header
		{
			get
			{
				return "sblimpfold";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "/limpfold/statlimpfoldsbpct";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "On SB: Limp Fold %";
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
                return "3338";
            }
		}

		public override string HeaderMouseOverText
		{
			get
			{
                return "Percentage of times Player casino limp folds.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "(LimpFold/LimpOpportunity): " + this.limpAndFoldCount.ToString() + "/" + this.limpAndRaiseOpportunityCount.ToString();
			}
		}

		public override object Value
		{
			get
			{
                // E.g. 4 folds in 16 opportunities returns 0.25; Decimal.MinValue is returned
                // while there are no opportunities.
                return ((this.limpAndRaiseOpportunityCount > 0) ? ((Decimal) (this.limpAndFoldCount) * new decimal(1)) / ((Decimal) this.limpAndRaiseOpportunityCount) : Decimal.MinValue);
			}
		}

		public override object Denominator
		{
			get
			{
				return this.limpAndRaiseOpportunityCount;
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
			return new StatLimpFoldSBPct();
		}
	}
}
