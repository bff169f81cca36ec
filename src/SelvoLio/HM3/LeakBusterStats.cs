using System;
using System.Threading;
#if DEBUG
#endif
using System.Windows.Forms;
#if !LiteVersion
#endif



namespace SelvoLio.HM3
{
    public class Stat3BetSuccessBB : StatBase
    {
        private int numOpportunities;
        private int numWins;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // only process hands where this player had the position we want
            if (playerhand.Position != PositionType.BigBlind)
                return;

            // only process hands where this player made a 3-bet
            if (playerhand.DidThreeBet == false)
                return;

            Interlocked.Increment(ref numOpportunities);

            if (playerhand.SawFlop == false && playerhand.NetAmountWon > 0)
            {
                Interlocked.Increment(ref numWins);
            }
        }

        public override String Header { get { return "% Success 3-Bet BB"; } }
        public override String SearchTerms { get { return "% success rate 3-bet bb big blind"; } }
        public override String UserStatname { get { return "Success 3-Bet BB"; } }
        public override StatCategories Category { get { return StatCategories.ThreeBet; } }
        public override String NumericalSortKey1 { get { return "A148"; } }
        public override String HeaderMouseOverText { get { return "% Success 3-Bet when you are in the big blind"; } }
        public override String MouseOverText { get { return "Success of 3-Bet in the big blind: " + numWins + " successes of " + numOpportunities; } }
        public override Object Value
        {
            get { if (numOpportunities > 0) return ((decimal)numWins * (decimal)1.0) / (decimal)numOpportunities; else return Decimal.MinValue; }
        }
        public override Object Denominator
        {
            get { return numOpportunities; }
        }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override Object Clone() { return new Stat3BetSuccessBB(); ; }
    }

    public class Stat3BetSuccessBTN : StatBase
    {
        private int numOpportunities;
        private int numWins;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // only process hands where this player had the position we want
            if (playerhand.Position != PositionType.Button)
                return;

            // only process hands where this player made a 3-bet
            if (playerhand.DidThreeBet == false)
                return;

            Interlocked.Increment(ref numOpportunities);

            if (playerhand.SawFlop == false && playerhand.NetAmountWon > 0)
            {
                Interlocked.Increment(ref numWins);
            }
        }

        public override String Header { get { return "% Success 3-Bet BTN"; } }
        public override String SearchTerms { get { return "% success rate 3-bet btn button"; } }
        public override String UserStatname { get { return "Success 3-Bet BTN"; } }
        public override StatCategories Category { get { return StatCategories.ThreeBet; } }
        public override String NumericalSortKey1 { get { return "A170"; } }
        public override String HeaderMouseOverText { get { return "% Success 3-Bet when on the button"; } }
        public override String MouseOverText { get { return "Success of 3-Bet on the button: " + numWins + " successes of " + numOpportunities; } }
        public override Object Value
        {
            get { if (numOpportunities > 0) return ((decimal)numWins * (decimal)1.0) / (decimal)numOpportunities; else return Decimal.MinValue; }
        }
        public override Object Denominator
        {
            get { return numOpportunities; }
        }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override Object Clone() { return new Stat3BetSuccessBTN(); ; }
    }


    public class Stat3BetSuccessCO : StatBase
    {
        private int numOpportunities;
        private int numWins;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // only process hands where this player had the position we want
            if (playerhand.Position != PositionType.Cutoff)
                return;

            // only process hands where this player made a 3-bet
            if (playerhand.DidThreeBet == false)
                return;

            Interlocked.Increment(ref numOpportunities);

            if (playerhand.SawFlop == false && playerhand.NetAmountWon > 0)
            {
                Interlocked.Increment(ref numWins);
            }
        }

        public override String Header { get { return "% Success 3-Bet CO"; } }
        public override String SearchTerms { get { return "% success rate 3-bet co cutoff"; } }
        public override String UserStatname { get { return "Success 3-Bet CO"; } }
        public override StatCategories Category { get { return StatCategories.ThreeBet; } }
        public override String NumericalSortKey1 { get { return "A189"; } }
        public override String HeaderMouseOverText { get { return "% Success 3-Bet when at the cutoff"; } }
        public override String MouseOverText { get { return "Success of 3-Bet on the Cutoff: " + numWins + " successes of " + numOpportunities; } }
        public override Object Value
        {
            get { if (numOpportunities > 0) return ((decimal)numWins * (decimal)1.0) / (decimal)numOpportunities; else return Decimal.MinValue; }
        }
        public override Object Denominator
        {
            get { return numOpportunities; }
        }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override Object Clone() { return new Stat3BetSuccessCO(); ; }
    }

    public class Stat3BetSuccessEP : StatBase
    {
        private int numOpportunities;
        private int numWins;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // only process hands where this player had the position we want
            if (playerhand.Position != PositionType.EarlyPosition)
                return;

            // only process hands where this player made a 3-bet
            if (playerhand.DidThreeBet == false)
                return;

            Interlocked.Increment(ref numOpportunities);

            if (playerhand.SawFlop == false && playerhand.NetAmountWon > 0)
            {
                Interlocked.Increment(ref numWins);
            }
        }

        public override String Header { get { return "% Success 3-Bet EP"; } }
        public override String SearchTerms { get { return "% success rate 3-bet ep EP"; } }
        public override String UserStatname { get { return "Success 3-Bet EP"; } }
        public override StatCategories Category { get { return StatCategories.ThreeBet; } }
        public override String NumericalSortKey1 { get { return "A208"; } }
        public override String HeaderMouseOverText { get { return "% Success 3-Bet when below the hijack"; } }
        public override String MouseOverText { get { return "Success of 3-Bet in the EP: " + numWins + " successes of " + numOpportunities; } }
        public override Object Value
        {
            get { if (numOpportunities > 0) return ((decimal)numWins * (decimal)1.0) / (decimal)numOpportunities; else return Decimal.MinValue; }
        }
        public override Object Denominator
        {
            get { return numOpportunities; }
        }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override Object Clone() { return new Stat3BetSuccessEP(); ; }
    }

    public class Stat3BetSuccessMP : StatBase
    {
        private int numOpportunities;
        private int numWins;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // only process hands where this player had the position we want
            if (playerhand.Position != PositionType.MiddlePosition)
                return;

            // only process hands where this player made a 3-bet
            if (playerhand.DidThreeBet == false)
                return;

            Interlocked.Increment(ref numOpportunities);

            if (playerhand.SawFlop == false && playerhand.NetAmountWon > 0)
            {
                Interlocked.Increment(ref numWins);
            }
        }

        public override String Header { get { return "% Success 3-Bet MP"; } }
        public override String SearchTerms { get { return "% success rate 3-bet co cutoff"; } }
        public override String UserStatname { get { return "Success 3-Bet MP"; } }
        public override StatCategories Category { get { return StatCategories.ThreeBet; } }
        public override String NumericalSortKey1 { get { return "A227"; } }
        public override String HeaderMouseOverText { get { return "% Success 3-Bet when in middle position"; } }
        public override String MouseOverText { get { return "Success of 3-Bet in the MP: " + numWins + " successes of " + numOpportunities; } }
        public override Object Value
        {
            get { if (numOpportunities > 0) return ((decimal)numWins * (decimal)1.0) / (decimal)numOpportunities; else return Decimal.MinValue; }
        }
        public override Object Denominator
        {
            get { return numOpportunities; }
        }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override Object Clone() { return new Stat3BetSuccessMP(); ; }
    }

    public class Stat3BetSuccessOverall : StatBase
    {
        private int numOpportunities;
        private int numWins;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // only process hands where this player made a 3-bet
            if (playerhand.DidThreeBet == false)
                return;

            Interlocked.Increment(ref numOpportunities);

            if (playerhand.SawFlop == false && playerhand.NetAmountWon > 0)
            {
                Interlocked.Increment(ref numWins);
            }
        }

        public override String Header { get { return "% Success 3-Bet"; } }
        public override String SearchTerms { get { return "% success rate 3-bet"; } }
        public override String UserStatname { get { return "Success 3-Bet"; } }
        public override StatCategories Category { get { return StatCategories.ThreeBet; } }
        public override String NumericalSortKey1 { get { return "A245"; } }
        public override String HeaderMouseOverText { get { return "% Success in 3-Bet situations"; } }
        public override String MouseOverText { get { return "Success of 3-Bet: " + numWins + " successes of " + numOpportunities; } }
        public override Object Value
        {
            get { if (numOpportunities > 0) return ((decimal)numWins * (decimal)1.0) / (decimal)numOpportunities; else return Decimal.MinValue; }
        }
        public override Object Denominator
        {
            get { return numOpportunities; }
        }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override Object Clone() { return new Stat3BetSuccessOverall(); ; }
    }
}
