/*
 * Counts how often a player who both checked the river and then faced a river continuation bet
 * folded to it, across all hands passed to ProcessPlayerHand, and reports folded divided by faced
 * as a percentage stat in the vs-continuation-bet category. The two counters are the only state:
 * ProcessPlayerHand increases them, and Value, Denominator and MouseOverText read them. Every
 * other property returns a fixed label or setting.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
  /// <summary>
  /// Share of hands where a player who checked the river and then faced a river
  /// continuation bet folded to it.
  /// </summary>
  public class StatFoldToRiverCBetOOP : StatBase
  {
    /// <summary>
    /// Number of hands that passed both filters. It is the divisor of Value and is returned by
    /// Denominator. It only grows, and folded never exceeds it because folded is incremented only
    /// inside the same branch.
    /// </summary>
    private int faced = 0;
    private int folded = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // Both flags must be true. A hand that faced the bet without having checked the river adds
      // to neither counter.
      if (playerhand.FacingRiverContinuationBet && playerhand.CheckRiver)
      {
        // Interlocked makes each increment atomic, so concurrent calls on one instance do not lose
        // counts.
        Interlocked.Increment(ref faced);
        if (playerhand.FoldedToRiverContinuationBet)
        {
          Interlocked.Increment(ref folded);
        }
      }
    }
    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "Fold vs Continuation Bet on River IP";
      }
    }
    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "PF";
      }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "Fold vs River Continuation Bet (OOP)";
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
        return "z1";
      }
    }
    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return "This statistic indicates the percentage of hands where the player folds when faced with a Continuation Bet on the River";
      }
    }
    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Shows the raw counters behind Value on two lines, for example "Times Faced Agro: 12"
        // followed by "Folded: 3".
        return "Times Faced Agro: " + faced + "\r\n" +
        "Folded: " + folded;
      }
    }
    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns a decimal fraction from 0 to 1; for example, 3 folds out of 12 faced gives
        // 0.25m. When nothing has been faced, it returns decimal.MinValue instead of dividing by
        // zero.
        return (faced > 0) ? (decimal)folded * 1.0m / faced : decimal.MinValue;
      }
    }
    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns the sample size behind Value as a boxed int.
        return faced;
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
      // Returns a new instance with both counters at zero, so counts gathered so far are not
      // copied.
      return new StatFoldToRiverCBetOOP();
    }
  }
}
