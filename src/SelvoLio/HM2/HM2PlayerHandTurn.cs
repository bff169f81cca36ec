/*
 * Holds one player's turn data for a hand as public fields: an action code, bet and call amounts
 * in cents, relative position and byte-coded situation and hand values. turn_action_string passes
 * the action byte to kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0.fKNoVOru4U for its text.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class HM2PlayerHandTurn
    {
        public byte turn_continuationbetsituation_id;

        public byte turn_action_value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string turn_action_string() {return kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0.fKNoVOru4U(turn_action_value); }

        public long turn_betamountincents;
        public long turn_callamountincents;

        public short turn_relativeposition;
        public byte turn_situation_id;
        public byte turn_madehandvalue;
        public byte turn_flushdrawvalue;
        public byte turn_straightdrawvalue;
        public byte turn_equityvsrandom;
        public string turn_stringvalues;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HM2PlayerHandTurn()
        {
            // Only the string needs setting to be non-null; every numeric field starts at zero.
            turn_stringvalues = string.Empty;
        }
    }
}
