/*
 * Measures how often the player voluntarily puts money in from the big blind when facing exactly
 * one limper. Every such hand increments the denominator, and those with DidVPIP set also
 * increment the numerator, both through Interlocked. Value reports the numerator over the
 * denominator as a fraction. Unlike the raise stat, no hands are excluded for stack size.
 */
using SelvoLio.HM3;
  using System;
using System.Threading;
using System.Runtime.CompilerServices;


namespace SelvoLio.HM2
{
	public class StatBB1LVPIP : StatBase
	{
		
		//-- Goal -- Leak = Much lower at iso raising.
      
		private int d1_numerator = 0;
		private int d2_denominator = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		  public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
		      
		              // Any hand not in the big blind, or not facing exactly one limper, is
		              // ignored entirely.
		              if (playerhand.Position != PositionType.BigBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper)
		                    return;

				// The chance is counted first, so hands without VPIP still lower the rate.
				Interlocked.Increment(ref d2_denominator);
				if (!playerhand.DidVPIP)
					return;
				Interlocked.Increment(ref d1_numerator);
			
			
		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "1LimpVPBB";
		      } }
		      
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "Looks, Limp, Walk, Stop, iso, isolation";
		      } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		            return "BB VPIP to 1Lmp";
		      } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsOneLimper; } }
	  
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "S2"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "BB vs 1 Limper VPIP %"; } }

		public override string MouseOverText	//Mouse-over the header
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Numerator/Denominator = " + d1_numerator.ToString() + "/" + d2_denominator.ToString(); } }

		/// <summary>
		/// E.g. 5 VPIP hands out of 20 chances gives 0.25; decimal.MinValue when no chance has been
		/// seen.
		/// </summary>
		public override System.Object Value
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_denominator > 0 ? (decimal)d1_numerator * 1.0M / d2_denominator : decimal.MinValue; } }

		public override System.Object Denominator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_denominator; } }

		public override StatAggregators Aggregator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		    
		    
		[MethodImpl(MethodImplOptions.NoInlining)]
 public override System.Object Clone()
		    {
		   // Fresh instance with zeroed counters.
		   return new StatBB1LVPIP();
		    }

		[MethodImpl(MethodImplOptions.NoInlining)]
 public StatBB1LVPIP()
		    {
		    }
		    

	}
}
