/*
 * Measures how often players called when they faced a preflop three-bet made by one of the hero
 * players. ProcessPlayerHand checks each hand against the global hero list held by
 * PokerManager.Instance.CurrentPlayer and updates two counters only for matching hands. Because
 * that list is read on every call, changing it affects which later hands are sampled, but not
 * counts already taken. Value, Denominator and MouseOverText report the counters, and the other
 * properties return fixed metadata. Clone starts a fresh, empty tally.
 */
using SelvoLio.HM3;
#region naked using

using System;
using System.Threading;


using SelvoLio.HM2;
#endregion

namespace SelvoLio.HM2
{
	public class StatVsHeroCallThreeBet : StatBase
	{

		/// <summary>
		/// Hands where a hero's three-bet was faced; this is the base of the ratio.
		/// </summary>
		int denominator;
		/// <summary>
		/// Hands among those where the three-bet was called. It is never incremented without
		/// denominator, so Value stays within 0 to 1.
		/// </summary>
		int numerator;


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand( IHM2PlayerHand playerhand )
		{
			// The three-bettor is matched as "name_site" against the hero list, so the same name
			// on another site does not count. Hands where the three-bet came from anyone else are
			// skipped entirely.
			if(playerhand.FacingPreflopThreeBet == false || PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstThreeBetPlayerName + "_" + playerhand.PokerSite.ToString()) == false)
			{
				// The || operators stop at the first true operand, so the hero lookup and string
				// concatenation run only when a three-bet was actually faced.
				return;
			}

			// The increment is atomic, so hands processed in parallel on one instance are not
			// lost.
			System.Threading.Interlocked.Increment( ref denominator ) ;

			// Only calls are counted here; the fold and raise responses to the same three-bet are
			// tallied by separate stats with the same filter.
			if( playerhand.CalledPreflopThreeBet == true )
			{
				System.Threading.Interlocked.Increment( ref numerator );
			}
		}

		public override String Header
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Call3Bet";
			}
		}

		public override string SearchTerms
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return @"preflopactionfacingplayer1=9";
			}
		} 

		public override string UserStatname
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "call-3bet";
			}
		}

		public override StatCategories Category
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return StatCategories.vsHero;
			}
		}

		public override String NumericalSortKey1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "3010";
			}
		}

		public override String HeaderMouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Hero Call A Three Bet";
			}
		}

		public override String MouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// Prints the faced count before the called count, the same order used in the fold
				// and raise stats.
				return "Times Hero Facing Preflop Three Bet" + Environment.NewLine + "Times Hero Faced A Three Bet: " + denominator.ToString() + Environment.NewLine + "Times Hero Did Call A Three Bet: " + numerator.ToString();
			}
		}

		public override object Value
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// Example: 2 calls out of 8 hero three-bets faced gives 2 / 8 = 0.25.
				if( denominator > 0 )
				{
					//Return 0==>1 values
						return ((Decimal)numerator * (1.0m) / (Decimal)denominator);
				}
				else //denominator = 0 (in other words, no DEALT hands)
				{
					//Return Decimal.MinValue if there were no hands to compute - We need to do this, since Decimal.Zero != null
						return Decimal.MinValue;
				}
			}
		}

		public override object Denominator
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// The sample size, boxed as an int.
				return denominator;
			}
		}

		public override StatAggregators Aggregator
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return StatDataTypes.Percentage;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override Object Clone()
		{
			// The new instance has zero counts; nothing is copied across.
			return new StatVsHeroCallThreeBet();
		}
	}

}
