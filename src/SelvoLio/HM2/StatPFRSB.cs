/*
 * Counts small-blind hands in which a preflop raise was possible, and how many of them have DidPFR
 * set. Value is the ratio of the two. Both counters are bumped with Interlocked, so concurrent
 * ProcessPlayerHand calls on one instance don't lose increments.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatPFRSB : StatBase
	{
		private int hands;

		private int pfrs;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Unplayable hands, other positions and hands where stacks ruled out a raise add
			// nothing to either counter.
			if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.SmallBlind || playerhand.NoPFRPossibleDueToStackSizes)
			{
				return;
			}
			Interlocked.Increment(ref hands);
			// This relies on the hand's DidPFR flag rather than on the first character of the
			// preflop action string.
			if (!playerhand.DidPFR)
			{
				return;
			}
			Interlocked.Increment(ref pfrs);
		}

		public override string Header
		{
			get
			{
				return "SB PFR";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "pfr sb pfrsb";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "SBpfr";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.PFR;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "BD";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Preflop Raise Percentage — SB Position";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "1 Preflop Raise When Everyone is Folded to You in SB Position\rDecisions: " + hands + "\rOccurrences: " + pfrs;
			}
		}

		public override object Value
		{
			get
			{
				// Multiplying by 1.0 keeps the result as a fraction: 2 raises in 8 decisions gives
				// 0.25. With zero decisions it returns 0.
				return (hands <= 0) ? new decimal(0) : ((decimal)pfrs * new decimal(10, 0, 0, false, 1) / (decimal)hands);
			}
		}

		public override object Denominator
		{
			get
			{
				return hands;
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
			return new StatPFRSB();
		}
	}
}
