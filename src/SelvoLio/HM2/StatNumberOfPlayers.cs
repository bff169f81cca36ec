using SelvoLio.HM3;
namespace SelvoLio.HM2
{
  /// <summary>
  /// Keeps one player count as a string. Each processed hand overwrites it, so only the last hand's
  /// count remains.
  /// </summary>
  public class StatNumberOfPlayers : StatBase
  {
    private string _value;

    #region implementation of ALeakBusterStat

    public StatNumberOfPlayers()
    {
      // Before any hand is processed, Value is an empty string.
      _value = "";
    }

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Concatenating with "" turns the count into text, so 6 becomes "6".
      _value = "" + playerhand.NumberOfPlayers;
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
        return _value;
      }
    }

    public override object Denominator { get { return null; } }

    /// <summary>
    /// The summary is set to Average, although the stored value is text.
    /// </summary>
    public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Count; } }

    public override object Clone()
    {
      return new StatNumberOfPlayers();
    }

    #endregion

  }
}
