/*
 * Counts how often a player had a river continuation bet chance in a hand where they made or faced
 * a preflop four-bet, and how often they took it. ProcessPlayerHand is the only writer of the two
 * counters. Value, Denominator and MouseOverText read them, so they cover every hand fed in so
 * far. Clone starts a fresh tally.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatRiverCBet4BetPot : StatBase
  {
    /// <summary>
    /// Hands that passed the river-chance and four-bet test. It is raised before cbetsMade is
    /// checked, so it never falls below cbetsMade.
    /// </summary>
    private int cbetOpportunities;
    private int cbetsMade;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // && binds tighter than ||, so the hand is skipped unless a river continuation bet was
      // possible and the player either four-bet or faced a four-bet preflop.
      if (!playerhand.RiverContinuationBetPossible || !playerhand.DidFourBet && !playerhand.FacingPreflopFourBet)
        return;
      // Interlocked makes the increment atomic, so hands processed on several threads at once do
      // not lose counts.
      Interlocked.Increment(ref this.cbetOpportunities);
      // A bet that was possible but not taken still counts as an opportunity, only not as a bet
      // made.
      if (!playerhand.RiverContinuationBetMade)
        return;
      Interlocked.Increment(ref this.cbetsMade);
    }

    public override string Header
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(310562);
      }
    }

    public override string SearchTerms
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(310608);
      }
    }

    public override string UserStatname
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(310916);
      }
    }

    public override StatCategories Category
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StatCategories.FourBetPlus;
      }
    }

    public override string NumericalSortKey1
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(228690);
      }
    }

    public override string HeaderMouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return StringDecryptor.Get(310956);
      }
    }

    public override string MouseOverText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Joins two fixed strings with the counts, opportunities first and bets made second.
        return StringDecryptor.Get(309944) + this.cbetOpportunities.ToString() + StringDecryptor.Get(310002) + this.cbetsMade.ToString();
      }
    }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Bets made times decimal 1.0 (10 at scale 1), divided by opportunities, gives a fraction:
        // 3 of 4 yields 0.75. With zero opportunities it returns decimal.MinValue instead of
        // dividing by zero.
        return this.cbetOpportunities > 0 ? (object) ((Decimal) this.cbetsMade * new Decimal(10, 0, 0, false, (byte) 1) / (Decimal) this.cbetOpportunities) : (object) new Decimal(-1, -1, -1, true, (byte) 0);
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Boxed opportunity count, the same divisor Value uses.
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
      // Returns a new instance with both counters at zero; the counts are not copied.
      return (object) new StatRiverCBet4BetPot();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StatRiverCBet4BetPot()
    {
    }
  }
}
