/*
 * Tracks the average final pot size across processed hands. Each call to ProcessPlayerHand bumps a
 * hand count and adds the hand's pot, divided by 100, into a running double total. Value divides
 * that total by the count. The count and the total are updated with separate atomic operations, so
 * calls may come from several threads. The other properties supply fixed display text, category,
 * aggregation and data type for the stat.
 */
using SelvoLio.HM3;
  using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
	public class StatAveragePotSize : StatBase
	{

		/// <summary>
		/// Running sum of pot sizes after the divide by 100, e.g. pots of 250 and 750 cents leave
		/// 10.0 here.
		/// </summary>
		private double d1_potTotalInCents;
		private int d2_totalHands;

		[MethodImpl(MethodImplOptions.NoInlining)]
		  public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
		      
		 	 //-- Goal -- Leak = Much higher or much lower than typical
			 
			 Interlocked.Increment(ref d2_totalHands);	      
			 
				//See http://stackoverflow.com/questions/10844228/c-sharp-multi-threading-adding-to-a-double-thats-a-member-of-a-class
		
				double origValue, newValue;
				// Interlocked has no add for double, so this loop reads the total, computes the
				// sum and writes it only if no other thread changed it meanwhile; otherwise it
				// retries with the fresh value.
				do
				{
					origValue = d1_potTotalInCents;
					newValue = origValue + playerhand.FinalPotSizeInCents / 100.0;
				}
				while (origValue
					!= Interlocked.CompareExchange(ref d1_potTotalInCents, newValue, origValue));
						 
		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "AveragePotSize";
		      } }
		      
		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "Pot, Size, Average, Final, FinalPot, Ending";
		      } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		            return "Avg Final Pot Size";
		      } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.General; } }
	  
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "V1.0"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "AveragePotSize"; } }

		public override string MouseOverText	//Mouse-over the header
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return "AveragePotSize"; } }

		/// <summary>
		/// Mean per hand, e.g. a total of 10.0 over 2 hands gives 5.0; decimal.MinValue marks that
		/// no hand has been seen yet and also avoids dividing by zero.
		/// </summary>
		public override System.Object Value
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_totalHands > 0 ? (Decimal)d1_potTotalInCents / 1.0M / this.d2_totalHands : decimal.MinValue ; } }
		    
		/// <summary>
		/// Null, so unlike the ratio stats this one exposes no sample count.
		/// </summary>
		public override System.Object Denominator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }


		public override StatAggregators Aggregator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Currency; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
 public override System.Object Clone()
		    {
			// Returns a new instance with zero totals rather than a copy of the accumulated
			// values.
			return new StatAveragePotSize();
		    }

		[MethodImpl(MethodImplOptions.NoInlining)]
 public StatAveragePotSize()
		    {
		    }

	}
}
