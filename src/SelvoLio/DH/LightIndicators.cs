namespace SelvoLio.DH
{
    using System.Collections.Generic;

    /// <summary>
    /// Stats of a set of DH player statistics, added one hand at a time. Percentages run from 0 to
    /// 100 (the report divides them by 100); a stat whose chances are zero reads 0.
    /// </summary>
    public class LightIndicators
    {
        private readonly Dictionary<string, decimal> sums = new Dictionary<string, decimal>();

        public int TotalHands { get; private set; }

        /// <summary>
        /// The first statistic added, read by the report's Source group.
        /// </summary>
        public Playerstatistic Source { get; private set; }

        public decimal NetWon => Sum(nameof(NetWon));

        /// <summary>
        /// Big blinds won per 100 hands.
        /// </summary>
        public decimal BB => TotalHands == 0 ? 0 : Sum(nameof(BB)) * 100 / TotalHands;

        public decimal VPIP => Pct(nameof(Playerstatistic.Vpiphands), null);
        public decimal PFR => Pct(nameof(Playerstatistic.Pfrhands), null);
        public decimal AF => VPIP > 0 ? PFR / VPIP : 0;
        public decimal ThreeBet => Pct(nameof(Playerstatistic.Didthreebet), nameof(Playerstatistic.Couldthreebet));
        public decimal ThreeBetCall => Pct(nameof(Playerstatistic.Calledthreebetpreflop), nameof(Playerstatistic.Facedthreebetpreflop));
        public decimal FourBetRange => Pct(nameof(Playerstatistic.Didfourbet), nameof(Playerstatistic.Couldfourbet));
        public decimal Squeeze => Pct(nameof(Playerstatistic.Didsqueeze), nameof(Playerstatistic.Couldsqueeze));
        public decimal WTSD => Pct(nameof(Playerstatistic.Sawshowdown), nameof(Playerstatistic.Sawflop));
        public decimal WSSD => Pct(nameof(Playerstatistic.Wonshowdown), nameof(Playerstatistic.Sawshowdown));
        public decimal WWSF => Pct(nameof(Playerstatistic.Wonhandwhensawflop), nameof(Playerstatistic.Sawflop));

        /// <summary>
        /// Postflop bets and raises per call.
        /// </summary>
        public decimal Agg => Ratio(nameof(Playerstatistic.Totalbets), nameof(Playerstatistic.Totalcalls));
        public decimal AggPr => Pct(nameof(Playerstatistic.Totalbets), nameof(Playerstatistic.Totalpostflopstreetsplayed));
        public decimal FlopAgg => Pct(nameof(Playerstatistic.Flopbets), nameof(Playerstatistic.Sawflop));
        public decimal TurnAgg => Pct(nameof(Playerstatistic.Turnbets), nameof(Playerstatistic.SawTurn));
        public decimal RiverAgg => Pct(nameof(Playerstatistic.Riverbets), nameof(Playerstatistic.SawRiver));
        public decimal FlopCBet => Pct(nameof(Playerstatistic.Flopcontinuationbetmade), nameof(Playerstatistic.Flopcontinuationbetpossible));
        public decimal FlopCBetSuccess => Pct(nameof(Playerstatistic.Flopcontinuationbetsuccess), nameof(Playerstatistic.Flopcontinuationbetmade));
        public decimal TurnCBet => Pct(nameof(Playerstatistic.Turncontinuationbetmade), nameof(Playerstatistic.Turncontinuationbetpossible));
        public decimal FoldCBet => Pct(nameof(FoldCBet), nameof(Playerstatistic.Facingflopcontinuationbet));
        public decimal FoldToFlopRaise => Pct(nameof(Playerstatistic.FoldedFacedRaiseFlop), nameof(Playerstatistic.FacedRaiseFlop));
        public decimal Steal => Pct(nameof(Playerstatistic.Stealmade), nameof(Playerstatistic.Stealpossible));
        public decimal UO_PFR_EP => Pct(nameof(UO_PFR_EP), "UO_EP");
        public decimal UO_PFR_MP => Pct(nameof(UO_PFR_MP), "UO_MP");
        public decimal UO_PFR_CO => Pct(nameof(UO_PFR_CO), "UO_CO");
        public decimal UO_PFR_BN => Pct(nameof(UO_PFR_BN), "UO_BN");
        public decimal UO_PFR_SB => Pct(nameof(UO_PFR_SB), "UO_SB");
        public decimal AF_EP => UO_PFR_EP > 0 ? UO_PFR_BN / UO_PFR_EP : 0;

        /// <summary>
        /// Money won on river calls per money called on the river.
        /// </summary>
        public decimal RiverCallEfficiency => Ratio(nameof(Playerstatistic.Rivercallwon), nameof(Playerstatistic.Rivercallamount));
        public decimal RaiseStealSB => Pct(nameof(Playerstatistic.Smallblindstealreraised), nameof(Playerstatistic.Smallblindstealfaced));
        public decimal RaiseStealBB => Pct(nameof(Playerstatistic.Bigblindstealreraised), nameof(Playerstatistic.Bigblindstealfaced));
        public decimal FoldToStealInSB => Pct(nameof(FoldToStealInSB), nameof(Playerstatistic.Smallblindstealfaced));
        public decimal FoldToStealInBB => Pct(nameof(FoldToStealInBB), nameof(Playerstatistic.Bigblindstealfaced));
        public decimal CBetOOP => Pct(nameof(CBetOOP), "CouldCBetOOP");
        public decimal TurnBetSizeMoreThanOne => Pct(nameof(TurnBetSizeMoreThanOne), nameof(Playerstatistic.Turnbets));
        public decimal RiverBetSizeMoreThanOne => Pct(nameof(RiverBetSizeMoreThanOne), nameof(Playerstatistic.Riverbets));
        public decimal FreeplayAggressionPct => Pct(nameof(Playerstatistic.Didfreeplayaggression), nameof(Playerstatistic.Couldfreeplayaggression));
        public decimal ColdCall => Pct(nameof(ColdCall), nameof(Playerstatistic.Couldcoldcall));
        public decimal FlopCheckRaise => Pct(nameof(Playerstatistic.Didflopcheckraise), nameof(Playerstatistic.Couldflopcheckraise));

        public void AddStatistic(Playerstatistic s)
        {
            Source = Source ?? s;
            TotalHands++;
            Add(nameof(NetWon), s.NetWon);
            Add(nameof(BB), s.BigBlind != 0 ? s.NetWon / s.BigBlind : 0);
            Add(nameof(s.Vpiphands), s.Vpiphands);
            Add(nameof(s.Pfrhands), s.Pfrhands);
            Add(nameof(s.Couldthreebet), s.Couldthreebet);
            Add(nameof(s.Didthreebet), s.Didthreebet);
            Add(nameof(s.Facedthreebetpreflop), s.Facedthreebetpreflop);
            Add(nameof(s.Calledthreebetpreflop), s.Calledthreebetpreflop);
            Add(nameof(s.Couldfourbet), s.Couldfourbet);
            Add(nameof(s.Didfourbet), s.Didfourbet);
            Add(nameof(s.Couldsqueeze), s.Couldsqueeze);
            Add(nameof(s.Didsqueeze), s.Didsqueeze);
            Add(nameof(s.Sawflop), s.Sawflop);
            Add(nameof(s.SawTurn), s.SawTurn);
            Add(nameof(s.SawRiver), s.SawRiver);
            Add(nameof(s.Sawshowdown), s.Sawshowdown);
            Add(nameof(s.Wonshowdown), s.Wonshowdown);
            Add(nameof(s.Wonhandwhensawflop), s.Wonhandwhensawflop);
            Add(nameof(s.Totalbets), s.Totalbets);
            Add(nameof(s.Totalcalls), s.Totalcalls);
            Add(nameof(s.Totalpostflopstreetsplayed), s.Totalpostflopstreetsplayed);
            Add(nameof(s.Flopbets), s.Flopbets);
            Add(nameof(s.Turnbets), s.Turnbets);
            Add(nameof(s.Riverbets), s.Riverbets);
            Add(nameof(s.Flopcontinuationbetpossible), s.Flopcontinuationbetpossible);
            Add(nameof(s.Flopcontinuationbetmade), s.Flopcontinuationbetmade);
            Add(nameof(s.Flopcontinuationbetsuccess), s.Flopcontinuationbetsuccess);
            Add(nameof(s.Turncontinuationbetpossible), s.Turncontinuationbetpossible);
            Add(nameof(s.Turncontinuationbetmade), s.Turncontinuationbetmade);
            Add(nameof(s.Facingflopcontinuationbet), s.Facingflopcontinuationbet);
            Add(nameof(FoldCBet), s.FoldToFlopcontinuationbetIP + s.FoldToFlopcontinuationbetOOP);
            Add(nameof(s.FacedRaiseFlop), s.FacedRaiseFlop);
            Add(nameof(s.FoldedFacedRaiseFlop), s.FoldedFacedRaiseFlop);
            Add(nameof(s.Stealpossible), s.Stealpossible);
            Add(nameof(s.Stealmade), s.Stealmade);
            // Unopened-pot raises by position group: EP holds EP and the UTG seats, MP the MP seats.
            bool unopened = s.FacingPreflop == EnumFacingPreflop.Unopened;
            string group = s.Position == EnumPosition.SB ? "SB" : s.Position == EnumPosition.BTN ? "BN" : s.Position == EnumPosition.CO ? "CO"
                : s.Position >= EnumPosition.MP && s.Position <= EnumPosition.MP3 ? "MP" : s.Position >= EnumPosition.EP && s.Position <= EnumPosition.UTG_2 ? "EP" : null;
            if (unopened && group != null)
            {
                Add("UO_" + group, 1);
                Add("UO_PFR_" + group, s.Pfrhands);
            }
            Add(nameof(s.Rivercallwon), s.Rivercallwon);
            Add(nameof(s.Rivercallamount), s.Rivercallamount);
            Add(nameof(s.Smallblindstealfaced), s.Smallblindstealfaced);
            Add(nameof(s.Smallblindstealreraised), s.Smallblindstealreraised);
            Add(nameof(FoldToStealInSB), s.Smallblindstealfaced - s.Smallblindstealdefended);
            Add(nameof(s.Bigblindstealfaced), s.Bigblindstealfaced);
            Add(nameof(s.Bigblindstealreraised), s.Bigblindstealreraised);
            Add(nameof(FoldToStealInBB), s.Bigblindstealfaced - s.Bigblindstealdefended);
            if (s.PreflopOOP > 0)
            {
                Add("CouldCBetOOP", s.Flopcontinuationbetpossible);
                Add(nameof(CBetOOP), s.Flopcontinuationbetmade);
            }
            Add(nameof(TurnBetSizeMoreThanOne), s.Turnbets > 0 && s.TurnBetToPotRatio > 1 ? 1 : 0);
            Add(nameof(RiverBetSizeMoreThanOne), s.Riverbets > 0 && s.RiverBetToPotRatio > 1 ? 1 : 0);
            Add(nameof(s.Couldfreeplayaggression), s.Couldfreeplayaggression);
            Add(nameof(s.Didfreeplayaggression), s.Didfreeplayaggression);
            Add(nameof(s.Couldcoldcall), s.Couldcoldcall);
            Add(nameof(ColdCall), s.DidColdCallIp + s.DidColdCallOop);
            Add(nameof(s.Couldflopcheckraise), s.Couldflopcheckraise);
            Add(nameof(s.Didflopcheckraise), s.Didflopcheckraise);
        }

        private void Add(string key, decimal value)
        {
            sums[key] = Sum(key) + value;
        }

        private decimal Sum(string key)
        {
            return sums.TryGetValue(key, out decimal value) ? value : 0;
        }

        private decimal Ratio(string numerator, string denominator)
        {
            decimal d = Sum(denominator);
            return d == 0 ? 0 : Sum(numerator) / d;
        }

        /// <summary>
        /// Numerator per chance in percent; a null denominator means per hand.
        /// </summary>
        private decimal Pct(string numerator, string denominator)
        {
            decimal d = denominator == null ? TotalHands : Sum(denominator);
            return d == 0 ? 0 : 100 * Sum(numerator) / d;
        }
    }

    /// <summary>
    /// The keys of a DH report query ("key=value" lines).
    /// </summary>
    public static class StatsListOptions
    {
        public const string StatList = "DisplayCols";
        public const string StatGroup = "IncludeParams";
        public const string ReportType = "ListReportType";
        public const string StatType = "PString";
    }

    /// <summary>
    /// The report types of a DH report query, in lower case; and the stats line of the program's stat
    /// presets ("Stats: Stat.VPIP, Stat.PFR, ...") with the LightIndicators value of each preset stat.
    /// </summary>
    public static class LightIndicatorsOptions
    {
        public const string Cash = "cash";
        public const string Tournament = "tournament";
        public const string PresetStats = "Stats:";

        internal static readonly Dictionary<string, string> PresetStatKeys = new Dictionary<string, string>
        {
            ["Stat.TotalHands"] = nameof(LightIndicators.TotalHands), ["Stat.NetAmountWon"] = nameof(LightIndicators.NetWon), ["Stat.BigBlindsPer100"] = nameof(LightIndicators.BB),
            ["Stat.VPIP"] = nameof(LightIndicators.VPIP), ["Stat.PFR"] = nameof(LightIndicators.PFR), ["Stat.PFRVPIP"] = nameof(LightIndicators.AF),
            ["Stat.ThreeBet"] = nameof(LightIndicators.ThreeBet), ["Stat.CalledThreeBet"] = nameof(LightIndicators.ThreeBetCall), ["Stat.FourBetRange"] = nameof(LightIndicators.FourBetRange),
            ["Stat.Squeeze"] = nameof(LightIndicators.Squeeze), ["Stat.WentToShowdown"] = nameof(LightIndicators.WTSD), ["Stat.WonShowdown"] = nameof(LightIndicators.WSSD),
            ["Stat.WonWhenSawFlop"] = nameof(LightIndicators.WWSF), ["Stat.PostflopAggression"] = nameof(LightIndicators.Agg), ["Stat.PostflopAggressionPercentage"] = nameof(LightIndicators.AggPr),
            ["Stat.FlopAggPct"] = nameof(LightIndicators.FlopAgg), ["Stat.TurnAggPct"] = nameof(LightIndicators.TurnAgg), ["Stat.RiverAggPct"] = nameof(LightIndicators.RiverAgg),
            ["Stat.FlopCBet"] = nameof(LightIndicators.FlopCBet), ["Stat.FlopCBetSuccess"] = nameof(LightIndicators.FlopCBetSuccess), ["Stat.TurnCBet"] = nameof(LightIndicators.TurnCBet),
            ["Stat.FoldToFlopCBet"] = nameof(LightIndicators.FoldCBet), ["Stat.FlopvsRaiseFold"] = nameof(LightIndicators.FoldToFlopRaise), ["Stat.StealPct"] = nameof(LightIndicators.Steal),
            ["Stat.EAUOPFR"] = nameof(LightIndicators.UO_PFR_EP), ["Stat.MDUOPFR"] = nameof(LightIndicators.UO_PFR_MP), ["Stat.COUOPFR"] = nameof(LightIndicators.UO_PFR_CO),
            ["Stat.BTUOPFR"] = nameof(LightIndicators.UO_PFR_BN), ["Stat.SBUOPFR"] = nameof(LightIndicators.UO_PFR_SB), ["Stat.EAUOPFRBTNUOPFR"] = nameof(LightIndicators.AF_EP),
            ["Stat.RiverCallEff"] = nameof(LightIndicators.RiverCallEfficiency), ["Stat.RaiseStealSB"] = nameof(LightIndicators.RaiseStealSB), ["Stat.RaiseStealBB"] = nameof(LightIndicators.RaiseStealBB),
            ["Stat.FoldStealSB"] = nameof(LightIndicators.FoldToStealInSB), ["Stat.FoldStealBB"] = nameof(LightIndicators.FoldToStealInBB), ["Stat.FlopCBetOOP"] = nameof(LightIndicators.CBetOOP),
            ["Stat.TurnBetSizeOverbet"] = nameof(LightIndicators.TurnBetSizeMoreThanOne), ["Stat.RiverBetSizeOverbet"] = nameof(LightIndicators.RiverBetSizeMoreThanOne),
            ["Stat.FreeplayAggressionPercentage"] = nameof(LightIndicators.FreeplayAggressionPct), ["Stat.ColdCall"] = nameof(LightIndicators.ColdCall), ["Stat.FlopCheckRaise"] = nameof(LightIndicators.FlopCheckRaise),
        };

        /// <summary>
        /// The LightIndicators value of a preset stat ("Stat.VPIP" gives "VPIP"), or null when it has none.
        /// </summary>
        public static string ToStatKey(string presetStat)
        {
            return PresetStatKeys.TryGetValue(presetStat, out string key) ? key : null;
        }
    }
}
