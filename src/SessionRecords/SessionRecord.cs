/*
 * Holds one session's data as public fields: site and game ids, a Unix start time, a cash amount
 * and blind, ante and bring-in sizes in cents, and a JSON text field. Pokergamename passes the
 * game id byte to kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0.fKNoVOru4U, and the constructor starts
 * Toicm_json empty rather than null.
 */
using Npgsql;
using System.Runtime.CompilerServices;

namespace SessionRecords
{
    class SessionRecord
    {
        public byte SitesrelatedtosessionsiteId;
        public byte Pokergamesrelatedtosessionpokergameid;
        public long StartingTime_unixtimestamp;
        public long TotalCashoutCurrencyspent_cents;
        public short ConvertsHands;
        /// <summary>
        /// Because these are bytes, each blind, ante or bring-in value ranges from 0 to 255 cents.
        /// </summary>
        public byte Smallblind_cents;
        public byte Bigblind_cents;
        public byte Ante_cents;
        public byte Bringin_cents;
        public string Toicm_json;
        public byte Session_Thrownallhandshistoryaway;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Pokergamename() { return kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0.fKNoVOru4U(Pokergamesrelatedtosessionpokergameid); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionRecord()
        {
            Toicm_json = string.Empty;
        }
    }
}
