namespace SelvoLio.HM2
{
    /// <summary>
    /// Text and number forms of card ranks and hole-card hands, as Cards uses them.
    /// </summary>
    internal static class string2value
    {
        /// <summary>
        /// The rank letter of a card value from Card.GetCardValue: 2 to 9 as digits, then T, J,
        /// Q, K, and A for both 1 and 14.
        /// </summary>
        public static string GetRankString(int value)
        {
            switch (value)
            {
                case 1:
                case 14: return "A";
                case 13: return "K";
                case 12: return "Q";
                case 11: return "J";
                case 10: return "T";
            }
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The hand's one-based place in the expected-value table (EVCardsOffset.Index), keyed by
        /// the short string of the cards.
        /// </summary>
        public static int GetHandValue(string shortString)
        {
            return EVCardsOffset.From(new Cards(shortString)).Index;
        }
    }
}
