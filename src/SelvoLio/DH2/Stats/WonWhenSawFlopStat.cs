using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.DH2.Stats
{
    [DHStat("WonWhenSawFlop")]
    public class WonWhenSawFlopStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(423848);
            }
        }

        /// <summary>
        /// This shares its base with WentToShowdown, so both rates can be compared directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.SawFlop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            // The numerator counts wins from any street after the flop, including wins without a
            // showdown.
            return playerHand.Wonhandwhensawflop;
        }
    }
}
