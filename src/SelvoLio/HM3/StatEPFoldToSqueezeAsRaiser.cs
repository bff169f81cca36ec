/*
 * Measures how often an early-position player whose hand carries the FacingSqueezeAsRaiser flag
 * folds to that squeeze. The filtering mirrors the caller variant but uses its own looked-up
 * strings. Some preflop all-in hands are excluded, and folds are found by a prefix of
 * PreFlopActionsString. The two counters are raised with Interlocked.Increment and read by Value,
 * Denominator and MouseOverText. Clone builds a new instance through the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
  public class StatEPFoldToSqueezeAsRaiser : StatBase
  {
    private int facingSqueezeCount;
    private int foldedToSqueezeCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // && binds before ||, so a hand is dropped for the all-in case only when AllInOnPreFlop is
      // set and the action string equals the lookup numbered 4500. That is the same lookup
      // StatEPLPFR passes to StartsWith.
      if (!playerhand.FacingSqueezeAsRaiser || playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500) || playerhand.Position != PositionType.EarlyPosition)
        return;
      System.Threading.Interlocked.Increment(ref this.facingSqueezeCount);
      // A hand without this prefix counts only in the denominator. The call throws if
      // PreFlopActionsString is null.
      if (!playerhand.PreFlopActionsString.StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114282)))
        return;
      System.Threading.Interlocked.Increment(ref this.foldedToSqueezeCount);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191896); }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188606); }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(191956); }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsSqueezer; }
    }

    /// <summary>
    /// Uses the same lookup number as the caller variant, so both return the same sort key.
    /// </summary>
    public override string NumericalSortKey1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110650); }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192016); }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(188902) + this.facingSqueezeCount + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192170) + this.foldedToSqueezeCount; }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Zero facing hands yields Decimal.MinValue instead of a division by zero.
        if (this.facingSqueezeCount <= 0)
          return Decimal.MinValue;
        // Example: 1 fold out of 4 squeezes gives 0.25.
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
    public override object Clone() { return new StatEPFoldToSqueezeAsRaiser(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatEPFoldToSqueezeAsRaiser()
    {
      SelvoLio.Runtime.RuntimeInitializer.Initialize();
    }
  }
}
