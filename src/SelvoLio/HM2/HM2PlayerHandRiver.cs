/*
 * Holds one player's river data for a hand as public fields: an action code, bet and call amounts
 * in cents, relative position and byte-coded situation and hand values. river_action_string passes
 * the action byte to kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0.fKNoVOru4U for its text.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class HM2PlayerHandRiver
    {
        public byte river_continuationbetsituation_id;

        public byte river_action_value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string river_action_string() {return kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0.fKNoVOru4U(river_action_value); }


        public long river_betamountincents;
        public long river_callamountincents;

        public short river_relativeposition;
        public byte river_situation_id;
        public byte river_madehandvalue;
        public byte river_flushdrawvalue;
        public byte river_straightdrawvalue;
        public string river_stringvalues;
        public byte river_equityvsrandom;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HM2PlayerHandRiver()
        {
            // Only the string needs setting to be non-null; every numeric field starts at zero.
            river_stringvalues = string.Empty;
        }
    }
}
