/*
 * Tracks how often a player who faced a raise on the turn then faced a second raise, and reports
 * that as a fraction. ProcessPlayerHand is fed one hand at a time and bumps two counters. Value,
 * Denominator and MouseOverText read those counters back; the other properties return fixed
 * labels, a category, a sort key, an aggregation mode and a display type. Clone returns a new
 * instance whose counters start at zero, so counts already gathered do not carry over.
 */
using SelvoLio.HM3;
#region naked using

using System;
using System.Threading;


using SelvoLio.HM2;
#endregion

namespace SelvoLio.HM2
{
	public class StatTurnvsRaiseRaise : StatBase
	{

		/// <summary>
		/// Hands that met the raise-raise condition. It is only incremented after denominator in
		/// the same call, so it never exceeds denominator and Value stays between 0 and 1.
		/// </summary>
		int numerator;
		/// <summary>
		/// Hands that passed the entry filter in ProcessPlayerHand; this is the base of the ratio.
		/// </summary>
		int denominator;


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand( IHM2PlayerHand playerhand )
		{
			// A hand enters the sample only if a turn raise was faced and the stacks still allowed
			// a second raise. Otherwise the method returns with neither counter changed.
			if(playerhand.TurnFacingRaise == false || playerhand.NoTurnSecondRaisePossibleDueToStackSizes == true)
			{
				return;
			}

			// Interlocked makes each increment atomic, so concurrent calls on one instance do not
			// lose counts.
			System.Threading.Interlocked.Increment( ref denominator ) ;

			if( playerhand.TurnFacingRaiseRaise == true )
			{
				System.Threading.Interlocked.Increment( ref numerator );
			}

		}


		public override String Header
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "T-vs-R-R";
			}
		}

		public override string SearchTerms
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return @"(and-ht? evensmallbet[0]) (and-ht? evensmallbet[2]) (and-ht? evensmallbet[5]) (sum>= bestfreemadebip 1000)";
			}
		}

		public override string UserStatname
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "t-vs-r-r";
			}
		}

		public override StatCategories Category
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return StatCategories.Turn;
			}
		}


		public override String NumericalSortKey1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "2000";
			}
		}

		public override String HeaderMouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "Turn vs Raise";
			}
		}


		public override String MouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// Shows the raw counts, with the sample size first, so the fraction in Value can
				// be checked by hand.
				return "Turn Passing Action: " + denominator.ToString() + Environment.NewLine + "Turn Passing Action to 2nd Raise: " + numerator.ToString();
			}
		}

		public override object Value
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// Example: 3 qualifying hands out of 12 sampled gives 3 / 12 = 0.25.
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
				// The raw sample count, boxed as an int, lets callers weigh this ratio against
				// others.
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
			// The new object starts with both counters at 0; the counts are not copied.
			return new StatTurnvsRaiseRaise();
		}
	}



}
