using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Report column showing the poker variant of a hand; only the game type id is kept per hand
    /// and the text is built lazily in Value.
    /// </summary>
    public class StatGameTypeDescription : StatBase
    {
        /// <summary>
        /// -1 means nothing cached yet, so the first Value read always does the lookup.
        /// </summary>
        int _cachedGameTypeId = -1;
        string _cachedGameTypeDescription = string.Empty;

        int m_gameTypeId;


        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Do nothing here - use the Value function instead and avoid adding millions of dictionary entries. Also enables sorting the reports without messing with aggregation.
            m_gameTypeId = playerhand.GameInfo.GameTypeId;
        }

        public override string Header { get { return "Game"; } }
        public override string SearchTerms { get { return "gametypedescription"; } }
        public override string UserStatname { get { return "Game Type"; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override string NumericalSortKey1 { get { return "z8"; } }

        public override string HeaderMouseOverText { get { return "The variant of poker that was played"; } }

        public override string MouseOverText { get { return ""; } }

        public override object Value 
        { 
            get 
            {
                // this is not critical true caching because PlayerHand objs are unique by design. technically this could also be done elsewhere - eg at load and queue time.
                if (_cachedGameTypeId == m_gameTypeId)
                    return _cachedGameTypeDescription;

                // Unknown game type ids yield null and leave the cache untouched, so the lookup
                // repeats on the next read.
                if (!PokerManager.Instance.GameInfosById.ContainsKey(m_gameTypeId))
                    return null;

                GameInfo gameinfo = PokerManager.Instance.GameInfosById[m_gameTypeId];

                // The Omaha check comes before Omaha hi/lo; the order decides which suffix wins if
                // both tests could match.
                string desc = gameinfo.IsOmaha() ?
                    gameinfo.GameTypeDescription + " 4c" :
                    gameinfo.IsOmahaHiLo() ?
                        gameinfo.GameTypeDescription + " hi/Lo" :
                        gameinfo.IsHoldem() ?
                            gameinfo.GameTypeDescription + " NL" :
                            gameinfo.GameTypeDescription;

                // Description is stored before the id so both fields describe the same game type
                // once set.
                _cachedGameTypeDescription = desc;
                _cachedGameTypeId = m_gameTypeId;

                return desc;
            } 
        }

        public override object Denominator => null;

        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

        public override StatSortComparers SortComparer { get { return StatSortComparers.GameTypeDescription; } }

        public override object Clone()
        {
            return new StatGameTypeDescription();
        }
    }
}
