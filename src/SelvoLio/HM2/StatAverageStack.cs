/*
 * Keeps a running mean of the player's stack size over hands where the stack is positive.
 * ProcessPlayerHand counts the hand and folds its stack into the mean step by step, so
 * d1_stackTotal holds the current average rather than a sum. Value returns that average directly
 * and Denominator exposes the hand count. Updates run under a lock on the instance, which pairs
 * each count increment with the mean update that uses it.
 */
using SelvoLio.HM3;
  using System;
using System.Threading;
using System.Runtime.CompilerServices;




namespace SelvoLio.HM2
{
	public class StatAverageStack : StatBase
	{
		
		//-- Goal -- Leak = Much higher or much lower than typical
      

		private double d1_stackTotal = 0;
		/// <summary>
		/// Number of hands folded into the mean; it is also the divisor n in the incremental
		/// update.
		/// </summary>
		private int d2_numHands = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		  public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
		      // Hands with a zero or negative stack are dropped before counting, so they affect
		      // neither the mean nor the count.
		      if (playerhand.StackSize <= 0)
				return;
				

			// The lock keeps the increment and the update together, so the divisor read below is
			// the count this hand produced.
			lock (this)
			{
			Interlocked.Increment(ref d2_numHands);
			
				//See http://stackoverflow.com/questions/10844228/c-sharp-multi-threading-adding-to-a-double-thats-a-member-of-a-class
				double origValue, newValue;
				do
				{
					origValue = d1_stackTotal;
					// Incremental mean: new = old + (x - old)/n. With stacks of 100 then 200, n=1
					// gives 0 + 100/1 = 100 and n=2 gives 100 + 100/2 = 150.
					newValue = origValue + ((double)playerhand.StackSize - origValue) / d2_numHands;
				}
				while (origValue
					!= Interlocked.CompareExchange(ref d1_stackTotal, newValue, origValue));
			}
			
			
		}

		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get
		      {
		          return "AvgStackSize";
		      } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "AvgStackSize"; } }

		public override string MouseOverText	//Mouse-over the header
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Total Hands = " + d2_numHands.ToString() + ", Total stacks = " + d1_stackTotal.ToString(); } }

		/// <summary>
		/// The stored value is already the mean, so no division happens here; decimal.MinValue
		/// means no hand has been counted yet.
		/// </summary>
		public override System.Object Value
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_numHands > 0 ? (Decimal)d1_stackTotal : decimal.MinValue; } }	
						
		public override System.Object Denominator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.d2_numHands; } }

		public override StatCategories Category
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.General; } }

		public override StatAggregators Aggregator
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }


		public override StatDataTypes DataType
		    { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Decimal; } }
						
				

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Hole, Cards, All, In, Allin, vs Street, flop, Bump, Hit, Connect"; } }
		  
		[MethodImpl(MethodImplOptions.NoInlining)]
		  public override System.Object Clone()
		{
		      // Fresh instance with an empty mean and a zero count.
		      return new StatAverageStack();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		  public StatAverageStack()
		{
		}
		    

	}

	
}
