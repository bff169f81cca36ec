/*
 * Measures how often a player raised a faced river continuation bet in a pot that was three-bet
 * but not four-bet, and reports it as a vsContinuationBet percentage. ProcessPlayerHand screens
 * each hand and increments two counters with Interlocked, letting several threads feed one
 * instance. Value gives raises over opportunities.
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
  public class StatRaiseVsRiverCBetThreeBetPotIP : StatBase
  {
    /// <summary>
    /// Never larger than opportunities, since a raise is one of the three responses that count an
    /// opportunity.
    /// </summary>
    private int opportunities;
    private int raises;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Passes only hands where a river continuation bet was faced with a raise possible and the
      // player faced a three-bet, made one, or could three-bet with a preflop action string equal
      // to the fixed table string. Four-bets, a preflop action string longer than two characters,
      // and a checked river with more than one river action all drop the hand. That keeps this
      // stat disjoint from the river four-bet pot stat.
      if (!playerhand.FacingRiverContinuationBet || playerhand.NoRiverFirstRaisePossibleDueToStackSizes || (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreFlopActionsString == StringTable.Get(110432))) || (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || (playerhand.PreFlopActionsString.Length > 2 || playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1))))
        return;
      // A hand that passes the filter but shows no fold, call or raise to the bet adds nothing.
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
        return StringTable.Get(297504);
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
        return StringTable.Get(297558);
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
        return StringTable.Get(297630);
      }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(297558);
      }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Example: 4 raises over 10 opportunities gives 0.4. Decimal.MinValue is returned when
        // nothing was counted.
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
      return new StatRaiseVsRiverCBetThreeBetPotIP();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatRaiseVsRiverCBetThreeBetPotIP()
    {
    }
  }
}
