/*
 * Counts hands where the FacingSqueezeAsRaiser flag is set and hero is in middle position, and
 * reports the share of those hands in which hero re-raised. ProcessPlayerHand filters each hand
 * and then bumps up to two counters with Interlocked.Increment, so concurrent calls do not lose
 * counts. Value divides re-raises by qualifying hands, and Denominator exposes the qualifying
 * count for averaging. Clone yields a fresh instance with zero counters and does not copy the
 * totals.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatMPReraiseSqueezeAsRaiser : StatBase
  {
    /// <summary>
    /// Hands that passed every filter in ProcessPlayerHand, used as the divisor of Value.
    /// </summary>
    private int _handsFacingSqueezeAsReraiser;
    /// <summary>
    /// Qualifying hands whose preflop action string starts with "RR"; it is only incremented after
    /// the counter above, so it can never exceed it.
    /// </summary>
    private int _playersHandsSqueezeAsReraiser;

    #region implementation of ALeakBusterStat

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      // A hand counts only if hero faced the squeeze from middle position and stacks still allow a
      // 4-bet. A preflop all-in whose only action is "R" is also excluded.
      if (!playerhand.FacingSqueezeAsRaiser
        || playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "R"
        || playerhand.Position != PositionType.MiddlePosition
        || playerhand.No4BetPossibleDueToStackSizes)
      {
        return;
      }

      // Counted before the re-raise check so that qualifying hands without a re-raise still enter
      // the divisor.
      Interlocked.Increment(ref _handsFacingSqueezeAsReraiser);

      // Only action strings beginning "RR" count as the re-raise.
      if (!playerhand.PreflopActionsString.StartsWith("RR"))
      {
        return;
      }

      Interlocked.Increment(ref _playersHandsSqueezeAsReraiser);
    }

    public override string Header
    {
      get { return "MP Reraise as Squeeze Raiser"; }
    }

    public override string SearchTerms
    {
      get { return "raisesqueeze 4betsqueeze sqraise 4bsqr sqr"; }
    }

    public override string UserStatname
    {
      get { return "MP_ReraiseSqueezeAsRaiser"; }
    }

    public override StatCategories Category
    {
      get { return StatCategories.vsSqueezer; }
    }

    public override string NumericalSortKey1
    {
      get { return "3"; }
    }

    public override string HeaderMouseOverText
    {
      get { return @"How often middle position raises as a reraise squeeze after facing a raise and 2 calls."; }
    }

    public override string MouseOverText
    {
      get { return "% of the hands in which hero was dealt in the middle position and faced a raise and 2 calls and could squeeze with a raise (blind raise excluded).\nNumerator = " + _handsFacingSqueezeAsReraiser + "; Denominator = " + _playersHandsSqueezeAsReraiser; }
    }

    public override object Value
    {
      get
      {
        // Casting to decimal makes the division fractional, so 3 re-raises over 12 qualifying
        // hands gives 0.25 rather than integer 0; with no qualifying hands, decimal.MinValue marks
        // the missing sample instead of dividing by zero.
        return _handsFacingSqueezeAsReraiser > 0 ? (Decimal)_playersHandsSqueezeAsReraiser * 1.0m / _handsFacingSqueezeAsReraiser : decimal.MinValue;
      }
    }

    public override object Denominator
    {
      get
      {
        return _handsFacingSqueezeAsReraiser;
      }
    }

    public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

    public override object Clone()
    {
      // Returns a new empty stat, not a copy of the accumulated counts.
      return new StatMPReraiseSqueezeAsRaiser();
    }

    #endregion
  }
}
