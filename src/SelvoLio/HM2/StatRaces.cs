/*
 * Sorts the player's all-in equity into one of fifteen text buckets, five equity bands for each of
 * a preflop, flop or turn all-in. ProcessPlayerHand clears the bucket index and scales
 * EquityPCTWhenAllin down by ten. It then picks the index from the street and the band. Value
 * looks the index up in raceLabels and falls back to the entry at index 0 when no bucket was
 * chosen. Only the last processed hand is described, and StatIncludeOnlyInReports limits the stat
 * to two named reports.
 */
using SelvoLio.HM3;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;

#pragma warning disable 1591
namespace SelvoLio.HM2
{
    public class StatRaces : StatBase
    {
        #region Declarations and Constructors
        /// <summary>
        /// -1 means no bucket for the current hand; otherwise it holds a value from 1 to 15 used as
        /// an index into raceLabels.
        /// </summary>
        private int raceIndex;
        /// <summary>
        /// Index 0 is the fallback label. Indexes 1-5, 6-10 and 11-15 cover preflop, flop and turn,
        /// each running from the lowest to the highest equity band.
        /// </summary>
        private string[] raceLabels;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaces() : base() 
        {
            raceIndex = -1;
            raceLabels = new string[] { "-999-ERR", "1-Huge Preflop", "2-Preflop Underdog", "3-Preflop Coinflip", "4-Preflop Favorite", "5-Huge Favorite",
                                        "6-Huge Flop Pre:F", "7-Flop Pre:F Underdog", "8-Flop Pre:F Flip", "9-Flop Pre:F Favorite", "10-Huge Favorite",
                                        "11-Huge Turn Pre:F", "12-Turn Pre:F Underdog", "13-Turn Pre:F Flip", "14-Turn Pre:F Favorite", "15-Huge Favorite" };
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The index is cleared on every call, so a hand that reaches no branch shows the
            // fallback label rather than the bucket of the previous hand. Such hands include river
            // or no-street all-ins and an equity of -1000.
            raceIndex = -1;

            // Dividing by 10 moves the stored value to the scale of the band edges, so 625 becomes
            // 62.5.
            double Equity = playerhand.EquityPCTWhenAllin / 10.0;

            if ((playerhand.StreetWentAllIn == StreetType.Preflop) && (playerhand.EquityPCTWhenAllin != -1000))
            {
                // The band edges are 80 and up, 55 to below 80, 45 to below 55, 20 to below 45,
                // and below 20. The tests do not overlap, so one assignment per street runs; 62.5
                // preflop gives index 4.
                if (Equity >= 80.0)
                    raceIndex = 5;

                // The index rises with the equity, as the labels run from the huge underdog to the
                // huge favorite; labels are shown as stored, so the index mapping must not be
                // reordered without changing the array.
                if ((Equity < 80.0) && (Equity >= 55.0))
                    raceIndex = 4;

                if ((Equity >= 45.0) && (Equity < 55.0))
                    raceIndex = 3;

                if ((Equity < 45.0) && (Equity >= 20.0))
                    raceIndex = 2;

                if (Equity < 20.0)
                    raceIndex = 1;
            }

            // The flop uses the same bands shifted up by five, so 62.5 on the flop gives 9 and
            // 15.0 gives 6.
            if ((playerhand.StreetWentAllIn == StreetType.Flop) && (playerhand.EquityPCTWhenAllin != -1000))
            {
                if (Equity >= 80.0)
                    raceIndex = 10;

                if ((Equity < 80.0) && (Equity >= 55.0))
                    raceIndex = 9;

                if ((Equity >= 45.0) && (Equity < 55.0))
                    raceIndex = 8;

                if ((Equity < 45.0) && (Equity >= 20.0))
                    raceIndex = 7;

                if (Equity < 20.0)
                    raceIndex = 6;
            }

            // The turn shifts the bands up by ten; any other street, such as the river, leaves the
            // index at -1.
            if ((playerhand.StreetWentAllIn == StreetType.Turn) && (playerhand.EquityPCTWhenAllin != -1000))
            {
                if (Equity >= 80.0)
                    raceIndex = 15;

                if ((Equity < 80.0) && (Equity >= 55.0))
                    raceIndex = 14;

                if ((Equity >= 45.0) && (Equity < 55.0))
                    raceIndex = 13;

                if ((Equity < 45.0) && (Equity >= 20.0))
                    raceIndex = 12;

                if (Equity < 20.0)
                    raceIndex = 11;
            }
        }

        #region Header Related Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "AI-Eq";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "AI-Eq/all in equity/aieq/all-in-equity/ai-eq/AIEq/AI-Eq";
            }
        }
        public override List<string> StatIncludeOnlyInReports
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new List<string>() { "OngoingEquitiesConvolutionInput80OrMore", "OngoingEquitiesConvolutionInput65" }; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "AI-Eq";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0050"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "AI Equity"; }
        }
        #endregion

        #region MouseOverText Related Properties
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Empty; }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (raceIndex >= 0) ? raceLabels[raceIndex] : raceLabels[0]; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Text; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with the index at -1 and its own copy of the labels.
            return new StatRaces();
        }
        #endregion
    }
}
#pragma warning restore 1591
