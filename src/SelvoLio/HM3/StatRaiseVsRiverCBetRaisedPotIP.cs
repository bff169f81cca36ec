/*
 * Measures how often a player raised a faced river continuation bet in a pot without any three-bet
 * or four-bet preflop, and reports it as a vsContinuationBet percentage. ProcessPlayerHand filters
 * each hand, then increments opportunities and raises through Interlocked, so concurrent calls on
 * one instance keep exact counts. Value and Denominator read the counters.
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
  public class StatRaiseVsRiverCBetRaisedPotIP : StatBase
  {
    /// <summary>
    /// Counts hands that passed the filter and ended in a fold, call or raise against the river
    /// continuation bet.
    /// </summary>
    private int opportunities;
    private int raises;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Same filter as the flop raised-pot stat, applied to the river: the bet must be faced with
      // a raise possible, and three-bets, four-bets and preflop strings over two characters are
      // excluded. CouldThreeBet with a preflop string equal to the fixed table string is excluded
      // too, and a checked river may have at most one river action. Hands removed by the three-bet
      // clauses are the ones the river three-bet pot stat keeps.
      if (!playerhand.FacingRiverContinuationBet || playerhand.NoRiverFirstRaisePossibleDueToStackSizes || playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == StringTable.Get(110432) || (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || (playerhand.PreFlopActionsString.Length > 2 || playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1))))
        return;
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
        return StringTable.Get(297076);
      }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(297128);
      }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(297228);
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
        return StringTable.Get(297304);
      }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(297228);
      }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The result is a fraction from 0 to 1, not times 100: 5 raises in 20 opportunities gives
        // 0.25. No opportunities gives Decimal.MinValue.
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
      return new StatRaiseVsRiverCBetRaisedPotIP();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatRaiseVsRiverCBetRaisedPotIP()
    {
    }
  }
}
