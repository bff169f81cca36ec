/*
 * Tallies river continuation bet chances that a player had while in position on the river, and how
 * many of them became bets. Each hand goes through ProcessPlayerHand, which raises the counters
 * atomically. Value turns them into a ratio, and MouseOverText shows both raw counts. The
 * out-of-position variant takes the complementary hands, so the two stats together split the river
 * chances by position.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatRiverCBetIP : StatBase
  {
    /// <summary>
    /// Qualifying river chances in position. It is raised before the bet check, so it is always at
    /// least cbetsMade.
    /// </summary>
    private int cbetOpportunities;
    private int cbetsMade;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Hands where no river continuation bet was possible, or where the player was out of
      // position, are ignored entirely.
      if (!playerhand.RiverContinuationBetPossible || !playerhand.InPositionOnRiver)
        return;
      // Atomic increment, so parallel callers cannot lose updates to the shared counter.
      Interlocked.Increment(ref this.cbetOpportunities);
      // The chance is already counted here whether or not the bet follows.
      if (!playerhand.RiverContinuationBetMade)
        return;
      Interlocked.Increment(ref this.cbetsMade);
    }

    public override string Header
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311056);
      }
    }

    public override string SearchTerms
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311088);
      }
    }

    public override string UserStatname
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311382);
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
        return StringDecryptor.Get(311412);
      }
    }

    public override string HeaderMouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(311426);
      }
    }

    public override string MouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Fixed strings from StringDecryptor.Get wrap the counts in order: opportunities, then
        // bets made.
        return StringDecryptor.Get(309944) + this.cbetOpportunities.ToString() + StringDecryptor.Get(310002) + this.cbetsMade.ToString();
      }
    }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // A fraction of chances taken: cbetsMade is scaled by decimal 1.0 and divided by
        // cbetsOpportunities, so 2 of 5 gives 0.4. A zero denominator returns decimal.MinValue
        // (all bits set, negative) rather than throwing.
        return this.cbetOpportunities > 0 ? (object) ((Decimal) this.cbetsMade * new Decimal(10, 0, 0, false, (byte) 1) / (Decimal) this.cbetOpportunities) : (object) new Decimal(-1, -1, -1, true, (byte) 0);
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Boxed copy of the divisor used by Value, for callers that weigh or combine this stat.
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
      // Clone gives a blank instance; accumulated counts stay with the original.
      return (object) new StatRiverCBetIP();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StatRiverCBetIP()
    {
    }
  }
}
