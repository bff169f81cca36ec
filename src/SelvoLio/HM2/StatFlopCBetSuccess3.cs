/*
 * Measures flop continuation-bet success when four or more players saw the flop. Every hand passed
 * to ProcessPlayerHand with a made flop c-bet counts as an opportunity, and a successful one also
 * counts as an occurrence. Value reports their ratio as a fraction.
 */
using SelvoLio.HM3;
using System.Threading;
namespace SelvoLio.HM2;

public class StatFlopCBetSuccess3 : StatBase
{
    private int flopCBetOppCount ;

    private int flopCBetOccCount ;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
        // Flops seen by three or fewer players are rejected, so a hand counted here is never also
        // counted by the exactly-three-player success stat.
        if (!playerhand.FlopContinuationBetMade || playerhand.NumberOfPlayersSawFlop < 4)
        {
            return;
        }
        // The opportunity is counted before success is checked, which keeps occurrences at or
        // below opportunities.
        Interlocked.Increment(ref flopCBetOppCount);
        if (!playerhand.FlopContinuationBetSuccess)
        {
            return;
        }
        Interlocked.Increment(ref flopCBetOccCount);
    }

    public override string Header => "CB Success OOP 3Way 2";

    public override string SearchTerms => "CB";

    public override string UserStatname => "FCBetSuccessOOP3Way2";

    public override StatCategories Category => StatCategories.CBetSuccess;

    public override string NumericalSortKey1 => "0004";

    public override string HeaderMouseOverText => "Flop CBet success % OOP 3Way 2";

    public override string MouseOverText => "Number of Flop CBet opportunities: " + flopCBetOppCount + " Number of Flop CBet occurences: " + flopCBetOccCount;

    public override object Value => (flopCBetOppCount > 0) ? ((decimal)flopCBetOccCount * 1.0m / (decimal)flopCBetOppCount) : decimal.MinValue;

    public override object Denominator => flopCBetOppCount;

    public override StatAggregators Aggregator => StatAggregators.Average;

	public override StatDataTypes DataType => StatDataTypes.Percentage;

	/// <summary>
	/// Returns an instance with both counters at zero rather than a copy of the current counts.
	/// </summary>
	public override object Clone()
    {
        return new StatFlopCBetSuccess3();
    }
}
