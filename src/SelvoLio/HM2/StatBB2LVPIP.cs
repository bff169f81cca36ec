/*
 * Measures how often a big-blind player facing two or more limpers voluntarily puts money in,
 * using playerhand.DidVPIP. Unlike StatBB2LPFR, it has no stack-size filter, so every BB hand
 * against two or more limpers counts as an opportunity. ProcessPlayerHand raises the opportunity
 * counter before the fired counter through Interlocked.Increment, so the fired count never passes
 * the opportunity count. The Value and MouseOverText getters read both counters, and Denominator
 * reads the opportunity counter.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
	// BB VPIP % vs 2+ limpers.
	public class StatBB2LVPIP : StatBase
	{
		//members
		private int m_opps_count = 0;
		/// <summary>
		/// This counter rises only for hands already added to m_opps_count, so Value stays between
		/// 0 and 1.
		/// </summary>
		private int m_fired_count = 0;

		/// <summary>
		/// Only the position and the facing action decide whether a hand is an opportunity; the
		/// player's own action affects only the fired count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Player is not in the BB
			if (playerhand.Position != PositionType.BigBlind ||
				// Player did not have 2+ limpers facing them
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
				return;

			// An opportunity occurred for the player.
			Interlocked.Increment(ref m_opps_count);

			// Player VPIP'd
			if (playerhand.DidVPIP)
			{
				// The opportunity occurred.
				Interlocked.Increment(ref m_fired_count);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The clone is a fresh instance with both counts at zero, not a copy of this one's
			// counts.
			return new StatBB2LVPIP();
		}

		//properties
		public override string Header
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str23360;}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str56202;}
		}

		public override string UserStatname
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str55129;}
		}

		public override StatCategories Category
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatCategories.vsTwoPlusLimpers;}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31261;}
		}

		public override string HeaderMouseOverText
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str12678;}
		}

		public override string MouseOverText
		{
			// For example, 20 opportunities and 9 VPIPs gives str31425 + "20" + str55356 + "9".
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31425 + m_opps_count.ToString() + StringConsts20290.str55356 + m_fired_count.ToString();}
		}

		public override object Value
		{ 
			// For example, 9 of 20 gives 0.45. With zero opportunities it returns decimal.MinValue
			// as a no-data marker instead of dividing by zero.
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
