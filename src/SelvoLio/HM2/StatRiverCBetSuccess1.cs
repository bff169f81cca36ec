/*
 * Measures river continuation bet success only in hands where NumberOfPlayersSawRiver is exactly
 * 2. ProcessPlayerHand filters each hand, then atomically counts the bet and, if it worked, the
 * success. Value gives the success fraction and Denominator the bet count. MouseOverText lists
 * both counts. Clone returns an empty instance.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatRiverCBetSuccess1 : StatBase
  {
    /// <summary>
    /// Qualifying bets. Because it is raised before the success check, it is never below
    /// cbetsSucceeded.
    /// </summary>
    private int cbetsMade;
    private int cbetsSucceeded;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Both tests must pass: a river continuation bet was made and NumberOfPlayersSawRiver equals
      // 2. A value of 3 or more, or a hand with no bet, is skipped.
      if (!playerhand.RiverContinuationBetMade || playerhand.NumberOfPlayersSawRiver != 2)
        return;
      // Interlocked increments keep counts consistent under concurrent processing.
      Interlocked.Increment(ref this.cbetsMade);
      // Failed bets stop here, counted as made but not as succeeded.
      if (!playerhand.RiverContinuationBetSuccess)
        return;
      Interlocked.Increment(ref this.cbetsSucceeded);
    }

    public override string Header
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312662);
      }
    }

    public override string SearchTerms
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312712);
      }
    }

    public override string UserStatname
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312928);
      }
    }

    public override StatCategories Category
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StatCategories.CBetSuccess;
      }
    }

    public override string NumericalSortKey1
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312984);
      }
    }

    public override string HeaderMouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(313000);
      }
    }

    public override string MouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Two fixed strings interleave with the bet count and then the success count.
        return StringDecryptor.Get(313160) + this.cbetsMade.ToString() + StringDecryptor.Get(313220) + this.cbetsSucceeded.ToString();
      }
    }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Successes divided by bets after scaling by decimal 1.0: 4 of 5 gives 0.8. Zero bets
        // returns decimal.MinValue to avoid division by zero.
        return this.cbetsMade > 0 ? (object) ((Decimal) this.cbetsSucceeded * new Decimal(10, 0, 0, false, (byte) 1) / (Decimal) this.cbetsMade) : (object) new Decimal(-1, -1, -1, true, (byte) 0);
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Boxed bet count, the same divisor Value uses.
        return (object) this.cbetsMade;
      }
    }

    public override StatAggregators Aggregator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StatAggregators.Average;
      }
    }

    public override StatDataTypes DataType
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StatDataTypes.Percentage;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override object Clone()
    {
      // Returns a zeroed instance; the existing tallies are not carried into it.
      return (object) new StatRiverCBetSuccess1();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StatRiverCBetSuccess1()
    {
    }
  }
}
