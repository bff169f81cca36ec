/*
 * Measures how often a player raised when the pot reached them unopened preflop, and reports it as
 * a fraction. Each hand passes through ProcessPlayerHand, which filters it and updates two
 * counters. Value turns those counters into a ratio, Denominator exposes the sample size, and
 * MouseOverText prints both counts. The remaining properties return constant labels, a search
 * string, a category and a sort key. Clone gives back an empty instance rather than a copy of the
 * counts.
 */
using SelvoLio.HM3;
#region naked using

using System;
using System.Threading;


using SelvoLio.HM2;
#endregion

namespace SelvoLio.HM2
{
	public class StatUOPFR : StatBase
	{

		/// <summary>
		/// Unopened hands where the player's first preflop action was a raise. It is always
		/// incremented after denominator, so it can never pass it.
		/// </summary>
		int numerator;
		/// <summary>
		/// Hands that reached the player unopened while the stacks still allowed a preflop raise.
		/// </summary>
		int denominator;


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand( IHM2PlayerHand playerhand )
		{

			// Hands where someone acted before the player, or where the stacks rule out a raise,
			// are dropped before either counter moves.
			if( playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened || playerhand.NoPFRPossibleDueToStackSizes == true  )
			{
				return;
			}

			// The increment is atomic, so parallel hand processing on one instance keeps an exact
			// count.
			System.Threading.Interlocked.Increment( ref denominator ) ;


			// Only the first character of the action string is tested. "RC" counts; "C" or "FR" do
			// not, so a raise that follows another action is not counted here.
			if( playerhand.PreflopActionsString.StartsWith( "R" ) )
			{
				System.Threading.Interlocked.Increment( ref numerator );
			}



		}
		public override String Header
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "x-PFR";
			}
		}

		public override string SearchTerms
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return @"preflopactionfacingplayer1=2";
			}
		}
		public override string UserStatname
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "x-pfr";
			}
		}
		public override StatCategories Category
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return StatCategories.PFR;
			}
		}

		public override String NumericalSortKey1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "1010";
			}
		}
		public override String HeaderMouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Unopened Pot Raise";
			}
		}
		public override String MouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// Lists the raise count before the sample size, which is the reverse of the order
				// used by the turn stat.
				return "Unopened Pot Raise" + Environment.NewLine + "Number of Unopened PFR's: " + numerator.ToString() + Environment.NewLine + "Hands Unopened Preflop: " + denominator.ToString();
			}
		}
		public override object Value
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// Example: 4 raises in 20 unopened hands gives 4 / 20 = 0.2.
				if( denominator > 0 )
				{
					//Return 0==>1 values
						return ((Decimal)numerator * (1.0m) / (Decimal)denominator);
				}
				else //denominator = 0 (in other words, no DEALT or unfolded hands)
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
				// The sample size is returned boxed as an int, next to the fractional Value.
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
			// Both counters start at 0 in the new instance, so it begins an independent tally.
			return new StatUOPFR();
		}
	}



}
