/*
 * Counts turn continuation-bet raises for the in-position case. Here, in position means the player
 * did not check the turn. Counters and output follow the same pattern as the other turn raise
 * stats.
 */
namespace SelvoLio.HM3
{
public class StatRaiseTurnCBetIP : StatBase
{
private int opportunities;
private int raises;

public override void ProcessPlayerHand(HM3PlayerHand playerhand)
{
// Position comes from CheckTurn rather than InPositionOnTurn: any hand where the player checked
// the turn is excluded. Only the first-raise stack flag applies, because in this spot the player's
// raise would be the first turn raise.
if (!playerhand.FacingTurnContinuationBet || playerhand.CheckTurn || playerhand.NoTurnFirstRaisePossibleDueToStackSizes) return;
System.Threading.Interlocked.Increment(ref opportunities);
if (!playerhand.RaisedTurnContinuationBet) return;
System.Threading.Interlocked.Increment(ref raises);
}

public override string Header
{
get { return "Raise_CBet_T_IP"; }
}

public override string SearchTerms
{
get { return "Raise_CBet_T_IP_HU_PFRvCBet_T"; }
}

public override string UserStatname
{
get { return "Raise CBet T IP%"; }
}

public override StatCategories Category
{
get { return StatCategories.vsContinuationBet; }
}

public override string NumericalSortKey1
{
get { return "0322"; }
}

public override string HeaderMouseOverText
{
get { return "When in position and facing a turn continuation bet, how often do you raise it in a HU spot?"; }
}

public override string MouseOverText
{
get { return "FTCBs: " + this.opportunities.ToString() + ", raises: " + this.raises.ToString(); }
}

public override object Value
{
// For example, 1 raise over 4 opportunities gives 0.25; with zero opportunities the result is
// decimal.MinValue.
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
return new StatRaiseTurnCBetIP();
}
}
}
