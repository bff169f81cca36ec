/*
 * Measures how often a non-hero player out of position on a two-player flop continuation-bets in a
 * three-bet pot. Hands that pass the guard in ProcessPlayerHand raise the opportunity counter, and
 * those with a made c-bet also raise the occurrence counter.
 */
using SelvoLio.HM3;
using System.Threading;
namespace SelvoLio.HM2;

public class StatFlopCBetThreeBetPotOOPVsHero : StatBase
{
    private int flopCBetOppCount ;

    private int flopCBetOccCount ;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
        // To pass, a hand needs two players on the flop and MaxStreetSeenByOpponentHero above 1 as
        // an int. It also needs a non-hero player who could c-bet while OutOfPositionOnFlop is
        // true, no four-bet faced or made, a preflop action string of at most two characters and a
        // non-empty first three-bettor name.
        if (playerhand.NumberOfPlayersSawFlop != 2 || (int)playerhand.MaxStreetSeenByOpponentHero <= 1 || playerhand.IsHero || !playerhand.FlopContinuationBetPossible || !playerhand.OutOfPositionOnFlop || playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2 || playerhand.FirstThreeBetPlayerName == "" || playerhand.FacingPreflopFourBet || playerhand.DidFourBet)
        {
            return;
        }
        Interlocked.Increment(ref flopCBetOppCount);
        if (!playerhand.FlopContinuationBetMade)
        {
            return;
        }
        Interlocked.Increment(ref flopCBetOccCount);
    }

    public override string Header => "CBHeroOOPThreeBetPot";

    public override string SearchTerms => "CB Hero";

    public override string UserStatname => "xsCBThreeBetPotOOPVsHero";

    public override StatCategories Category => StatCategories.vsHero;

    public override string NumericalSortKey1 => "0552";

    public override string HeaderMouseOverText => "Flop CBet Out of Position vs Hero %";

    public override string MouseOverText => "Number of CBet opportunities: " + flopCBetOppCount + ", Occurences: " + flopCBetOccCount;

    /// <summary>
    /// Returns decimal.MinValue when there were no opportunities. Otherwise it returns a fraction,
    /// such as 0.25 for 1 c-bet in 4 opportunities.
    /// </summary>
    public override object Value => (flopCBetOppCount > 0) ? ((decimal)flopCBetOccCount * 1.0m / (decimal)flopCBetOppCount) : decimal.MinValue;

    public override object Denominator => flopCBetOppCount;

    public override StatAggregators Aggregator => StatAggregators.Average;

	public override StatDataTypes DataType => StatDataTypes.Percentage;

	public override object Clone()
    {
        return new StatFlopCBetThreeBetPotOOPVsHero();
    }
}
