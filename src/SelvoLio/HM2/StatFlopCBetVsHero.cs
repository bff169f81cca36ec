/*
 * Measures how often a non-hero player continuation-bets on a two-player flop, with no pot-type or
 * position filter. Each hand passing the guard in ProcessPlayerHand raises the opportunity
 * counter, and a made c-bet also raises the occurrence counter.
 */
using SelvoLio.HM3;
using System.Threading;
namespace SelvoLio.HM2;

public class StatFlopCBetVsHero : StatBase
{
	private int flopCBetOppCount;
	private int flopCBetOccCount;

	public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
	{
		if (playerhand.NumberOfPlayersSawFlop != 2 || (int)playerhand.MaxStreetSeenByOpponentHero <= 1 || playerhand.IsHero || !playerhand.FlopContinuationBetPossible)
		{
			return;
		}
		System.Threading.Interlocked.Increment(ref flopCBetOppCount);
		// Only hands already counted as opportunities reach this check, so the occurrence count
		// stays at or below the opportunity count.
		if (playerhand.FlopContinuationBetMade)
		{
			System.Threading.Interlocked.Increment(ref flopCBetOccCount);
		}
	}

	public override string Header => "CB Hero %";

	public override string SearchTerms => "CB Hero";

	public override string UserStatname => "xsFCBetvsHeroPercent";

	public override StatCategories Category => StatCategories.vsHero;

	public override string NumericalSortKey1 => "0552";

	public override string HeaderMouseOverText => "Flop CBet vs Hero percent";

	public override string MouseOverText => "Number of CBet opportunities: " + flopCBetOppCount + ", Occurences: " + flopCBetOccCount;

	/// <summary>
	/// The same ratio with the zero test inverted: 0 opportunities give decimal.MinValue, and 4
	/// opportunities with 1 c-bet give 0.25.
	/// </summary>
	public override object Value => (flopCBetOppCount <= 0) ? ((object)decimal.MinValue) : ((object)((decimal)flopCBetOccCount * 1.0m / (decimal)flopCBetOppCount));

	public override object Denominator => flopCBetOppCount;

	public override StatAggregators Aggregator => StatAggregators.Average;

	public override StatDataTypes DataType => StatDataTypes.Percentage;

	public override object Clone()
	{
		return new StatFlopCBetVsHero();
	}
}
