/*
 * Applies the turn continuation-bet raise count to three-bet pots only. It uses the same position
 * and stack checks as the general turn stat, plus preflop filters, before the two counters are
 * updated. Value divides raises by opportunities.
 */
namespace SelvoLio.HM3
{
public class StatRaiseTurnCBet3BetPot : StatBase
{
private int opportunities;
private int raises;

public override void ProcessPlayerHand(HM3PlayerHand playerhand)
{
// Reading the preflop part: a hand qualifies if the player faced a three-bet, made one, or could
// three-bet with a preflop action string of exactly "R1". It is then dropped if anyone four-bet or
// the preflop action string is longer than two characters, which keeps pots that went past a
// three-bet out of both counters.
if (!playerhand.FacingTurnContinuationBet || playerhand.InPositionOnTurn && playerhand.NoTurnFirstRaisePossibleDueToStackSizes || playerhand.OutOfPositionOnTurn && playerhand.NoTurnSecondRaisePossibleDueToStackSizes || !playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || playerhand.PreFlopActionsString != "R1") || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2) return;
System.Threading.Interlocked.Increment(ref opportunities);
// A raise is counted only after its opportunity has been counted, so raises can never exceed
// opportunities.
if (!playerhand.RaisedTurnContinuationBet) return;
System.Threading.Interlocked.Increment(ref raises);
}

public override string Header
{
get { return "Raise_CBet_T_3BetPot"; }
}

public override string SearchTerms
{
get { return "Raise_CBet_T_3BetPot_PFRvCBet_T Raise_CBet_T_3_BDPPFRvCBet_T"; }
}

public override string UserStatname
{
get { return "Raise CBet T %3BetPots"; }
}

public override StatCategories Category
{
get { return StatCategories.ThreeBetPots; }
}

public override string NumericalSortKey1
{
get { return "0821"; }
}

public override string HeaderMouseOverText
{
get { return "When facing a turn continuation bet (in a three bet pot), how often do you raise it?"; }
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
// The clone starts at zero counts.
return new StatRaiseTurnCBet3BetPot();
}
}
}
