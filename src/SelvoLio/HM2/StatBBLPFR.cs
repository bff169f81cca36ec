/*
 * Measures how often a big-blind player facing one or more limpers, with enough chips to raise,
 * has a preflop action string starting with StringConsts.strC. Its filter is StatBB2LPFR's with
 * OneLimper added, so every hand that stat counts is counted here as well. ProcessPlayerHand adds
 * an opportunity and then possibly a fired count, both through Interlocked.Increment, and the
 * Value, Denominator and MouseOverText getters read these counters.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
	// BB PFR % vs limpers.
	public class StatBBLPFR : StatBase
	{
		//members
		private int m_opps_count = 0;
		/// <summary>
		/// This counter is raised only after m_opps_count in the same call, so it can never exceed
		/// it.
		/// </summary>
		private int m_fired_count = 0;

		/// <summary>
		/// The stack check comes before the limper check, but because the conditions are joined
		/// with ||, a hand is skipped if any one of them holds, whatever the order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Player is not in the BB
			if (playerhand.Position != PositionType.BigBlind ||
				// Player didn't have enough chips to raise
				playerhand.NoPFRPossibleDueToStackSizes ||
				// Player did not have a limper facing them
				(playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper &&
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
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
			// The clone starts with zero counts; nothing gathered so far is carried over.
			return new StatBBLPFR();
		}

		//properties
		public override string Header
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str35435;}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str27423;}
		}

		public override string UserStatname
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str57084;}
		}

		public override StatCategories Category
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatCategories.vsLimpers;}
		}

		public override string NumericalSortKey1
		{
			// StatBBLVPIP returns this same sort key constant.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str6338;}
		}

		public override string HeaderMouseOverText
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str38944;}
		}

		public override string MouseOverText
		{
			// For example, 30 opportunities and 6 fired gives str31425 + "30" + str58444 + "6".
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31425 + m_opps_count.ToString() + StringConsts20290.str58444 + m_fired_count.ToString();}
		}

		public override object Value
		{ 
			// For example, 6 of 30 gives 0.2. With no opportunities it returns decimal.MinValue
			// instead of dividing by zero.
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
