/*
 * Counts hands where a cutoff, button or small blind player made a steal and could later four-bet.
 * It also counts how many of those have a preflop action string starting with a fixed table
 * prefix, and Value reports that share as a Steal-category percentage. ProcessPlayerHand
 * increments both counters through Interlocked, and MouseOverText shows the raw counts.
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
  public class StatRaisevsResteal : StatBase
  {
    private int opportunities;
    private int raises;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Every opportunity needs all three conditions: one of those positions, StealSituation equal
      // to StealPossibleAndMade, and CouldFourBet true.
      if (playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind || (playerhand.StealSituation != StealSituationType.StealPossibleAndMade || !playerhand.CouldFourBet))
        return;
      Interlocked.Increment(ref this.opportunities);
      // Checked only after the opportunity is counted, so raises never exceed opportunities; a
      // string without the prefix counts as a non-raise.
      if (!playerhand.PreFlopActionsString.StartsWith(StringTable.Get(118050)))
        return;
      Interlocked.Increment(ref this.raises);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296592);
      }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(296628);
      }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Reads the counters at call time, so the text changes as more hands are processed: with
        // 12 opportunities and 3 raises, both numbers appear between the table strings.
        return StringTable.Get(126996) + this.opportunities.ToString() + StringTable.Get(284450) + this.raises.ToString();
      }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // 3 raises in 12 opportunities gives 0.25; zero opportunities gives Decimal.MinValue.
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

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StatCategories.Steal;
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

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return StringTable.Get(127072);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone()
    {
      return new StatRaisevsResteal();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatRaisevsResteal()
    {
    }
  }
}
