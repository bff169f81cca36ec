/*
 * Measures how often an early-position player raises preflop when the action facing them is
 * OneLimper or TwoOrMoreLimpers. Hands marked NoPfrPossibleDueToStackSizes are excluded. Each
 * qualifying hand raises facingLimpersCount, and a hand whose action string starts with a
 * looked-up prefix also raises raisedCount, both via Interlocked.Increment. Value divides the two
 * counts, and Clone returns a new instance through the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
  public class StatEPLPFR : StatBase
  {
    /// <summary>
    /// Counts early-position hands facing one or more limpers where stack sizes allowed a raise.
    /// </summary>
    private int facingLimpersCount;
    private int raisedCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // && binds tighter than ||, so the two limper checks form one group, and the hand is skipped
      // only when the facing action is neither OneLimper nor TwoOrMoreLimpers.
      if (playerhand.Position != PositionType.EarlyPosition || playerhand.NoPfrPossibleDueToStackSizes || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
        return;
      System.Threading.Interlocked.Increment(ref this.facingLimpersCount);
      // A raise is recognised only by this prefix of PreFlopActionsString. The call throws if that
      // string is null.
      if (!playerhand.PreFlopActionsString.StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)))
        return;
      System.Threading.Interlocked.Increment(ref this.raisedCount);
    }

    public override string Header
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192242); }
    }

    public override string SearchTerms
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(163748); }
    }

    public override string UserStatname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192274); }
    }

    public override StatCategories Category
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsLimpers; }
    }

    public override string NumericalSortKey1
    {
      // Shares this sort-key lookup number with StatEPLVPIP.
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(97014); }
    }

    public override string HeaderMouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192316); }
    }

    /// <summary>
    /// Starts with the same label lookup as StatEPLVPIP's tooltip, followed by this stat's own
    /// counts.
    /// </summary>
    public override string MouseOverText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192426) + this.facingLimpersCount + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(192496) + this.raisedCount; }
    }

    public override object Value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // No qualifying hands returns Decimal.MinValue rather than dividing by zero.
        if (this.facingLimpersCount <= 0)
          return Decimal.MinValue;
        // Example: 3 raises in 12 limped pots gives 0.25.
        return (Decimal) this.raisedCount * 1.0M / (Decimal) this.facingLimpersCount;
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
    public override object Clone() { return new StatEPLPFR(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatEPLPFR()
    {
      SelvoLio.Runtime.RuntimeInitializer.Initialize();
    }
  }
}
