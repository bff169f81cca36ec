/*
 * Labels hands by table-size group as text rather than computing a number. Each ProcessPlayerHand
 * call overwrites the label with the bucket of the latest hand, so Value reflects only the most
 * recently processed hand. It uses no aggregator and sorts with the NumberOfPlayersGrouping
 * comparer.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
  public class StatNumberOfPlayersGrouping : StatBase
  {
    /// <summary>
    /// Label of the last processed hand; empty until the first call.
    /// </summary>
    private string _value;

    #region implementation of ALeakBusterStat

    public StatNumberOfPlayersGrouping()
    {
      _value = "";
    }

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Exactly 2 gives heads up; any other count up to 6, including 1 or 0, gives 3-6 handed; 7
      // and above gives 7+. Example: 8 players falls through both tests to the last label.
      if (playerhand.NumberOfPlayers == 2)
      {
        _value = "(H) Heads up";
      }
      else if (playerhand.NumberOfPlayers <= 6)
      {
        _value = "(6) 3-6 handed";
      }
      else
      {
        _value = "(9) 7+ handed";
      }
    }

    public override string Header
    {
      get { return "# Players"; }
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
      get { return _value; }
    }

    public override object Denominator { get { return null; } }

    public override StatCategories Category { get { return StatCategories.General; } }

    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

    public override string SearchTerms
    {
      get { return "heads up hu 6 max 9 max short"; }
    }

    public override StatSortComparers SortComparer
    {
      // The labels carry prefixes "(H)", "(6)" and "(9)", and ordering is left to this named
      // comparer.
      get { return StatSortComparers.NumberOfPlayersGrouping; }
    }

    public override object Clone()
    {
      return new StatNumberOfPlayersGrouping();
    }

    #endregion
  }
}
