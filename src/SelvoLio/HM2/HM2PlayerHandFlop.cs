using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Flop-street details of one player's hand, laid out like the turn and river classes. Amounts
    /// are in cents, and codes are stored raw.
    /// </summary>
    public class HM2PlayerHandFlop
    {
        public byte flop_continuationbetsituation_id;

        public byte flop_action_value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string flop_action_string() { return kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0.fKNoVOru4U(flop_action_value); }

        public long flop_betamountincents;
        public long flop_callamountincents;

        public short flop_relativeposition;
        public byte flop_situation_id;
        public byte flop_madehandvalue;
        public byte flop_flushdrawvalue;
        public byte flop_straightdrawvalue;
        public byte flop_equityvsrandom;
        public string flop_stringvalues;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HM2PlayerHandFlop()
        {
            flop_stringvalues = string.Empty;
        }
    }
}
