using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.DH2.Stats
{
    [DHStat("WonShowdown")]
    public class WonShowdownStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(423806);
            }
        }

        /// <summary>
        /// The base is showdowns reached, so this measures winning rate once at showdown only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Sawshowdown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            // This is true only when the player won at showdown, not when the pot was won earlier.
            return playerHand.Wonshowdown;
        }
    }
}
