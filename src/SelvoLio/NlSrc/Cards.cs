/*
 * Turns an integer card rank into display text: digits for 2 through 9, looked-up labels for 1 and
 * 10 to 14, otherwise empty.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.NlSrc
{
    internal partial class Cards
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RankToString (int rank)
        {            
            // Ranks 1 and 14 share one label, so both ends of the range print the same text.
            if (rank==1 || rank==14) return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(1132);
            if (rank >= 2 && rank <= 9) return rank.ToString();
            switch (rank)
            {
                case 10: return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(448);
                case 11: return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(1150);
                case 12: return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(1156);
                case 13: return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(1162);
                // Zero, negatives and anything above 14 return an empty string rather than
                // throwing.
                default: return string.Empty;
            }
        }
    }
}
