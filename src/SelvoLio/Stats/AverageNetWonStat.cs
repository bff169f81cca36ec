using System.Threading;
using SelvoLio.HM2;
using SelvoLio.HM3;
using tDcs4aLBWEVucwcxOhN;
namespace SelvoLio.Stats
{
  /// <summary>
  /// Generates the stat for the average net amount won per hand
  /// </summary>
  internal class AverageNetWonStat: HM2.StatBase
  {
    private int handCount;
    private double totalNetWon;
    /// <summary>
    /// The hand types (cash or tournament) that the stat applies to
    /// </summary>
    public override StatCashTourneyFilter CashTourneyFilter
    {
      get
      {
        return StatCashTourneyFilter.CashOnly;
      }
    }

    /// <summary>
    /// Calculates the stat for a given player hand
    /// </summary>
    /// <param name="ph">The player hand</param>
    public override void ProcessPlayerHand(IHM2PlayerHand ph)
    {
      // Counts the hand before the amount is added, so a reader of Value between the two steps
      // briefly sees one more hand than the total covers.
      Interlocked.Increment(ref this.handCount);
      double initial;
      double computed;
      // There is no Interlocked.Add for double, so the total is updated with a compare-and-swap
      // loop: if another thread changed it after it was read, the exchange returns a different
      // value and the addition is retried on the fresh total.
      do
      {
        initial = this.totalNetWon;
        computed = initial + (double) ph.NetAmountWon;
      }
      while (initial != Interlocked.CompareExchange(ref this.totalNetWon, computed, initial));
    }

    /// <summary>
    /// The header for the stat as shown on the stat form
    /// </summary>
    public override string Header
    {
      get
      {
        return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412770);
      }
    }

    /// <summary>
    /// The search terms for the stat as shown when looking up filter options
    /// </summary>
    public override string SearchTerms
    {
      get
      {
        return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412790);
      }
    }

    /// <summary>
    /// The name of the stat as shown in the UI and as used in the various other functions
    /// </summary>
    public override string UserStatname
    {
      get
      {
        return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412770);
      }
    }

    /// <summary>
    /// The category to which the stat belongs
    /// </summary>
    public override StatCategories Category
    {
      get
      {
        return StatCategories.WinningsAndRake;
      }
    }

    /// <summary>
    /// The first sort key that the UI uses
    /// </summary>
    public override string NumericalSortKey1
    {
      get
      {
        return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412864);
      }
    }

    /// <summary>
    /// The text shown when the user mouses over the header
    /// </summary>
    public override string HeaderMouseOverText
    {
      get
      {
        return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412876);
      }
    }

    /// <summary>
    /// The text shown when the user mouses over the value
    /// </summary>
    public override string MouseOverText
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// The value of the stat
    /// </summary>
    public override object Value
    {
      get
      {
        // With no hands processed the average is reported as zero rather than dividing by zero.
        if (this.handCount <= 0)
          return 0M;
        // Converts to decimal before dividing, so the average of a total of 12.5 over 4 hands
        // comes out as exactly 3.125. A double total beyond decimal's range would make the cast
        // throw OverflowException.
        return (decimal) this.totalNetWon / (decimal) this.handCount;
      }
    }

    /// <summary>
    /// The denominator for the stat, if it's a ratio
    /// </summary>
    public override object Denominator
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// How the stat should be aggregated (or Undefined if filters should not be allowed
    /// on the stat)
    /// </summary>
    public override StatAggregators Aggregator
    {
      get
      {
        return StatAggregators.Average;
      }
    }

    /// <summary>
    /// The type of data that the stat holds (needed for filtering)
    /// </summary>
    public override StatDataTypes DataType
    {
      get
      {
        return StatDataTypes.Currency;
      }
    }

    /// <summary>
    /// Must be true if the stat requires rows to be sorted temporally for calculation purposes
    /// </summary>
    public override bool RequiresTemporalOrder
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// If this stat holds a currency value, the type of currency (dollars or chips)
    /// </summary>
    public override CurrencyType CurrencyType
    {
      get
      {
        return CurrencyType.Mixed;
      }
      set
      {
        base.CurrencyType = value;
      }
    }

    /// <summary>
    /// Creates a copy of the stat
    /// </summary>
    /// <returns>The cloned object</returns>
    public override object Clone()
    {
      // Returns a fresh stat with zero hands and a zero total; the accumulated state is not
      // carried over to the copy.
      return new AverageNetWonStat();
    }
  }
}
