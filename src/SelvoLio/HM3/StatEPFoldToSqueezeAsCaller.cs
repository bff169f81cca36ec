/*
 * Measures how often an early-position player whose hand carries the FacingSqueezeAsCaller flag
 * folds to that squeeze. Unlike the flag-based stats, it detects the fold by a prefix match on
 * PreFlopActionsString. It also drops certain preflop all-in hands before counting. The counters
 * are raised with Interlocked.Increment and read by Value, Denominator and MouseOverText. Clone
 * returns a new instance through the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
  public class StatEPFoldToSqueezeAsCaller : StatBase
  {
    private int facingSqueezeCount;
    private int foldedToSqueezeCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // The hand is skipped without the flag, outside early position, or when it is all in preflop
      // and its action string equals one looked-up value. && binds before ||, so the all-in
      // exclusion needs both of its parts true.
      if (!playerhand.FacingSqueezeAsCaller || playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494) || playerhand.Position != PositionType.EarlyPosition)
        return;
      System.Threading.Interlocked.Increment(ref this.facingSqueezeCount);
      // PreFlopActionsString must be non-null here, because the instance StartsWith call would
      // throw on null. The string overload of StartsWith compares using the current culture.
      if (!playerhand.PreFlopActionsString.StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113834)))
        return;
      System.Threading.Interlocked.Increment(ref this.foldedToSqueezeCount);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191550); }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188124); }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191610); }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsSqueezer; }
    }

    /// <summary>
    /// Passes the same lookup number as StatEPFoldToSqueezeAsRaiser's sort key.
    /// </summary>
    public override string NumericalSortKey1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110650); }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191670); }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188420) + this.facingSqueezeCount + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191824) + this.foldedToSqueezeCount; }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // No facing hands returns Decimal.MinValue rather than dividing by zero.
        if (this.facingSqueezeCount <= 0)
          return Decimal.MinValue;
        // Example: 4 folds over 10 squeezes gives 0.4.
        return (Decimal) this.foldedToSqueezeCount * 1.0M / (Decimal) this.facingSqueezeCount;
      }
    }

    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return this.facingSqueezeCount; }
    }

    public override StatAggregators Aggregator
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; }
    }

    public override StatDataTypes DataType
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object Clone() { return new StatEPFoldToSqueezeAsCaller(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatEPFoldToSqueezeAsCaller()
    {
      SelvoLio.Runtime.RuntimeInitializer.Initialize();
    }
  }
}
