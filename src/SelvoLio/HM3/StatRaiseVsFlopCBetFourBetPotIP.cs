/*
 * Counts raises of a flop continuation bet in four-bet pots, limited to the case the checks below
 * treat as in position. ProcessPlayerHand applies the filters, then updates the counters. Value
 * and Denominator read those counters as in the other stats.
 */
namespace SelvoLio.HM3
{
public class StatRaiseVsFlopCBetFourBetPotIP : StatBase
{
private int opportunities;
private int raises;

public override void ProcessPlayerHand(HM3PlayerHand playerhand)
{
// Four-bet pot means the player faced or made a four-bet, or the preflop action string is longer
// than two characters. Any hand where the player checked the flop and then had further flop
// actions is excluded.
if (!playerhand.FacingFlopContinuationBet || playerhand.NoFlopFirstRaisePossibleDueToStackSizes || !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet && playerhand.PreFlopActionsString.Length <= 2 || playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1) return;
// An opportunity is counted only when the player folded, called or raised the continuation bet, so
// a hand that meets the filters but has none of these responses adds nothing.
if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet) System.Threading.Interlocked.Increment(ref opportunities);
if (!playerhand.RaisedFlopContinuationBet) return;
System.Threading.Interlocked.Increment(ref raises);
}

public override string Header
{
get { return "Raise_FCB_4BetPotIP"; }
}

public override string SearchTerms
{
get { return "Raise_FCB_4BetPotIP_4-Bet FourBet F_4BP"; }
}

public override string UserStatname
{
get { return "Raise FCB 4BetPotIP%"; }
}

public override StatCategories Category
{
get { return StatCategories.vsContinuationBet; }
}

public override string NumericalSortKey1
{
get { return "0102e"; }
}

public override string HeaderMouseOverText
{
get { return "When there was a four-bet, FvC, and the bettor was IP, how often does player Raise?"; }
}

public override string MouseOverText
{
// Returns the stat name, not the counts that the other stats show.
get { return "Raise FCB 4BetPotIP%"; }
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
return new StatRaiseVsFlopCBetFourBetPotIP();
}
}
}
