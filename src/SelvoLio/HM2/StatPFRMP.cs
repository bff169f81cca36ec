/*
 * Counts middle-position hands in which a preflop raise was possible, and how many of them have a
 * preflop action string that begins with a raise. The result is exposed as a fraction for display
 * as a percentage. ProcessPlayerHand updates the two counters once per hand, and Value,
 * Denominator and MouseOverText read them.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatPFRMP : StatBase
	{
		/// <summary>
		/// Decisions: playable middle-position hands where stack sizes still allowed a raise. This
		/// is the divisor in Value.
		/// </summary>
		private int hands;

		private int pfrs;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.MiddlePosition || playerhand.NoPFRPossibleDueToStackSizes)
			{
				return;
			}
			// Counted before the raise test, so hands can never be lower than pfrs.
			Interlocked.Increment(ref hands);
			if (!playerhand.PreflopActionsString.StartsWith("R"))
			{
				return;
			}
			Interlocked.Increment(ref pfrs);
		}

		public override string Header
		{
			get
			{
				return "MP PFR";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "pfr mp pfrmp";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "MPpfr";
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
				return "Preflop Raise Percentage — MP Position";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "1 Preflop Raise When Everyone is Folded to You in MP Position\rDecisions: " + hands + "\rOccurrences: " + pfrs;
			}
		}

		public override object Value
		{
			get
			{
				// The decimal constructor builds 1.0 (10 with scale 1), so the result is a
				// fraction rather than a hundredfold percent: 3 raises in 12 decisions gives 0.25.
				// With no decisions it returns 0 instead of dividing by zero.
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
			// Returns a fresh instance with zeroed counters; accumulated counts are not carried
			// over.
			return new StatPFRMP();
		}
	}
}
