/*
 * Measures how often a player raised a flop continuation bet they faced in a pot with no three-bet
 * or four-bet preflop, and reports it as a vsContinuationBet percentage. ProcessPlayerHand takes
 * one hand at a time and increments two counters with Interlocked, so concurrent callers on one
 * instance do not lose counts. Value and Denominator then read those counters.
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
  public class StatRaiseVsFlopCBetRaisedPotIP : StatBase
  {
    private int opportunities;
    private int raises;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Leaves unless a flop continuation bet was faced with a raise still possible and the player
      // neither faced nor made a three-bet or four-bet. The preflop action string must be at most
      // two characters, and a checked flop may have at most one flop action. The CouldThreeBet
      // clause with the fixed table string is the one the three-bet pot stat requires, so the two
      // stats split these hands between them.
      if (!playerhand.FacingFlopContinuationBet || playerhand.NoFlopFirstRaisePossibleDueToStackSizes || playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || playerhand.CouldThreeBet && playerhand.PreFlopActionsString == StringTable.Get(110432) || (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
        return;
      // RaisedFlopContinuationBet is part of this test, so raises can never exceed opportunities.
      if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
        Interlocked.Increment(ref this.opportunities);
      if (!playerhand.RaisedFlopContinuationBet)
        return;
      Interlocked.Increment(ref this.raises);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(295870);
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
        return StringTable.Get(296018);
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
        return StringTable.Get(296092);
      }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296018);
      }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Multiplies by a decimal 1.0 (10 at scale 1), so the result is a fraction: 3 raises in 12
        // opportunities gives 0.25. Zero opportunities returns Decimal.MinValue instead of
        // dividing by zero.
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
      // Starts with both counters at zero; the counts of this instance are not copied.
      return new StatRaiseVsFlopCBetRaisedPotIP();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatRaiseVsFlopCBetRaisedPotIP()
    {
    }
  }
}
