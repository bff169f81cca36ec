/*
 * Sums the net amount won across processed hands and reports it as a decimal currency total,
 * limited to cash hands by its filter. The total is a double updated through a compare-and-swap
 * loop, so concurrent hands add without overwriting each other. It aggregates by Sum and has no
 * denominator.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatNetAmountWon : StatBase
  {
    /// <summary>
    /// Running currency total, starting at 0.0.
    /// </summary>
    private double _value;
    
    #region implementation of ALeakBusterStat

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      double original, latest;
      // Retries until CompareExchange confirms that _value still held the snapshot when the new
      // sum was written. Example: if another thread raises the total from 50 to 60 mid-step, the
      // exchange fails and the loop recomputes from 60.
      do
      {
        original = _value;
        latest = original + (double)playerhand.NetAmountWon;
      } while (original != Interlocked.CompareExchange(ref _value, latest, original));
    }

    public override string Header
    {
      get { return "Won (prize $)"; }
    }

    public override string SearchTerms
    {
      get { return "winprize $won wonprize wprize winmoney wmoney moneywon moneyw"; }
    }

    public override string UserStatname
    {
      get { return "Won_Prize $"; }
    }

    public override StatCategories Category
    {
      get { return StatCategories.WinningsAndRake; }
    }

    public override string NumericalSortKey1
    {
      get { return "7"; }
    }

    public override string HeaderMouseOverText
    {
      get { return "Net dollars won this time period."; }
    }

    public override string MouseOverText
    {
      get { return ""; }
    }

    public override object Value
    {
      get
      {
        // Converted to decimal for currency display; the sum itself is still accumulated as a
        // double.
        return (decimal)_value;
      }
    }

    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.Sum; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Currency; } }

    public override StatCashTourneyFilter CashTourneyFilter { get { return StatCashTourneyFilter.CashOnly; } }

    public override object Clone()
    {
      return new StatNetAmountWon();
    }

    #endregion
  }
}
