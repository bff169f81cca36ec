/*
 * Computes the share of playable hands in which the player voluntarily put money in the pot.
 * ProcessPlayerHand takes each hand, discards those not flagged playable, and counts the rest
 * along with those flagged as VPIP. Value divides the two counts, Denominator returns the hand
 * count, and MouseOverText prints both. Clone gives a new, empty tally.
 */
using SelvoLio.HM3;
#region naked using

using System;
using System.Threading;


using SelvoLio.HM2;
#endregion

namespace SelvoLio.HM2
{
	public class StatVPIP : StatBase
	{
		/// <summary>
		/// Playable hands seen; this is the base of the percentage.
		/// </summary>
		int denominator;
		/// <summary>
		/// Playable hands flagged as VPIP. It rises only in a call that has already raised
		/// denominator, so the ratio cannot exceed 1.
		/// </summary>
		int numerator;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand( IHM2PlayerHand playerhand )
		{
			// Hands not flagged playable are skipped entirely, so they affect neither count.
			if(playerhand.IsHandPlayable == false)
			{
				return;
			}

			// Interlocked keeps concurrent increments on one instance from overwriting each other.
			System.Threading.Interlocked.Increment( ref denominator ) ;


			if( playerhand.DidVPIP == true )
			{
				System.Threading.Interlocked.Increment( ref numerator );
			}

		}

		public override String Header
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "VPIP";
			}
		}

		public override String HeaderMouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "VoluntaryPutMoneyInPot";
			}
		}
		public override String MouseOverText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return "VoluntaryPutMoneyInPot" + Environment.NewLine + "Total Hands: " + denominator.ToString() + Environment.NewLine + "Number of VPIP's: " + numerator.ToString();
			}
		}


		public override object Value
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				if( denominator > 0 )
				{
					// Example: 7 VPIP hands out of 28 playable gives 7 / 28 = 0.25.
					return ((Decimal)numerator * (1.0m) / (Decimal)denominator);
				}
				else //denominator = 0 (in other words, no DEALT or unfolded hands)
				{
						// Decimal.MinValue marks an empty sample so it can be told apart from a
						// real ratio of 0.
						return Decimal.MinValue;
				}
			}
		}

		public override object Denominator
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				// The raw count of playable hands, boxed as an int.
				return denominator;
			}
		}

		public override StatCategories Category
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return StatCategories.VPIP;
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

		public override string SearchTerms
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
			{
				return @"(and-ht? preflopaction[1]) (and-ht? preflopaction[2]) (and-ht? preflopaction[3]) (and-ht? preflopaction[4]) (and-ht? preflopaction[5]) (and-ht? preflopaction[6]) (and-ht? preflopaction[7]) (and-ht? preflopaction[8]) (and-ht? preflopaction[9])";
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override Object Clone()
		{
			// The returned object has zeroed counters and does not share counts with this one.
			return new StatVPIP();
		}
	}

}
