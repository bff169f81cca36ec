/*
 * Measures how often a player raises preflop when two or more raisers acted before them. Hands
 * where stack sizes rule out a four-bet are left out. Each processed hand may add to the
 * opportunity and raise counters; Value reports their ratio.
 */
namespace SelvoLio.HM3
{
public class StatRaiseTwoRaisers : StatBase
{
private int opportunities;
private int raises;

public override void ProcessPlayerHand(HM3PlayerHand playerhand)
{
// Only the TwoOrMoreRaisers facing type counts. Short-stack hands are excluded from the
// denominator too, so they cannot lower the rate.
if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreRaisers || playerhand.No4BetPossibleDueToStackSizes) return;
System.Threading.Interlocked.Increment(ref opportunities);
// DidPfr is the raise test, so any preflop raise by the player in this spot counts toward the
// numerator.
if (!playerhand.DidPfr) return;
System.Threading.Interlocked.Increment(ref raises);
}

public override string Header
{
get { return "Raise_vs2P"; }
}

public override string SearchTerms
{
get { return "2P_PFRvCBetF_F M_PFF 2P_F_PFF M_PF_PFR_S_2bR_Stk_Priv_Num_BB"; }
}

public override string UserStatname
{
get { return "Raise vs 2+ Raisers"; }
}

public override StatCategories Category
{
get { return StatCategories.vsTwoPlusRaisers; }
}

public override string NumericalSortKey1
{
get { return "0601"; }
}

public override string HeaderMouseOverText
{
get { return "Pre-Flop: Fold --OR-- Raise when there was a 2Bet or 3Bet and/or (some other) Raise."; }
}

public override string MouseOverText
{
get { return "Faced 2+ raisers: " + this.opportunities.ToString() + ", raises: " + this.raises.ToString(); }
}

public override object Value
{
// For example, 2 raises in 10 spots gives 0.2; no spots gives decimal.MinValue.
get { return this.opportunities > 0 ? (decimal)this.raises * 1.0M / (decimal)this.opportunities : decimal.MinValue; }
}

public override object Denominator
{
get { return this.opportunities; }
}

public override StatAggregators Aggregator
{
get { return StatAggregators.Average; }
}

public override StatDataTypes DataType
{
get { return StatDataTypes.Percentage; }
}

public override object Clone()
{
return new StatRaiseTwoRaisers();
}
}
}
