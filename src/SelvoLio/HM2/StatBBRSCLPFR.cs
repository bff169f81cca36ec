/*
 * Measures how often a big-blind player facing a raise plus one or more callers, and able to
 * three-bet, has a preflop action string starting with StringConsts.strC. ProcessPlayerHand
 * filters on position, the RaiserPlusCallers facing action and CouldThreeBet, then raises the
 * opportunity counter and possibly the fired counter through Interlocked.Increment. The Value,
 * Denominator and MouseOverText getters read those counters. It reports under
 * StatCategories.Squeeze and shares its sort key constant with StatBBFoldAfterSqzVs4Bet.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
	// BB PFR % vs a raiser plus callers.
	public class StatBBRSCLPFR : StatBase
	{
		//members
		private int m_opps_count = 0;
		/// <summary>
		/// This counter is raised only after m_opps_count in the same call, so it never exceeds it.
		/// </summary>
		private int m_fired_count = 0;

		/// <summary>
		/// Where the limper stats check NoPFRPossibleDueToStackSizes, this one requires
		/// CouldThreeBet; a BB hand for which CouldThreeBet is false is not an opportunity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Player is not in the BB.
			if (playerhand.Position != PositionType.BigBlind ||
				// No raiser with callers before player.
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers ||
				// Player could not 3bet.
				playerhand.CouldThreeBet == false)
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
			// The clone starts with zero counts and does not copy this instance's counts.
			return new StatBBRSCLPFR();
		}

		//properties
		public override string Header
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str7986;}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str60080;}
		}

		public override string UserStatname
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str30708;}
		}

		public override StatCategories Category
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatCategories.Squeeze;}
		}

		public override string NumericalSortKey1
		{
			// StatBBFoldAfterSqzVs4Bet returns this same sort key constant.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31504;}
		}

		public override string HeaderMouseOverText
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str36311;}
		}

		public override string MouseOverText
		{
			// For example, 25 opportunities and 5 fired gives str31425 + "25" + str30470 + "5".
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31425 + m_opps_count.ToString() + StringConsts20290.str30470 + m_fired_count.ToString();}
		}

		public override object Value
		{ 
			// For example, 5 of 25 gives 0.2. With no opportunities it returns decimal.MinValue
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
