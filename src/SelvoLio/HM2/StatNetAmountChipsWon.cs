/*
 * Sums the net amount won over all processed hands and reports it as a whole chip count, limited
 * to tournament hands by its filter. Interlocked.Increment cannot hold this double total, so
 * ProcessPlayerHand uses a compare-and-swap loop that retries until no other thread changed the
 * total in between. Aggregation across groups is by Sum, and there is no denominator.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
  public class StatNetAmountChipsWon : StatBase
  {
    /// <summary>
    /// Running sum of NetAmountWon, starting at 0.0.
    /// </summary>
    private double _value;
    
    #region implementation of ALeakBusterStat

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
      double original, latest;
      // Takes a snapshot and computes the new total; CompareExchange stores it only if _value
      // still equals the snapshot, and otherwise the loop rereads and retries. Example: a snapshot
      // of 100 and a hand winning 25 give 125, stored unless another thread moved the total first.
      do
      {
        original = _value;
        latest = original + (double)playerhand.NetAmountWon;
      } while (original != Interlocked.CompareExchange(ref _value, latest, original));
    }

    public override string Header
    {
      get { return "Won (chips)"; }
    }

    public override string SearchTerms
    {
      get { return "winchips chipswon wonchips wchips"; }
    }

    public override string UserStatname
    {
      get { return "Won_Chips"; }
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
      get { return "Net chips won this time period."; }
    }

    public override string MouseOverText
    {
      get { return "Net chips won this time period."; }
    }

    public override object Value
    {
      get
      {
        // The cast truncates toward zero, so 125.9 becomes 125 and -3.7 becomes -3.
        return (int)_value;
      }
    }

    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.Sum; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Chips; } }

    public override StatCashTourneyFilter CashTourneyFilter { get { return StatCashTourneyFilter.TourneyOnly; } }

		/// <summary>
		/// The getter always reports chips; whatever the setter stores in the base does not change
		/// what this getter returns.
		/// </summary>
		public override CurrencyType CurrencyType { get { return CurrencyType.Chips; } set { base.CurrencyType = value; } }

    public override object Clone()
    {
      return new StatNetAmountChipsWon();
    }

    #endregion
  }
}
