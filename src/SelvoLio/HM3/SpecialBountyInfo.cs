/*
 * Holds one bounty's loser name and amount, taken either from a native bounty record scaled by the
 * stake or from values given directly.
 */
using System;
using SelvoLio.HM3;
using System.Text;

namespace SelvoLio.HM3
{
    class SpecialBountyInfo : IBountyInfo
    {
        private long _stake;
        private long _amountInCents;
        public long AmountInCents { get => _amountInCents; set => _amountInCents = value; }

        private string _loser;
        public string Loser { get => _loser; set => _loser = value; }

        public SpecialBountyInfo(IMPLIB_out.special_bounty_info bountyInfo, long curr_stake)
        {
            _stake = curr_stake;
            Loser = Encoding.UTF8.GetString(bountyInfo.m_loser);
            // A stake that is not positive becomes 1. For example, m_amt 250 with stake 100 gives
            // 2.5, which Math.Round rounds to even, so the amount is 2.
            AmountInCents = (long)Math.Round(bountyInfo.m_amt * (curr_stake > 0 ? curr_stake : 1d) / 10000.0);
        }

        public SpecialBountyInfo(string loser, long amt)
        {
            Loser = loser;
            AmountInCents = amt;
        }
    }
}
