/*
 * Measures how often a big-blind player who squeezed then folds once the hand reaches a preflop
 * four-bet decision. A hand counts as an opportunity only if the player could squeeze, did
 * squeeze, and one of the three four-bet outcome flags (call, fold or raise) is set. Among those
 * hands, the fired count rises only on FoldedToPreflopFourBet. Both counters change through
 * Interlocked.Increment and are read by Value, Denominator and MouseOverText.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
	// BB fold to squeezed pot after squeezing vs 4bets %.
	public class StatBBFoldAfterSqzVs4Bet : StatBase
	{
		//members
		private int m_fired_count = 0;
		/// <summary>
		/// This is the denominator: squeezes that ran into a four-bet. Squeezes that were never
		/// four-bet are left out, so they cannot dilute the fold rate.
		/// </summary>
		private int m_squeezed_vs_4bet_count = 0;

		/// <summary>
		/// The last filter checks all three four-bet outcome flags; the hand goes on if any one of
		/// them is true. For example, 10 BB squeezes where 4 met a four-bet (1 call, 2 folds, 1
		/// raise) add 4 opportunities and 2 fired counts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Player is not in the BB
			if (playerhand.Position != PositionType.BigBlind ||
				// Squeeze wasn't possible
				!playerhand.CouldSqueeze ||
				// Player didn't squeeze
				!playerhand.DidSqueeze ||
				// Didn't get 4bet
				(playerhand.CalledPreflopFourBet == false &&
				playerhand.FoldedToPreflopFourBet == false &&
				playerhand.RaisedPreflopFourBet == false))
				return;

			// An opportunity occurred for the player.
			Interlocked.Increment(ref m_squeezed_vs_4bet_count);

			// Player folded to 4bet.
			if (playerhand.FoldedToPreflopFourBet)
			{
				// The opportunity occurred.
				Interlocked.Increment(ref m_fired_count);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// A new instance with both counts at zero; the gathered counts are not copied.
			return new StatBBFoldAfterSqzVs4Bet();
		}

		//properties
		public override string Header
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str21964;}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31687;}
		}

		public override string UserStatname
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str58625;}
		}

		public override StatCategories Category
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StatCategories.Squeeze;}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31504;}
		}

		public override string HeaderMouseOverText
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str9856;}
		}

		public override string MouseOverText
		{
			// Here the opportunity count comes first and the fold count second, for example
			// str31425 + "4" + str58626 + "2".
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return StringConsts20290.str31425 + m_squeezed_vs_4bet_count.ToString() + StringConsts20290.str58626 + m_fired_count.ToString();}
		}

		public override object Value
		{ 
			// Following the example above, 2 folds of 4 opportunities gives 0.5. With no
			// opportunities it returns decimal.MinValue as the no-data marker.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return (m_squeezed_vs_4bet_count > 0) ? (decimal)m_fired_count * 1.0M / (decimal)m_squeezed_vs_4bet_count : decimal.MinValue;}
		}

		public override object Denominator
		{
			// This reports the squeeze-versus-four-bet count, so callers see the sample size
			// behind Value.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return m_squeezed_vs_4bet_count;}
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
