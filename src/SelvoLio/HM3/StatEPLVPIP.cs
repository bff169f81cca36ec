/*
 * Measures how often an early-position player voluntarily puts money in the pot preflop when the
 * action facing them is OneLimper or TwoOrMoreLimpers. The filter matches StatEPLPFR except that
 * stack-size hands are not excluded, so the two denominators can differ. The numerator comes from
 * the DidVpip flag rather than a string prefix. The counters are raised with
 * Interlocked.Increment, and Clone returns a new instance through the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
  public class StatEPLVPIP : StatBase
  {
    /// <summary>
    /// Every early-position hand facing one or more limpers, with no stack-size exclusion.
    /// </summary>
    private int facingLimpersCount;
    private int vpipCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // && binds before ||, so the hand is skipped when it is outside early position or when the
      // facing action is neither limper case.
      if (playerhand.Position != PositionType.EarlyPosition || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
        return;
      System.Threading.Interlocked.Increment(ref this.facingLimpersCount);
      // Read from the hand's DidVpip flag, so any action that flag covers counts, not just a
      // raise.
      if (!playerhand.DidVpip)
        return;
      System.Threading.Interlocked.Increment(ref this.vpipCount);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192578); }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192612); }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192832); }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsLimpers; }
    }

    public override string NumericalSortKey1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(97014); }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192876); }
    }

    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192426) + this.facingLimpersCount + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192988) + this.vpipCount; }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Zero qualifying hands returns Decimal.MinValue instead of a division by zero.
        if (this.facingLimpersCount <= 0)
          return Decimal.MinValue;
        // Example: 6 of 10 limped pots entered gives 0.6.
        return (Decimal) this.vpipCount * 1.0M / (Decimal) this.facingLimpersCount;
      }
    }

    public override object Denominator
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return this.facingLimpersCount; }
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
    public override object Clone() { return new StatEPLVPIP(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatEPLVPIP()
    {
      SelvoLio.Runtime.RuntimeInitializer.Initialize();
    }
  }
}
