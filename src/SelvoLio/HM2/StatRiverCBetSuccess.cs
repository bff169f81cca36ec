/*
 * Measures how many river continuation bets a player made succeeded, over every hand the player
 * bet in. ProcessPlayerHand first counts each bet made and then each success, both atomically.
 * Value divides successes by bets, and Denominator exposes the bet count. Clone starts over at
 * zero.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatRiverCBetSuccess : StatBase
  {
    /// <summary>
    /// River continuation bets made. It is raised before the success check, so it bounds
    /// cbetsSucceeded from above.
    /// </summary>
    private int cbetsMade;
    private int cbetsSucceeded;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Hands without a river continuation bet are not counted at all, so successes are only
      // measured among bets actually made.
      if (!playerhand.RiverContinuationBetMade)
        return;
      // An atomic increment protects the counter from lost updates when hands arrive on parallel
      // threads.
      Interlocked.Increment(ref this.cbetsMade);
      // A bet that did not succeed raises only the bet count.
      if (!playerhand.RiverContinuationBetSuccess)
        return;
      Interlocked.Increment(ref this.cbetsSucceeded);
    }

    public override string Header
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312100);
      }
    }

    public override string SearchTerms
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312142);
      }
    }

    public override string UserStatname
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312338);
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
        return StringDecryptor.Get(312382);
      }
    }

    public override string HeaderMouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(312422);
      }
    }

    public override string MouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Shows the bets made and then the successes, each following a fixed string from
        // StringDecryptor.Get.
        return StringDecryptor.Get(312552) + this.cbetsMade.ToString() + StringDecryptor.Get(312602) + this.cbetsSucceeded.ToString();
      }
    }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Success fraction: cbetsSucceeded × decimal 1.0 / cbetsMade, so 3 successes in 6 bets
        // give 0.5. When no bets were made it returns decimal.MinValue rather than dividing by
        // zero.
        return this.cbetsMade > 0 ? (object) ((Decimal) this.cbetsSucceeded * new Decimal(10, 0, 0, false, (byte) 1) / (Decimal) this.cbetsMade) : (object) new Decimal(-1, -1, -1, true, (byte) 0);
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Boxed bet count, the divisor behind Value.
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
      // The clone is a fresh instance with zero bets and zero successes; counts are not copied.
      return (object) new StatRiverCBetSuccess();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StatRiverCBetSuccess()
    {
    }
  }
}
