/*
 * Measures how often hero in middle position squeezes when the first raiser was also in middle
 * position and a squeeze was possible. Each processed hand passes three filters, is counted as an
 * opportunity, and is counted again if DidSqueeze is set, with both counts raised atomically
 * through Interlocked.Increment. Value divides squeezes by opportunities, and Denominator exposes
 * the opportunity count for averaging.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatMPSqzVsMPRaiser : StatBase
  {
    /// <summary>
    /// Squeezes made; incremented only after _handsCouldSqueeze, so it stays at or below it.
    /// </summary>
    private int _playersHandsSqueezed;
    private int _handsCouldSqueeze;

    #region implementation of ALeakBusterStat

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // Here the raiser's position must equal hero's own position after the cast from short; a
      // failure on any test skips both counters.
      if (playerhand.Position != PositionType.MiddlePosition
        || playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition
        || !playerhand.CouldSqueeze)
      {
        return;
      }

      // The opportunity is recorded whether or not hero squeezed, because it forms the divisor.
      Interlocked.Increment(ref _handsCouldSqueeze);

      if (!playerhand.DidSqueeze)
      {
        return;
      }

      Interlocked.Increment(ref _playersHandsSqueezed);
    }

    public override string Header
    {
      get { return "MP Sqz vs MP Raiser"; }
    }

    public override string SearchTerms
    {
      get { return "vs none"; }
    }

    public override string UserStatname
    {
      get { return "MP_SqzVsMPRaiser"; }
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
      get { return @"How often middle position squeezes after facing the middle position raiser and 1 caller."; }
    }

    public override string MouseOverText
    {
      get { return "% of the hands in which hero was dealt in the middle position and faced a middle position raiser and one caller and could squeeze with a raise and did squeeze with a raise (blind raise excluded).\nNumerator = " + _handsCouldSqueeze + "; Denominator = " + _playersHandsSqueezed; }
    }

    public override object Value
    {
      get
      {
        // Example: 1 squeeze in 8 opportunities gives 0.125; with no opportunities,
        // decimal.MinValue is returned instead of dividing by zero.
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
      // A clone starts empty rather than carrying over the counts.
      return new StatMPSqzVsMPRaiser();
    }

    #endregion
  }
}
