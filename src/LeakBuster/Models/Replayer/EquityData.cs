/*
 * Holds a player name with its Equity and EVDiff values, all publicly settable.
 */
using LeakBuster.Models.Replayer;

namespace LeakBuster.Models.Replayer
{
    public class EquityData
    {
        public string PlayerName { get; set; }

        public decimal Equity { get; set; }

        public decimal EVDiff { get; set; }
    }
}
