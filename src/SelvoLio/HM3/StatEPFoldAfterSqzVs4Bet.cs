/*
 * Counts how often an early-position player who squeezed preflop then folds once a four-bet comes
 * back. ProcessPlayerHand filters each hand and counts it as facing a four-bet when the player
 * called, folded to or raised one. Folds are counted separately, and both counters use Interlocked
 * increments. Value and Denominator only read those counters, and Clone makes a new instance
 * through the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
  public class StatEPFoldAfterSqzVs4Bet : StatBase
  {
    /// <summary>
    /// Incremented only after facing4BetCount in the same call, so it stays at or below that count.
    /// </summary>
    private int foldedTo4BetCount;
    private int facing4BetCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Because && binds tighter than ||, the last three terms form one group: the hand is skipped
      // only when the player neither called, folded to nor raised a four-bet. CouldSqueeze and
      // DidSqueeze must both be true as well.
      if (playerhand.Position != PositionType.EarlyPosition || !playerhand.CouldSqueeze || !playerhand.DidSqueeze || !playerhand.CalledPreFlopFourBet && !playerhand.FoldedToPreFlopFourBet && !playerhand.RaisedPreFlopFourBet)
        return;
      System.Threading.Interlocked.Increment(ref this.facing4BetCount);
      // Calling or re-raising the four-bet adds to the denominator only.
      if (!playerhand.FoldedToPreFlopFourBet)
        return;
      System.Threading.Interlocked.Increment(ref this.foldedTo4BetCount);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190802); }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190864); }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191214); }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.Squeeze; }
    }

    public override string NumericalSortKey1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(99382); }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191276); }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191412) + this.facing4BetCount + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191476) + this.foldedTo4BetCount; }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Zero facing hands returns Decimal.MinValue, which avoids a division by zero.
        if (this.facing4BetCount <= 0)
          return Decimal.MinValue;
        // Example: 2 folds over 5 four-bets yields 0.4.
        return (Decimal) this.foldedTo4BetCount * 1.0M / (Decimal) this.facing4BetCount;
      }
    }

    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return this.facing4BetCount; }
    }

    public override StatAggregators Aggregator
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; }
    }

    public override StatDataTypes DataType
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone() { return new StatEPFoldAfterSqzVs4Bet(); }

    /// <summary>
    /// Runs RuntimeInitializer.Initialize on every construction, including each Clone.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatEPFoldAfterSqzVs4Bet()
    {
      SelvoLio.Runtime.RuntimeInitializer.Initialize();
    }
  }
}
