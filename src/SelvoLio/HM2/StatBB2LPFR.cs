/*
 * Measures how often a player in the big blind, facing two or more limpers with a stack big enough
 * to raise, has a preflop action string that starts with StringConsts.strC. Each ProcessPlayerHand
 * call either skips the hand or adds one opportunity, plus one fired count when the prefix
 * matches. Value, Denominator and MouseOverText read those two counters, and Clone hands back an
 * instance whose counters are both zero. The counters change only through Interlocked.Increment,
 * so concurrent calls on one instance do not lose counts.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
	// BB PFR % vs 2+ limpers.
	public class StatBB2LPFR : StatBase
	{
		//members
		private int m_opps_count = 0;
		/// <summary>
		/// Both counters start at zero and the opportunity count is raised first in the same call,
		/// so this count can never get ahead of m_opps_count.
		/// </summary>
		private int m_fired_count = 0;

		/// <summary>
		/// A hand that fails any of the three filters adds to neither counter. For example, a BB
		/// hand facing two limpers with NoPFRPossibleDueToStackSizes set is left out entirely, so
		/// it does not lower the rate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Player is not in the BB
			if (playerhand.Position != PositionType.BigBlind ||
				// Player did not have 2+ limpers facing them
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers ||
				// Player didn't have enough chips to raise
				playerhand.NoPFRPossibleDueToStackSizes)
				return;

			// An opportunity occurred for the player.
			Interlocked.Increment(ref m_opps_count);

			// Player raised
			if (playerhand.PreflopActionsString.StartsWith(StringConsts.strC))
			{
				// The opportunity occurred.
				Interlocked.Increment(ref m_fired_count);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The clone carries none of the gathered counts; it starts from zero opportunities.
			return new StatBB2LPFR();
		}

		//properties
		public override string Header
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str6014;}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str8211;}
		}

		public override string UserStatname
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str54270;}
		}

		public override StatCategories Category
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatCategories.vsTwoPlusLimpers;}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str9017;}
		}

		public override string HeaderMouseOverText
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str11133;}
		}

		public override string MouseOverText
		{
			// The two counts are joined between string constants, so 12 opportunities and 3 fired
			// gives str31425 + "12" + str54271 + "3".
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31425 + m_opps_count.ToString() + StringConsts20290.str54271 + m_fired_count.ToString();}
		}

		public override object Value
		{ 
			// The result is a fraction, not a number out of 100: 3 fired of 12 gives 0.25. With no
			// opportunities it returns decimal.MinValue instead of dividing by zero, so callers
			// must treat that value as "no sample".
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return (m_opps_count > 0) ? (decimal)m_fired_count * 1.0M / (decimal)m_opps_count : decimal.MinValue;}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return m_opps_count;}
		}

		public override StatAggregators Aggregator
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatAggregators.Average;}
		}

		public override StatDataTypes DataType
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatDataTypes.Percentage;}
		}
	}
}
