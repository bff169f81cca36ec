/*
 * Tallies river continuation bet chances that a player had while out of position, and how often
 * they bet. The condition is the exact negation of the in-position stat's position test.
 * ProcessPlayerHand updates two counters atomically. Value reports their ratio, Denominator the
 * chance count, and MouseOverText both numbers. Clone yields an empty counter set.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatRiverCBetOOP : StatBase
  {
    /// <summary>
    /// River chances taken out of position. It is incremented before bets are checked, which keeps
    /// it at least as large as cbetsMade.
    /// </summary>
    private int cbetOpportunities;
    private int cbetsMade;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // A hand counts only when a river continuation bet was possible and InPositionOnRiver is
      // false; every other hand returns early.
      if (!playerhand.RiverContinuationBetPossible || playerhand.InPositionOnRiver)
        return;
      // Interlocked keeps the counter correct when several threads process hands concurrently.
      Interlocked.Increment(ref this.cbetOpportunities);
      // No bet means the hand adds to opportunities only.
      if (!playerhand.RiverContinuationBetMade)
        return;
      Interlocked.Increment(ref this.cbetsMade);
    }

    public override string Header
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311568);
      }
    }

    public override string SearchTerms
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311602);
      }
    }

    public override string UserStatname
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311884);
      }
    }

    public override StatCategories Category
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StatCategories.ContinuationBet;
      }
    }

    public override string NumericalSortKey1
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311916);
      }
    }

    public override string HeaderMouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311956);
      }
    }

    public override string MouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Both counts are placed between fixed strings: opportunities first, bets made second.
        return StringDecryptor.Get(309944) + this.cbetOpportunities.ToString() + StringDecryptor.Get(310002) + this.cbetsMade.ToString();
      }
    }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Ratio of bets to chances: for example, 1 bet in 4 chances gives 1 × 1.0 / 4 = 0.25. With
        // no chances the result is decimal.MinValue, so an empty stat never divides by zero.
        return this.cbetOpportunities > 0 ? (object) ((Decimal) this.cbetsMade * new Decimal(10, 0, 0, false, (byte) 1) / (Decimal) this.cbetOpportunities) : (object) new Decimal(-1, -1, -1, true, (byte) 0);
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Boxed chance count; it matches Value's denominator.
        return (object) this.cbetOpportunities;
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
      // Returns a new, zeroed stat instead of copying the current tallies.
      return (object) new StatRiverCBetOOP();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StatRiverCBetOOP()
    {
    }
  }
}
