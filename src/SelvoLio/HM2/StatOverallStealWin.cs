/*
 * Measures how often an open raise from a late seat into an unopened pot wins before the flop.
 * ProcessPlayerHand sorts each hand into a denominator of steal attempts and a numerator of
 * uncontested wins. Value turns the two counters into a fraction, and the other overrides supply
 * labels, sort key and category.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatOverallStealWin : StatBase
  {
    private int m_totalworthstealcount;
    private int m_totalstealwincount;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Because && binds tighter than ||, the three position tests form one clause. Only first-in
      // raises from the cutoff, button or small blind pass.
      if (!playerhand.DidPFR || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened || playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind)
        return;
      Interlocked.Increment(ref m_totalworthstealcount);
      // A steal counts as won only if no flop was seen, the net result is positive, and the player
      // made no 3-, 4- or 5-bet. A button open that wins after re-raising a 3-bet stays in the
      // denominator only.
      if (playerhand.SawFlop || !(playerhand.NetAmountWon > 0) || playerhand.DidThreeBet || playerhand.DidFourBet || playerhand.DidFiveBet)
        return;
      Interlocked.Increment(ref m_totalstealwincount);
    }

    public override string Header => "Steal Win%";

    public override string SearchTerms => "Steal";

    public override string UserStatname => "Steal Win%";

    public override StatCategories Category => 
      StatCategories.Steal;

    public override string NumericalSortKey1 => "001";

    public override string HeaderMouseOverText => "When folded to the player, the percent they won when they chose to steal the pot";

    public override string MouseOverText => "Stealed " + m_totalstealwincount + " times out of " + m_totalworthstealcount;

    public override object Value => 
      m_totalworthstealcount > 0 ? (m_totalstealwincount * 1.0M) / m_totalworthstealcount : decimal.MinValue;

    public override object Denominator => m_totalworthstealcount;

    public override StatAggregators Aggregator => 
      StatAggregators.Average;

    public override StatDataTypes DataType => 
      StatDataTypes.Percentage;

    public override object Clone() => 
      new StatOverallStealWin();
  }
}
