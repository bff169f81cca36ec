/*
 * Measures how often a non-hero player on a two-player flop continuation-bets in a three-bet pot,
 * with no position condition. Each hand passing the guard in ProcessPlayerHand raises the
 * opportunity counter, and a made c-bet also raises the occurrence counter.
 */
using SelvoLio.HM3;
using System.Threading;
namespace SelvoLio.HM2;

public class StatFlopCBetThreeBetPotVsHero : StatBase
{
    private int flopCBetOppCount ;

    private int flopCBetOccCount ;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
        // To pass, a hand needs two players on the flop, MaxStreetSeenByOpponentHero above 1 as an
        // int, a non-hero player who could c-bet, and no four-bet faced or made. It also needs a
        // preflop action string of at most two characters and a non-empty first three-bettor name.
        if (playerhand.NumberOfPlayersSawFlop != 2 || (int)playerhand.MaxStreetSeenByOpponentHero <= 1 || playerhand.IsHero || !playerhand.FlopContinuationBetPossible || playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2 || playerhand.FirstThreeBetPlayerName == "" || playerhand.FacingPreflopFourBet || playerhand.DidFourBet)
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

    public override string Header => "CBHeroThreeBetPot";

    public override string SearchTerms => "CB Hero";

    public override string UserStatname => "xsCBThreeBetPotVsHero";

    public override StatCategories Category => StatCategories.vsHero;

    public override string NumericalSortKey1 => "0552";

    public override string HeaderMouseOverText => "Flop CBet ThreeBetPot vs Hero %";

    public override string MouseOverText => "Number of CBet opportunities: " + flopCBetOppCount + ", Occurences: " + flopCBetOccCount;

    /// <summary>
    /// Gives a fraction: 3 c-bets in 4 opportunities give 0.75. It falls back to decimal.MinValue
    /// when nothing was counted.
    /// </summary>
    public override object Value => (flopCBetOppCount > 0) ? ((decimal)flopCBetOccCount * 1.0m / (decimal)flopCBetOppCount) : decimal.MinValue;

    public override object Denominator => flopCBetOppCount;

    public override StatAggregators Aggregator => StatAggregators.Average;

	public override StatDataTypes DataType => StatDataTypes.Percentage;

	public override object Clone()
    {
        return new StatFlopCBetThreeBetPotVsHero();
    }
}
