/*
 * Measures how often a big-blind player facing one or more limpers voluntarily puts money in,
 * using playerhand.DidVPIP. It applies no stack-size filter, and it also accepts the OneLimper
 * case, so its opportunities include every hand StatBB2LVPIP counts. Each ProcessPlayerHand call
 * raises the opportunity counter and then, if the player VPIP'd, the fired counter, both through
 * Interlocked.Increment. Value turns the pair into a fraction, with decimal.MinValue when there
 * are no opportunities.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
	// BB VPIP % vs limpers.
	public class StatBBLVPIP : StatBase
	{
		//members
		private int m_opps_count = 0;
		/// <summary>
		/// This counter rises only for hands already counted in m_opps_count, so Value stays
		/// between 0 and 1.
		/// </summary>
		private int m_fired_count = 0;

		/// <summary>
		/// Both limper cases must be tested because the facing action is a single value; a hand
		/// facing exactly one limper matches only OneLimper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Player is not in the BB
			if (playerhand.Position != PositionType.BigBlind ||
				// Player did not have a limper facing them
				(playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper &&
				playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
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
			// The new instance starts empty rather than copying this one's counts.
			return new StatBBLVPIP();
		}

		//properties
		public override string Header
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str6046;}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str53335;}
		}

		public override string UserStatname
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str6433;}
		}

		public override StatCategories Category
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatCategories.vsLimpers;}
		}

		public override string NumericalSortKey1
		{
			// StatBBLPFR returns this same sort key constant.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str6338;}
		}

		public override string HeaderMouseOverText
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str13062;}
		}

		public override string MouseOverText
		{
			// For example, 40 opportunities and 18 VPIPs gives str31425 + "40" + str58445 + "18".
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31425 + m_opps_count.ToString() + StringConsts20290.str58445 + m_fired_count.ToString();}
		}

		public override object Value
		{ 
			// For example, 18 of 40 gives 0.45. With zero opportunities it returns
			// decimal.MinValue as the no-data marker.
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
