/*
 * Measures how often hero in middle position squeezes when the first raiser sat in early position
 * and a squeeze was possible. ProcessPlayerHand applies three filters, counts the hand as an
 * opportunity, then counts it again as a squeeze if DidSqueeze is set. Both counters move through
 * Interlocked.Increment, so parallel processing keeps them exact. Value turns the two counts into
 * a fraction, and Denominator passes the opportunity count to averaging.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatMPSqzVsEPRaiser : StatBase
  {
    /// <summary>
    /// Opportunities where hero did squeeze; incremented only after _handsCouldSqueeze, so it never
    /// exceeds it.
    /// </summary>
    private int _playersHandsSqueezed;
    private int _handsCouldSqueeze;

    #region implementation of ALeakBusterStat

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // FirstRaiserPositionType is a short, so the enum is cast to compare; if any of the three
      // tests fails, the hand is left out of both counts.
      if (playerhand.Position != PositionType.MiddlePosition
        || playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition
        || !playerhand.CouldSqueeze)
      {
        return;
      }

      // Counted before the DidSqueeze test, so opportunities without a squeeze still enlarge the
      // divisor.
      Interlocked.Increment(ref _handsCouldSqueeze);

      if (!playerhand.DidSqueeze)
      {
        return;
      }

      Interlocked.Increment(ref _playersHandsSqueezed);
    }

    public override string Header
    {
      get { return "MP Sqz vs EP Raiser"; }
    }

    public override string SearchTerms
    {
      get { return "vs none"; }
    }

    public override string UserStatname
    {
      get { return "MP_SqzVsEPRaiser"; }
    }

    public override StatCategories Category
    {
      get { return StatCategories.Squeeze; }
    }

    public override string NumericalSortKey1
    {
      get { return "2"; }
    }

    public override string HeaderMouseOverText
    {
      get { return @"How often middle position squeezes after face the early positon raiser and 1 caller."; }
    }

    public override string MouseOverText
    {
      get { return "% of the hands in which hero was dealt in the middle position and faced an early position raiser and one caller and could squeeze with a raise and did squeeze with a raise (blind raise excluded).\nNumerator = " + _handsCouldSqueeze + "; Denominator = " + _playersHandsSqueezed; }
    }

    public override object Value
    {
      get
      {
        // Example: 4 squeezes over 20 opportunities gives 0.2; zero opportunities yield
        // decimal.MinValue as the no-data marker.
        return _handsCouldSqueeze > 0 ? (Decimal)_playersHandsSqueezed * 1.0m / _handsCouldSqueeze : decimal.MinValue;
      }
    }

    public override object Denominator
    {
      get
      {
        return _handsCouldSqueeze;
      }
    }

    public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

    public override object Clone()
    {
      // Returns a fresh instance with both counts at zero.
      return new StatMPSqzVsEPRaiser();
    }

    #endregion
  }
}
