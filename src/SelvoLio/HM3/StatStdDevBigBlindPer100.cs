using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Implementation of StatStdDevBigBlindPer100
	/// </summary>
	public class StatStdDevBigBlindPer100 : StatBase
	{
		/// <summary>
		/// Process a hand for the Stddev Bb100
		/// </summary>
		/// <param name="playerhand">The HM3PlayerHand to process</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Counts the hand first; CalcStdDev divides the running sum by this count to get the
			// mean, so every hand added here must also reach the sum and the list.
			Interlocked.Increment(ref this.numhands);
			double ex; double nx;
			// Interlocked has no double Add, so the sum is updated by compare-and-swap: read, add,
			// and retry if another thread changed it in between.
			do
			{
				ex = this.sum;
				nx = ex + (double)playerhand.NetBigBlindsWon;
			} while (ex != Interlocked.CompareExchange(ref this.sum, nx, ex));
			
			// Each per-hand result is kept so the deviation can be taken around the final mean;
			// the list grows by one entry per hand.
			lock (this.allfinish)
			{
				this.allfinish.Add(playerhand.NetBigBlindsWon);
			}
		}

		/// <summary>
		/// Gets the Header that this STat should display
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SDevBB/100"; }
		}
		/// <summary>
		/// Gets the SearchTerms for this Stat
		/// </summary>
		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "stddev bb/100"; }
		}
		/// <summary>
		/// Gets the Name of this Stat as it should be displayed to the User
		/// </summary>
		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BB/100 Std Devation"; }
		}
		/// <summary>
		/// Gets the Category that this STat belongs to
		/// </summary>
		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
		}
        /// <summary>
        /// Gets the Numerical Sort Key 1
        /// </summary>
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "10"; }
		}
		/// <summary>
		/// Gets the Mouse Over text that should go with this Stat Headers
		/// </summary>
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Standard Deviation of Big Blinds Won Per 100 Hands"; }
		}
		/// <summary>
		/// Gets the Mouse Over text that should go with this Stat on the HUD
		/// </summary>
		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Actual Standard Deviation: " + this.CalcStdDev().ToString(); }
		}
		/// <summary>
		/// Gets the Value of the stat
		/// </summary>
		public override Object Value
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.CalcStdDev(); }
		}
		/// <summary>
		/// Gets the Denominator from last time the value was calculated, or 1 if the stat does not have a denominator
		/// </summary>
		public override Object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int)1; }
		}
		/// <summary>
		/// Gets the Aggregation Type that should be used for this stat
		/// </summary>
		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
		}
		/// <summary>
		/// Gets the format this status should be expressed in
		/// </summary>
		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Decimal; }
		}
		/// <summary>
		/// Make a deep copy of this object
		/// </summary>
		/// <returns>The Deep Copied object</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
		{
			// Returns a fresh instance with empty totals rather than a copy of the accumulated
			// hands.
			return new StatStdDevBigBlindPer100();
		}
		/// <summary>
		/// Calculates the Actual Std DEV
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public double CalcStdDev()
		{
			// Mean of the per-hand results, 0 when none; e.g. results 2, -1, 5 give sum 6 over 3
			// hands, mean 2.
			double Mean = this.numhands > 0 ? this.sum/ this.numhands : 0;
			double Sum = 0;

			// Population deviation of the per-hand results, divided by the count not count minus
			// one.
			foreach (decimal d in this.allfinish)
			{
				double dd = (double)d;
				Sum = Sum + Math.Pow((dd - Mean), 2);
			}
			// With no hands the count is zero, so 0 / 0 yields NaN rather than throwing.
			double SqEr = Math.Sqrt(Sum / this.allfinish.Count);
			// Scales the per-hand deviation by the square root of 100, since deviation grows with
			// the root of the hand count; a per-hand value of 2.449 becomes 24.49 per 100 hands.
			return SqEr * 10;

		}

        /// <summary>
        /// Standard Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatStdDevBigBlindPer100()
        {
            allfinish = new List<decimal>();
        }

        List<decimal> allfinish;
        double sum;
        int numhands;
        
	}
}
