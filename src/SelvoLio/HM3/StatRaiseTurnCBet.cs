/*
 * Measures how often a player raises a turn continuation bet, counting only hands where a raise
 * was still possible given the stacks. ProcessPlayerHand updates two counters for each hand, and
 * Value, Denominator and MouseOverText read them back.
 */
namespace SelvoLio.HM3
{
public class StatRaiseTurnCBet : StatBase
{
private int opportunities;
private int raises;

public override void ProcessPlayerHand(HM3PlayerHand playerhand)
{
// The hand is skipped if no turn continuation bet was faced. It is also skipped if the stack-size
// flag for the player's turn position rules out a raise: the first-raise flag when in position,
// the second-raise flag when out of position.
if (!playerhand.FacingTurnContinuationBet || playerhand.InPositionOnTurn && playerhand.NoTurnFirstRaisePossibleDueToStackSizes || playerhand.OutOfPositionOnTurn && playerhand.NoTurnSecondRaisePossibleDueToStackSizes) return;
// Interlocked keeps the counts correct if hands are processed concurrently.
System.Threading.Interlocked.Increment(ref opportunities);
if (!playerhand.RaisedTurnContinuationBet) return;
System.Threading.Interlocked.Increment(ref raises);
}

public override string Header
{
get { return "Raise_CBet_T"; }
}

public override string SearchTerms
{
get { return "Raise_CBet_T_PFRvCBet_T CBet_F/T FvTCB TvFCB"; }
}

public override string UserStatname
{
get { return "Raise CBet T %"; }
}

public override StatCategories Category
{
get { return StatCategories.vsContinuationBet; }
}

public override string NumericalSortKey1
{
get { return "0221"; }
}

public override string HeaderMouseOverText
{
get { return "When facing a turn continuation bet, how often do you raise it?"; }
}

public override string MouseOverText
{
get { return "FTCBs: " + this.opportunities.ToString() + ", raises: " + this.raises.ToString(); }
}

public override object Value
{
// Gives a fraction, not a percent: 3 raises over 12 opportunities gives 0.25. With no
// opportunities it returns decimal.MinValue instead of dividing by zero.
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
// Returns a new instance with zero counts; the counters are not copied.
return new StatRaiseTurnCBet();
}
}
}
