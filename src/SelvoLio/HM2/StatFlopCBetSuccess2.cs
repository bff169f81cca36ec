/*
 * Measures flop continuation-bet success in three-way flops. Each hand passed to ProcessPlayerHand
 * that qualifies raises an opportunity counter, and a successful bet also raises an occurrence
 * counter. Value reports the ratio of the two.
 */
using SelvoLio.HM3;
using System.Threading;
namespace SelvoLio.HM2;

public class StatFlopCBetSuccess2 : StatBase
{
    private int flopCBetOppCount ;

    private int flopCBetOccCount ;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
    {
        if (!playerhand.FlopContinuationBetMade || playerhand.NumberOfPlayersSawFlop != 3)
        {
            return;
        }
        // This is counted before the success check, so occurrences never exceed opportunities.
        // Interlocked keeps concurrent calls from losing increments.
        Interlocked.Increment(ref flopCBetOppCount);
        if (!playerhand.FlopContinuationBetSuccess)
        {
            return;
        }
        Interlocked.Increment(ref flopCBetOccCount);
    }

    public override string Header => "CB Success OOP 3Way";

    public override string SearchTerms => "CB";

    public override string UserStatname => "FCBetSuccessOOP3Way1";

    public override StatCategories Category => StatCategories.CBetSuccess;

    public override string NumericalSortKey1 => "0003";

    public override string HeaderMouseOverText => "Flop CBet success % OOP 3Way 1";

    public override string MouseOverText => "Number of Flop CBet opportunities: " + flopCBetOppCount + " Number of Flop CBet occurences: " + flopCBetOccCount;

    /// <summary>
    /// The result is a fraction, not scaled by 100: 2 successes in 3 opportunities give 0.666....
    /// With no opportunities it returns decimal.MinValue rather than dividing by zero.
    /// </summary>
    public override object Value => (flopCBetOppCount > 0) ? ((decimal)flopCBetOccCount * 1.0m / (decimal)flopCBetOppCount) : decimal.MinValue;

    public override object Denominator => flopCBetOppCount;

    public override StatAggregators Aggregator => StatAggregators.Average;

	public override StatDataTypes DataType => StatDataTypes.Percentage;

	public override object Clone()
    {
        return new StatFlopCBetSuccess2();
    }
}
