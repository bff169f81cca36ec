using HandHistoryFormats;
using HandHistoryReports;
using HandHistoryState;
using Xunit;

namespace LeakBuster.Tests.Replayer
{
    public class ReplayerExportTests
    {
        [Fact]
        public void ExportWritesTheRawHandOrTheSummaryWithTheShownCards()
        {
            var context = new HandContext();
            context.SetCurrentHand(ReplayerTests.ThreeWayHand());
            context.SetFilter(HandHistorySource.Raw);
            string raw = HandSummaryFormatter.FormatHandSummary(context);
            context.SetFilter(HandHistorySource.TwoPlusTwo);
            string summary = HandSummaryFormatter.FormatHandSummary(context);

            Assert.Equal("Hand #1001 text as the site wrote it", raw);
            // Labels and suit names come from the hidden string table; the ranks of the hero's
            // and of the shown cards are the hand's own.
            foreach (string rank in new[] { "A", "K", "Q" })
                Assert.Contains(rank + StringLookup.StringTable.Lookup(662), summary);
            Assert.Equal(3, summary.Split(StringLookup.StringTable.Lookup(20476)).Length - 1);
        }
    }
}
