/*
 * Measures how often a player raised a faced flop continuation bet when the pot was three-bet
 * preflop but not four-bet, and reports it as a vsContinuationBet percentage. ProcessPlayerHand
 * filters each hand and increments two counters through Interlocked, so one instance may be fed
 * from several threads. Value turns the counters into a fraction.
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
  public class StatRaiseVsFlopCBetThreeBetPotIP : StatBase
  {
    /// <summary>
    /// Hands that passed the filter and in which the player folded to, called or raised the
    /// continuation bet.
    /// </summary>
    private int opportunities;
    private int raises;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Requires a faced flop continuation bet with a raise possible, plus a three-bet the player
      // was part of: faced, made, or CouldThreeBet with a preflop action string equal to the fixed
      // table string. Any four-bet, a preflop action string over two characters, or a checked flop
      // with more than one flop action also drops the hand. This three-bet clause is the exact
      // inverse of the raised-pot stat's exclusion.
      if (!playerhand.FacingFlopContinuationBet || playerhand.NoFlopFirstRaisePossibleDueToStackSizes || (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreFlopActionsString == StringTable.Get(110432))) || (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || (playerhand.PreFlopActionsString.Length > 2 || playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))))
        return;
      if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
        Interlocked.Increment(ref this.opportunities);
      // Only a raise adds to raises, and that hand was already counted as an opportunity just
      // above.
      if (!playerhand.RaisedFlopContinuationBet)
        return;
      Interlocked.Increment(ref this.raises);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296290);
      }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(295920);
      }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296342);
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
        return StringTable.Get(296412);
      }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296342);
      }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Example: 2 raises in 8 opportunities gives 2 × 1.0 / 8 = 0.25. Decimal.MinValue marks a
        // player with no opportunities.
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
      return new StatRaiseVsFlopCBetThreeBetPotIP();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatRaiseVsFlopCBetThreeBetPotIP()
    {
    }
  }
}
