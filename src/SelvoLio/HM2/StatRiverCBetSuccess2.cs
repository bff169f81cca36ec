/*
 * Measures river continuation bet success only for hands where NumberOfPlayersSawRiver equals 3.
 * Each hand passes through ProcessPlayerHand, which counts bets and then successes with atomic
 * increments. Value turns the pair into a fraction, Denominator exposes the bet count, and
 * MouseOverText shows both. Clone creates a fresh, empty counter.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatRiverCBetSuccess2 : StatBase
  {
    /// <summary>
    /// Bets made in qualifying hands. It is incremented ahead of successes, so it is always at
    /// least cbetsSucceeded.
    /// </summary>
    private int cbetsMade;
    private int cbetsSucceeded;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Skips hands with no river continuation bet, and any hand where the river count is not
      // exactly 3; 2 or 4 players both fail the test.
      if (!playerhand.RiverContinuationBetMade || playerhand.NumberOfPlayersSawRiver != 3)
        return;
      // Atomic update, so hands processed on multiple threads do not overwrite each other's
      // counts.
      Interlocked.Increment(ref this.cbetsMade);
      // A bet without success adds to the bet total only.
      if (!playerhand.RiverContinuationBetSuccess)
        return;
      Interlocked.Increment(ref this.cbetsSucceeded);
    }

    public override string Header
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(313290);
      }
    }

    public override string SearchTerms
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(313340);
      }
    }

    public override string UserStatname
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(313556);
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
        return StringDecryptor.Get(313612);
      }
    }

    public override string HeaderMouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(313628);
      }
    }

    public override string MouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Bet count first, then success count, each after a fixed string from StringDecryptor.Get.
        return StringDecryptor.Get(313790) + this.cbetsMade.ToString() + StringDecryptor.Get(313850) + this.cbetsSucceeded.ToString();
      }
    }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Fraction of successful bets: 2 successes out of 8 bets give 2 × 1.0 / 8 = 0.25. If no
        // bets were counted, decimal.MinValue is returned and no division happens.
        return this.cbetsMade > 0 ? (object) ((Decimal) this.cbetsSucceeded * new Decimal(10, 0, 0, false, (byte) 1) / (Decimal) this.cbetsMade) : (object) new Decimal(-1, -1, -1, true, (byte) 0);
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Boxed bet count, matching Value's divisor.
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
      // Clone hands back a new stat with both counters at zero.
      return (object) new StatRiverCBetSuccess2();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StatRiverCBetSuccess2()
    {
    }
  }
}
