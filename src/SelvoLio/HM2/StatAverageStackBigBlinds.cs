/*
 * Keeps a running mean of the player's stack measured in big blinds, over hands whose raw stack
 * size is positive. It uses the same lock-guarded incremental mean as the plain stack stat but
 * feeds in StackSizeInBBs. Value scales the mean down by 100 before reporting it, and DataType
 * reports it as a percentage. Denominator exposes the number of hands included.
 */
using SelvoLio.HM3;
  using System;
using System.Threading;
using System.Runtime.CompilerServices;




namespace SelvoLio.HM2
{
	public class StatAverageStackBigBlinds : StatBase
	{
		
		//-- Goal -- Leak = Much higher or much lower than typical
      

		private double d1_stackTotal = 0;
		private int d2_numHands = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		  public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
		      // The filter checks StackSize, not StackSizeInBBs, so only the raw stack decides
		      // whether a hand is counted.
		      if (playerhand.StackSize <= 0)
				return;


			// Holding the lock keeps the count and the mean update paired, so each hand divides by
			// its own count.
			lock (this)
			{
		  	Interlocked.Increment(ref d2_numHands);	      
			
				//See http://stackoverflow.com/questions/10844228/c-sharp-multi-threading-adding-to-a-double-thats-a-member-of-a-class
				double origValue, newValue;
				do
				{
					origValue = d1_stackTotal;
					// Example: StackSizeInBBs of 40 then 60 gives 40 after the first hand and 40 +
					// (60 - 40)/2 = 50 after the second.
					newValue = origValue + (playerhand.StackSizeInBBs - origValue) / d2_numHands;
				}
				while (origValue
					!= Interlocked.CompareExchange(ref d1_stackTotal, newValue, origValue));
			}
			
			
		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "AvgStackBBs";
		      } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "AvgStackBBs"; } }

		public override string MouseOverText	//Mouse-over the header
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Total Hands = " + d2_numHands.ToString() + ", Total stacks = " + d1_stackTotal.ToString(); } }

		/// <summary>
		/// With the mean at 50 this returns 0.5; decimal.MinValue signals that no hand was counted.
		/// </summary>
		public override System.Object Value
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_numHands > 0 ? (Decimal)d1_stackTotal / 100.0M : decimal.MinValue; } }

		public override System.Object Denominator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_numHands; } }


		public override StatCategories Category
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.General; } }

		public override StatAggregators Aggregator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Hole, Cards, All, In, Allin, vs Street, flop, Bump, Hit, Connect"; } }
		  
		[MethodImpl(MethodImplOptions.NoInlining)]
		  public override System.Object Clone()
		{
		      // New instance with no accumulated stacks.
		      return new StatAverageStackBigBlinds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		  public StatAverageStackBigBlinds()
		{
		}

	}
}
