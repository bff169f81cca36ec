/*
 * Measures how often either blind 3-bets against a steal raise from the button or the cutoff. It
 * pools all four seat pairings into one counter pair. Because a hand's Position is a single value,
 * each hand adds at most one chance. ProcessPlayerHand feeds the counters, the display properties
 * read them, and Clone returns an instance starting from zero.
 */
namespace SelvoLio.HM3
{
    public class StatRaiseStealInBlindsFromBTNCO : StatBase
    {
        #region Constructors

        #endregion

        #region Accessors and mutators
        /// <summary>
        /// 3-bets made by either blind. It is incremented only within the same block as
        /// numBlindsSawStealRaiseFromBTNCO.
        /// </summary>
        int numBlindsSawStealRaise = 0;
        /// <summary>
        /// Chances pooled across small and big blind against button or cutoff steals.
        /// </summary>
        int numBlindsSawStealRaiseFromBTNCO = 0;

        public override string Header
        {
            get { return @"3Bet Blinds vs BTN/CO Raise"; }
        }

        public override string SearchTerms
        {
            get { return @"3Bet Blinds vs BTN/CO Raise"; }
        }

        public override string UserStatname
        {
            get { return @"Blinds: 3Bet vs BTN/CO Raise"; }
        }


        public override StatCategories Category
        {
            get { return StatCategories.vsSteal; }
        }

        public override string NumericalSortKey1
        {
            get { return @"300"; }
        }

        public override string HeaderMouseOverText
        {
            get { return @"3-Bet Blinds when BTN/CO has raised and action is folded to Blinds."; }
        }

        public override string MouseOverText
        {
            get { return @"3-Bets: " + numBlindsSawStealRaise.ToString() + @" / " + numBlindsSawStealRaiseFromBTNCO.ToString(); }
        }

        public override object Value
        {
            // Decimal division, so 1 three-bet from 4 chances gives 0.25. With no chances it
            // returns decimal.MinValue.
            get { return numBlindsSawStealRaiseFromBTNCO > 0 ? (decimal)numBlindsSawStealRaise * (decimal)1.0 / (decimal)numBlindsSawStealRaiseFromBTNCO : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return numBlindsSawStealRaiseFromBTNCO; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        #endregion

        #region Service methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The two OR groups widen both the hero seat and the raiser seat. Steal and
            // CouldThreeBet must still hold, so a button steal met by a small blind flat call with
            // no 3-bet option is not counted.
            if (((playerhand.Position == PositionType.BigBlind) || (playerhand.Position == PositionType.SmallBlind))
                    && (playerhand.FacingSteal)
                    && ((playerhand.FirstRaiserPositionType == PositionType.Button) || (playerhand.FirstRaiserPositionType == PositionType.Cutoff))
                    && (playerhand.CouldThreeBet))
            {
                // Chances are counted first, and the 3-bet only on top of it, so the pooled ratio
                // stays between 0 and 1.
                System.Threading.Interlocked.Increment(ref numBlindsSawStealRaiseFromBTNCO);
                if (playerhand.DidThreeBet) System.Threading.Interlocked.Increment(ref numBlindsSawStealRaise);
            }            
        }

        public override object Clone()
        {
            // The pooled counts are not copied to the new instance.
            return new StatRaiseStealInBlindsFromBTNCO();
        }
        #endregion
    }
}
