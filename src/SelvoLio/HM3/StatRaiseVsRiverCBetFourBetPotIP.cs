/*
 * Measures how often a player raised a faced river continuation bet, and reports it as a
 * vsContinuationBet percentage. It counts pots that were four-bet preflop or whose preflop action
 * string is longer than two characters. Each hand passes through ProcessPlayerHand, which bumps
 * two Interlocked counters, and Value divides them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;
using System.Data.SQLite;
using ProtoBuf;

namespace SelvoLio.HM3
{
  public class StatRaiseVsRiverCBetFourBetPotIP : StatBase
  {
    private int opportunities;
    private int raises;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Keeps the hand only when a river continuation bet was faced with a raise possible and the
      // player faced or made a four-bet or has a preflop action string over two characters. A
      // checked river with more than one river action drops it. These requirements negate
      // exclusions in the river raised-pot and three-bet pot stats, so a hand never counts in
      // both.
      if (!playerhand.FacingRiverContinuationBet || playerhand.NoRiverFirstRaisePossibleDueToStackSizes || (!playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet && playerhand.PreFlopActionsString.Length <= 2 || playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1))
        return;
      // Folding, calling and raising the river continuation bet each count as an opportunity; a
      // raise is counted in both fields.
      if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
        Interlocked.Increment(ref this.opportunities);
      if (!playerhand.RaisedRiverContinuationBet)
        return;
      Interlocked.Increment(ref this.raises);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296768);
      }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(135352);
      }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296822);
      }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StatCategories.vsContinuationBet;
      }
    }

    public override string NumericalSortKey1
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(134196);
      }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296894);
      }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296822);
      }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // With 1 raise in 4 opportunities the stat is 1 × 1.0 / 4 = 0.25. Without opportunities it
        // reports Decimal.MinValue.
        if (this.opportunities > 0)
          return (Decimal) this.raises * new Decimal(10, 0, 0, false, 1) / (Decimal) this.opportunities;
        else
          return Decimal.MinValue;
      }
    }

    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.opportunities;
      }
    }

    public override StatAggregators Aggregator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StatAggregators.Average;
      }
    }

    public override StatDataTypes DataType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StatDataTypes.Percentage;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone()
    {
      // Returns a fresh instance with zeroed counters, not a copy of these counts.
      return new StatRaiseVsRiverCBetFourBetPotIP();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatRaiseVsRiverCBetFourBetPotIP()
    {
    }
  }
}
