/*
 * Adds each hand's player count to a running total, counts the hands, and divides the two only
 * when Value is read. The mean aggregates by Average and exposes no denominator; Clone starts a
 * new instance at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
  /// <summary>
  /// Averages the number of players dealt in over the processed hands.
  /// </summary>
  public class StatNumberOfPlayers : StatBase
  {
    private int _players;
    private int _hands;

    #region implementation of ALeakBusterStat

    public StatNumberOfPlayers()
    {
      // Before any hand is processed, Value is decimal.MinValue (no sample).
      _players = 0;
      _hands = 0;
    }

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Example: hands with 6, 9 and 6 players leave _players at 21 and _hands at 3.
      _players += playerhand.NumberOfPlayers;
      _hands++;
    }

    public override string Header
    {
      get { return "# Players"; }
    }

    public override string SearchTerms
    {
      get { return "#players numbers numplayers nump nplayers palyer# plrs numbwr numberplayers numberofplayers"; }
    }

    public override string UserStatname
    {
      get { return "AVG_#Players"; }
    }

    public override StatCategories Category
    {
      get { return StatCategories.General; }
    }

    public override string NumericalSortKey1
    {
      get { return "13"; }
    }

    public override string HeaderMouseOverText
    {
      get { return "Average number of players dealt in per hand."; }
    }

    public override string MouseOverText
    {
      get { return ""; }
    }

    public override object Value
    {
      get
      {
        // Continuing the example, 21 / 3 gives 7; casting _players to decimal keeps fractions, so
        // 20 / 3 gives about 6.67 instead of integer 6.
        return _hands > 0 ? (decimal)_players / _hands : decimal.MinValue;
      }
    }

    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Count; } }

    public override object Clone()
    {
      // The clone gets zeroed totals from the constructor rather than the current sums.
      return new StatNumberOfPlayers();
    }

    #endregion

  }
}
