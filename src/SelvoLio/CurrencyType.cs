using nGUI.Attributes;

namespace SelvoLio
{
    /// <summary>
    /// Negative values are units that are not money, and real currencies start at 0. A stat mixing
    /// a negative unit with a currency cannot be computed as one amount.
    /// </summary>
    public enum CurrencyType:int
    {
        // These values have a special interpretation. They affect the display and calculations of a stat:
        // 1) An expression stat consisting of a combination of Bigblind and dollars can't be calculated
        // 2) When summing up a column (total results) the display is "Variable" or something similar
        BigBets = -5, 
        BigBlinds = -4,
        Mixed = -3,
        None = -2,
        Chips = -1,

        [CurrencyPrefix("$")]
        USD = 0,
        [CurrencyPrefix("€")]
        EUR = 1,
        [CurrencyPrefix("")]
        GBP = 2,
        [CurrencyPrefix("SEK")]
        SEK = 3,
        [CurrencyPrefix("$")]
        CAD = 4,
        /// <summary>
        /// XSC and PLY carry no CurrencyPrefix attribute, so any lookup of the prefix must handle
        /// it being absent.
        /// </summary>
        XSC = 5,
        PLY = 6,
        [CurrencyPrefix("₹")]
        INR = 7,
        [CurrencyPrefix("元")]
        CNY = 8
    }
}
