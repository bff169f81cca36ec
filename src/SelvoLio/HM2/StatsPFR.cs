/*
 * Five preflop-raise frequency stats share one pattern. ProcessPlayerHand counts a hand as an
 * opportunity when it is playable and stack sizes allow a raise. It counts a raise when the
 * player's preflop action string starts with "r". StatPFR takes every qualifying hand, and each
 * positional variant adds one seat test. Value divides the raise counter by the opportunity
 * counter.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatPFR : StatBase
  {
    /// <summary>
    /// Opportunities are playable hands where stacks allowed both an open raise and a 3-bet.
    /// </summary>
    private int m_worthpfrcount;
    private int m_totalpfrcount;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // The 3-bet stack-size exclusion appears only in this overall stat. The positional stats
      // below check only the open-raise condition.
      if (!playerhand.IsHandPlayable || playerhand.NoPFRPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
        return;
      // This runs before the action test, so every qualifying hand enters the denominator whether
      // or not the player raised. Interlocked keeps concurrent ProcessPlayerHand calls from losing
      // counts.
      Interlocked.Increment(ref m_worthpfrcount);
      // Only the first preflop action matters. A call followed by a later raise leaves the hand in
      // the denominator only.
      if (!playerhand.PreflopActionsString.StartsWith("r"))
        return;
      Interlocked.Increment(ref m_totalpfrcount);
    }

    public override string Header => "Overall PFR";

    public override string HeaderMouseOverText => "Percent over all hero hands preflop in the hand history that raised or reraised preflop";

    public override string MouseOverText => "PFR count " + m_totalpfrcount + " out of " + m_worthpfrcount;

    /// <summary>
    /// With 0 opportunities this returns decimal.MinValue, while the positional stats return 0M.
    /// For example, 7 raises in 20 hands gives 0.35M.
    /// </summary>
    public override object Value => 
      m_worthpfrcount > 0 ? (m_totalpfrcount * 1.0M) / m_worthpfrcount : decimal.MinValue;

    public override object Denominator => m_worthpfrcount;

    public override StatCategories Category => 
      StatCategories.PFR;

    public override StatAggregators Aggregator => 
      StatAggregators.Average;

    public override StatDataTypes DataType => 
      StatDataTypes.Percentage;

    public override string SearchTerms => "Overall";

    public override object Clone() => 
      new StatPFR();
  }

  /// <summary>
  /// Raise frequency limited to hands where the player sits in the big blind.
  /// </summary>
  public class StatPFRBB : StatBase
  {
    private int m_worthpfrcount;
    private int m_totalpfrcount;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // No unopened-pot check is made. A first action that raises over an earlier raise still
      // counts toward the numerator.
      if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.BigBlind || playerhand.NoPFRPossibleDueToStackSizes)
        return;
      Interlocked.Increment(ref m_worthpfrcount);
      if (!playerhand.PreflopActionsString.StartsWith("r"))
        return;
      Interlocked.Increment(ref m_totalpfrcount);
    }

    public override string Header => "BB Opens";

    public override string SearchTerms => "PFRBB";

    public override string UserStatname => "BB%";

    public override StatCategories Category => 
      StatCategories.PFR;

    public override string NumericalSortKey1 => "005";

    public override string HeaderMouseOverText => "Percent when the player is in the hijack seat, that raised or reraised preflop";

    public override string MouseOverText => "BB PFR count " + m_totalpfrcount + " out of " + m_worthpfrcount;

    /// <summary>
    /// Returns 0M rather than decimal.MinValue when no qualifying hand was seen, so an empty stat
    /// reads as zero.
    /// </summary>
    public override object Value => 
      m_worthpfrcount > 0 ? (m_totalpfrcount * 1.0M) / m_worthpfrcount : 0M;

    public override object Denominator => m_worthpfrcount;

    public override StatAggregators Aggregator => 
      StatAggregators.Average;

    public override StatDataTypes DataType => 
      StatDataTypes.Percentage;

    public override object Clone() => 
      new StatPFRBB();
  }

  /// <summary>
  /// Button raise frequency. It counts the same way as StatPFRBB, with the seat test switched to
  /// PositionType.Button.
  /// </summary>
  public class StatPFRBTN : StatBase
  {
    private int m_worthpfrcount;
    private int m_totalpfrcount;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.Button || playerhand.NoPFRPossibleDueToStackSizes)
        return;
      Interlocked.Increment(ref m_worthpfrcount);
      if (!playerhand.PreflopActionsString.StartsWith("r"))
        return;
      Interlocked.Increment(ref m_totalpfrcount);
    }

    public override string Header => "BTN Unopened Raise";

    public override string SearchTerms => "PFRBTN";

    public override string UserStatname => "BTN%";

    public override StatCategories Category => 
      StatCategories.PFR;

    public override string NumericalSortKey1 => "005";

    public override string HeaderMouseOverText => "Percent when the player is on the button and legal to raise preflop, that raised or reraised preflop";

    public override string MouseOverText => "BTN PFR count " + m_totalpfrcount + " out of " + m_worthpfrcount;

    /// <summary>
    /// For example, 4 raises in 10 button hands gives 0.4M. The value stays a fraction, and
    /// DataType reports its kind as Percentage.
    /// </summary>
    public override object Value => 
      m_worthpfrcount > 0 ? (m_totalpfrcount * 1.0M) / m_worthpfrcount : 0M;

    public override object Denominator => m_worthpfrcount;

    public override StatAggregators Aggregator => 
      StatAggregators.Average;

    public override StatDataTypes DataType => 
      StatDataTypes.Percentage;

    public override object Clone() => 
      new StatPFRBTN();
  }

  /// <summary>
  /// Cutoff raise frequency. Only the PositionType.Cutoff test differs from the button and
  /// big-blind stats.
  /// </summary>
  public class StatPFRCO : StatBase
  {
    private int m_worthpfrcount;
    private int m_totalpfrcount;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.Cutoff || playerhand.NoPFRPossibleDueToStackSizes)
        return;
      Interlocked.Increment(ref m_worthpfrcount);
      if (!playerhand.PreflopActionsString.StartsWith("r"))
        return;
      Interlocked.Increment(ref m_totalpfrcount);
    }

    public override string Header => "CO Unopened Raise";

    public override string SearchTerms => "PFRCO";

    public override string UserStatname => "CO%";

    public override StatCategories Category => 
      StatCategories.PFR;

    /// <summary>
    /// All four positional stats share sort key "005", so this key alone does not order them
    /// relative to each other.
    /// </summary>
    public override string NumericalSortKey1 => "005";

    public override string HeaderMouseOverText => "Percent when the player is in the cut-off seat, that raised or reraised preflop";

    public override string MouseOverText => "CO PFR count " + m_totalpfrcount + " out of " + m_worthpfrcount;

    public override object Value => 
      m_worthpfrcount > 0 ? (m_totalpfrcount * 1.0M) / m_worthpfrcount : 0M;

    public override object Denominator => m_worthpfrcount;

    public override StatAggregators Aggregator => 
      StatAggregators.Average;

    public override StatDataTypes DataType => 
      StatDataTypes.Percentage;

    public override object Clone() => 
      new StatPFRCO();
  }

  /// <summary>
  /// Early-position raise frequency, counted for hands whose Position is
  /// PositionType.EarlyPosition.
  /// </summary>
  public class StatPFREP : StatBase
  {
    private int m_worthpfrcount;
    private int m_totalpfrcount;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.EarlyPosition || playerhand.NoPFRPossibleDueToStackSizes)
        return;
      Interlocked.Increment(ref m_worthpfrcount);
      if (!playerhand.PreflopActionsString.StartsWith("r"))
        return;
      Interlocked.Increment(ref m_totalpfrcount);
    }

    public override string Header => "EP Unopened Raise";

    public override string SearchTerms => "PFREP";

    public override string UserStatname => "EP%";

    public override StatCategories Category => 
      StatCategories.PFR;

    public override string NumericalSortKey1 => "005";

    public override string HeaderMouseOverText => "Percent when the EP position is UTG or UTG plus 1, that raised or reraised preflop";

    public override string MouseOverText => "EP PFR count " + m_totalpfrcount + " out of " + m_worthpfrcount;

    public override object Value => 
      m_worthpfrcount > 0 ? (m_totalpfrcount * 1.0M) / m_worthpfrcount : 0M;

    public override object Denominator => m_worthpfrcount;

    public override StatAggregators Aggregator => 
      StatAggregators.Average;

    public override StatDataTypes DataType => 
      StatDataTypes.Percentage;

    /// <summary>
    /// Returns a new instance instead of copying m_worthpfrcount and m_totalpfrcount, so the clone
    /// starts with both counters at zero.
    /// </summary>
    public override object Clone() => 
      new StatPFREP();
  }
}
