/*
 * Measures how often a player in the cutoff, facing exactly one limper and with stacks deep enough
 * to raise, starts the preflop action with a raise. Each ProcessPlayerHand call filters one hand
 * and bumps up to two counters with Interlocked, so hands can be fed concurrently. Value,
 * Denominator and MouseOverText read those counters back. The other properties return fixed
 * labels, category and sort key.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	public class StatCO1LPFR : StatBase
	{
		/// <summary>
		/// Hands that passed the position, one-limper and stack-size filter; this is the
		/// denominator.
		/// </summary>
		private int _numOpportunitiesToRaise;

		/// <summary>
		/// Qualifying hands whose preflop action began with "R". It is bumped only after
		/// _numOpportunitiesToRaise, so it never exceeds it.
		/// </summary>
		private int _actuallyDidPFR;

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff vs 1 limper: PFR";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff 1 limper raise";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff PFR facing 1 limper";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsOneLimper;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "20030";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cutoff vs 1 limper: PFR";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Opportunities/Attempts: " + _numOpportunitiesToRaise.ToString() + "/" + _actuallyDidPFR.ToString();
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object result;
				// With no opportunities yet, decimal.MinValue is returned as a sentinel instead of
				// dividing by zero.
				if (_numOpportunitiesToRaise <= 0)
				{
					result = decimal.MinValue;
				}
				else
				{
					// The decimal built from 10 with scale 1 equals 1.0, so the result is a plain
					// ratio. For example, 3 raises over 12 opportunities gives 3.0 / 12 = 0.25.
					result = (decimal)_actuallyDidPFR * new decimal(10, 0, 0, false, 1) / (decimal)_numOpportunitiesToRaise;
				}
				return result;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _numOpportunitiesToRaise;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Hands outside the cutoff, not facing exactly one limper, or where stacks ruled out a
			// raise leave both counters untouched.
			if (playerhand.Position != PositionType.Cutoff || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper || playerhand.NoPfrPossibleDueToStackSizes)
			{
				return;
			}
			Interlocked.Increment(ref _numOpportunitiesToRaise);
			// Only a preflop action string that begins with "R" counts as a raise. A call followed
			// later by a raise does not.
			if (!playerhand.PreFlopActionsString.StartsWith("R"))
			{
				return;
			}
			Interlocked.Increment(ref _actuallyDidPFR);
		}

		/// <summary>
		/// Returns a new instance whose counters start at zero; current counts are not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatCO1LPFR();
		}
	}
}
