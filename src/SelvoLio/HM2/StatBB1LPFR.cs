/*
 * Measures how often the player raises preflop from the big blind when facing exactly one limper.
 * Each qualifying hand adds to the denominator, and hands whose preflop action string begins with
 * a raise also add to the numerator. Value is the ratio as a fraction. Both counters use
 * Interlocked increments, so hands may be processed concurrently without a lock.
 */
using SelvoLio.HM3;
  using System;
using System.Threading;
using System.Runtime.CompilerServices;




namespace SelvoLio.HM2
{
	public class StatBB1LPFR : StatBase
	{
		
		//-- Goal -- Leak = Much lower at iso raising.
      
		private int d1_numerator;
		private int d2_denominator;

		[MethodImpl(MethodImplOptions.NoInlining)]
		  public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
		      
		              // Only big-blind hands facing one limper qualify. Hands where stack sizes
		              // rule out a preflop raise are left out of both counts, so they do not lower
		              // the rate.
		              if (playerhand.Position != PositionType.BigBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper || playerhand.NoPFRPossibleDueToStackSizes)	//Have to remove isos where agg is not possible because of stack sizes
		                    return;

				// Counted before the raise test, so every qualifying hand is a chance whether or
				// not the player raised.
				Interlocked.Increment(ref d2_denominator);
				// A raise as the player's first preflop action counts as a hit; any other first
				// action, or an empty string, does not.
				if (!playerhand.PreflopActionsString.StartsWith("r"))	//Only got to check the first char. All stored in terms of player not maker.
					return;
				Interlocked.Increment(ref d1_numerator);
			
			
		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "1LimpPFRBB";
		      } }
		      
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "Looks, Limp, Walk, Stop, iso, isolation";
		      } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		            return "BB PFR vs 1Lmp";
		      } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsOneLimper; } }
	  
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "S!"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "BB vs 1 Limper Pre-flop Raise %"; } }

		public override string MouseOverText	//Mouse-over the header
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Numerator/Denominator = " + d1_numerator.ToString() + "/" + d2_denominator.ToString(); } }

		/// <summary>
		/// Fraction of chances with a raise, e.g. 3 raises over 12 chances gives 0.25;
		/// decimal.MinValue when there were no chances.
		/// </summary>
		public override System.Object Value
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_denominator > 0 ? (Decimal)d1_numerator * 1.0M / d2_denominator : decimal.MinValue; } }

		public override System.Object Denominator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_denominator; } }

		public override StatAggregators Aggregator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		    
		    
		[MethodImpl(MethodImplOptions.NoInlining)]
 public override System.Object Clone()
		    {
		   // Returns an instance with both counters at zero, not a copy of this one.
		   return new StatBB1LPFR();
		    }

		[MethodImpl(MethodImplOptions.NoInlining)]
 public StatBB1LPFR()
		    {
		    }
		    
		    

	}
}
