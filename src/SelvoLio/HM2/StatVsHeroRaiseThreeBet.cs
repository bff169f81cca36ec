/*
 * Measures how often players re-raised (four-bet) when they faced a preflop three-bet from a hero.
 * It uses the same hero-list filter as the call and fold stats. It adds one more rule: hands where
 * the stacks rule out a four-bet are left out of the sample, so its denominator can be smaller
 * than theirs. ProcessPlayerHand updates two counters, and Value, Denominator and MouseOverText
 * read them back. Clone yields an empty instance for a new tally.
 */
using SelvoLio.HM3;
#region naked using

using System;
using System.Threading;


using SelvoLio.HM2;

#endregion

namespace SelvoLio.HM2
{
	public class StatVsHeroRaiseThreeBet : StatBase
	{

		/// <summary>
		/// Hero three-bets faced where a four-bet was still possible given the stacks.
		/// </summary>
		int denominator;
		/// <summary>
		/// Four-bets made in response. It is incremented only after denominator in the same call,
		/// so the ratio stays between 0 and 1.
		/// </summary>
		int numerator;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand( IHM2PlayerHand playerhand )
		{
			// Three conditions: a three-bet was faced, stacks allow a four-bet, and the
			// three-bettor is a hero matched as "name_site". Any failure leaves both counters
			// unchanged.
			if(playerhand.FacingPreflopThreeBet == false || playerhand.No4BetPossibleDueToStackSizes == true || PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstThreeBetPlayerName + "_" + playerhand.PokerSite.ToString()) == false)
			{
				// This is reached as soon as any of the three conditions holds. Because || stops
				// at the first true operand, the hero lookup runs only for hands that faced a
				// three-bet with room to four-bet.
				return;
			}

			// The increment is atomic, so concurrent calls on this instance keep an exact count.
			System.Threading.Interlocked.Increment( ref denominator ) ;

			// Only a raise counts toward the numerator; calls and folds count only in the
			// denominator.
			if( playerhand.RaisedPreflopThreeBet == true )
			{
				System.Threading.Interlocked.Increment( ref numerator );
			}
		}

		public override String Header
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Raise3Bet";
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
				return "v-3bet-4bets";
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
				return "3030";
			}
		}

		public override String HeaderMouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Hero Raise a Three Bet";
			}
		}

		public override String MouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Times Hero Facing Preflop Three Bet" + Environment.NewLine + "Times Hero Faced A Three Bet: " + denominator.ToString() + Environment.NewLine + "Times Hero Did Call A Three Bet: " + numerator.ToString();
			}
		}

		public override object Value
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// Example: 1 four-bet out of 5 eligible hands gives 1 / 5 = 0.2.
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
				// The sample size, boxed as an int. It excludes stack-limited hands, so it can
				// differ from the call and fold stats for the same player.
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
			// The new instance starts with zero counts and does not inherit this object's tally.
			return new StatVsHeroRaiseThreeBet();
		}
	}
}
