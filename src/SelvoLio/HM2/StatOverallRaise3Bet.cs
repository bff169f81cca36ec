/*
 * Counts how often a player who raised first into an unraised preflop pot then faced a 3-bet.
 * ProcessPlayerHand fills two counters, and Value, Denominator and MouseOverText read them back.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatOverallRaise3Bet : StatBase
  {
    private int m_count;
    private int m_wincount;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Only hands where the pot was unraised when the player acted, and where the player raised
      // preflop, enter the denominator.
      if (!playerhand.FacingUnraisedPotPreflop || !playerhand.DidPFR)
        return;
      Interlocked.Increment(ref m_count);
      if (playerhand.FacingPreflopThreeBet)
        Interlocked.Increment(ref m_wincount);
    }

    public override string Header => "Overall Raise 3Bet";

    public override string HeaderMouseOverText => "Percent of times the player opens and then faces a 3-bet in my preflop hand histories";

    public override string MouseOverText => "Did a 13 raise then faced a 3 bet " + m_wincount + " times out of " + m_count;

    /// <summary>
    /// This is a fraction, not a percent: 3 faced out of 12 opens gives 0.25M. With no qualifying
    /// hands it returns decimal.MinValue instead of dividing by zero.
    /// </summary>
    public override object Value => 
      m_count > 0 ? (m_wincount * 1.0M) / m_count : decimal.MinValue;

    public override object Denominator => m_count;

    public override StatCategories Category => 
      StatCategories.FourBetPlus;

    public override StatAggregators Aggregator => 
      StatAggregators.Average;

    public override StatDataTypes DataType => 
      StatDataTypes.Percentage;

    public override string SearchTerms => "Unopened";

    public override object Clone() => 
      new StatOverallRaise3Bet();
  }
}
