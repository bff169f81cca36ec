/*
 * Mirrors the in-position stat for out of position. A hand counts only if the player checked the
 * turn, faced the continuation bet and could still make a second turn raise with the stacks.
 */
namespace SelvoLio.HM3
{
public class StatRaiseTurnCBetOOP : StatBase
{
private int opportunities;
private int raises;

public override void ProcessPlayerHand(HM3PlayerHand playerhand)
{
// Requiring CheckTurn is what sets this apart from the in-position stat, so one hand counts in at
// most one of the two. The second-raise stack flag applies because the bettor's bet follows the
// player's check.
if (!playerhand.FacingTurnContinuationBet || !playerhand.CheckTurn || playerhand.NoTurnSecondRaisePossibleDueToStackSizes) return;
System.Threading.Interlocked.Increment(ref opportunities);
if (!playerhand.RaisedTurnContinuationBet) return;
System.Threading.Interlocked.Increment(ref raises);
}

public override string Header
{
get { return "Raise_CBet_T_OOP"; }
}

public override string SearchTerms
{
get { return "Raise_CBet_T_OOP_HU_PFRvCBet_T"; }
}

public override string UserStatname
{
get { return "Raise CBet T OOP%"; }
}

public override StatCategories Category
{
get { return StatCategories.vsContinuationBet; }
}

public override string NumericalSortKey1
{
get { return "0422"; }
}

public override string HeaderMouseOverText
{
get { return "When out of position and facing a turn continuation bet, how often do you raise it in a HU spot?"; }
}

public override string MouseOverText
{
get { return "FTCBs: " + this.opportunities.ToString() + ", raises: " + this.raises.ToString(); }
}

public override object Value
{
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
// A fresh instance with empty counters.
return new StatRaiseTurnCBetOOP();
}
}
}
