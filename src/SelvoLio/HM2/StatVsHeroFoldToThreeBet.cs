/*
 * Measures how often players folded when they faced a preflop three-bet made by a hero. Each hand
 * goes through ProcessPlayerHand, which needs both a faced three-bet and a hero match in the
 * shared PokerManager.Instance.CurrentPlayer list before it touches the counters. Value turns the
 * two counters into a ratio, Denominator exposes the sample size, and MouseOverText prints the raw
 * counts. The other properties are constant metadata, and Clone returns a zeroed instance.
 */
using SelvoLio.HM3;
#region naked using

using System;
using System.Threading;


using SelvoLio.HM2;
#endregion

namespace SelvoLio.HM2
{
	public class StatVsHeroFoldToThreeBet : StatBase
	{

		/// <summary>
		/// Hands facing a three-bet from a hero; this is the sample that the fold rate is measured
		/// against.
		/// </summary>
		int denominator;
		/// <summary>
		/// Folds among those hands. It rises only in a call that has already raised denominator, so
		/// it never exceeds denominator.
		/// </summary>
		int numerator;


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand( IHM2PlayerHand playerhand )
		{
			// Only three-bets made by a hero are counted. The key is the three-bettor's name
			// joined to the site with "_" and must match that format in the hero list.
			if(playerhand.FacingPreflopThreeBet == false || PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstThreeBetPlayerName + "_" + playerhand.PokerSite.ToString()) == false)
			{
				// A hand with no three-bet, or whose three-bettor is not in the hero list, leaves
				// both counters unchanged.
				return;
			}

			// Interlocked prevents lost updates when several threads feed hands to the same
			// instance.
			System.Threading.Interlocked.Increment( ref denominator ) ;

			// Only the fold flag is tested here, so calls and raises both count as non-folds in
			// the ratio.
			if( playerhand.FoldedToPreflopThreeBet == true )
			{
				System.Threading.Interlocked.Increment( ref numerator );
			}
		}

		public override String Header
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "FoldvsThrBet";
			}
		}

		public override string SearchTerms
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return @"preflopactionfacingplayer1=6";
			}
		} 

		public override string UserStatname
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "fold-v-3bet";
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
				return "3020";
			}
		}

		public override String HeaderMouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Hero Fold A Three Bet";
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
				// Example: 6 folds out of 10 hero three-bets faced gives 6 / 10 = 0.6.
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
				// The raw count of hands faced, boxed as an int, lets callers see how large the
				// sample behind Value is.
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
			// A fresh instance with both counters at 0; the existing counts stay with this object.
			return new StatVsHeroFoldToThreeBet();
		}
	}

}
