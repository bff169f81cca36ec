namespace SelvoLio.Resources
{
    /// <summary>
    /// Texts of the HM3 stats pages (header, search terms, mouse-over texts).
    /// </summary>
    public static class StringTable
    {
        public static string StatsPage_BBRSCLPFR_Header
        {
            get { return "BB PFR vs raise and callers"; }
        }

        public static string StatsPage_BBRSCLPFR_HeaderMouseOverText
        {
            get { return "How often the big blind raises when facing a raiser with callers, where a 3-bet is possible"; }
        }

        public static string StatsPage_BBRSCLPFR_SearchTerms
        {
            get { return "bb pfr raise callers resteal"; }
        }

        public static string StatsPage_BBRSCLPFR_MouseOverText
        {
            get { return "Did it "; }
        }

        public static string StatsPage_BBRSCLPFR_MouseOverText_denominator
        {
            get { return " times out of "; }
        }

        public static string StatsPage_BBRSCLVPIP_Header
        {
            get { return "BB VPIP vs raise and callers"; }
        }

        public static string StatsPage_BBRSCLVPIP_HeaderMouseOverText
        {
            get { return "How often the big blind puts money in when facing a raiser with callers"; }
        }

        public static string StatsPage_BBRSCLVPIP_SearchTerms
        {
            get { return "bb vpip raise callers steal"; }
        }

        public static string StatsPage_BBRSCLVPIP_MouseOverText_denominator
        {
            get { return " times out of "; }
        }

        public static string StatsPage_BBRSRPFR_Header
        {
            get { return "BB PFR vs single raiser"; }
        }

        public static string StatsPage_BBRSRPFR_HeaderMouseOverText
        {
            get { return "How often the big blind raises when facing a single raiser, where a 3-bet is possible"; }
        }

        public static string StatsPage_BBRSRPFR_SearchTerms
        {
            get { return "bb pfr single raiser steal"; }
        }

        public static string StatsPage_BBRSRPFR_MouseOverText
        {
            get { return "Did it "; }
        }

        public static string StatsPage_BBRSRPFR_MouseOverText_denominator
        {
            get { return " times out of "; }
        }

        public static string StatsPage_BBRSRVPIP_Header
        {
            get { return "BB VPIP vs single raiser"; }
        }

        public static string StatsPage_BBRSRVPIP_HeaderMouseOverText
        {
            get { return "How often the big blind puts money in when facing a single raiser"; }
        }

        public static string StatsPage_BBRSRVPIP_SearchTerms
        {
            get { return "bb vpip single raiser steal"; }
        }

        public static string StatsPage_BBRSRVPIP_MouseOverText_denominator
        {
            get { return " times out of "; }
        }

        public static string StatsPage_BBSqzVsBTNRaiser_Header
        {
            get { return "BB squeeze vs BTN raiser"; }
        }

        public static string StatsPage_BBSqzVsBTNRaiser_HeaderMouseOverText
        {
            get { return "How often the big blind squeezes when the button raised first and a squeeze is possible"; }
        }

        public static string StatsPage_BBSqzVsBTNRaiser_SearchTerms
        {
            get { return "bb squeeze button btn raiser"; }
        }

        public static string StatsPage_BBSqzVsBTNRaiser_MouseOverText
        {
            get { return "Did it "; }
        }

        public static string StatsPage_BBSqzVsBTNRaiser_MouseOverText_denominator
        {
            get { return " times out of "; }
        }

        public static string StatsPage_BBSqzVsCORaiser_Header
        {
            get { return "BB squeeze vs CO raiser"; }
        }

        public static string StatsPage_BBSqzVsCORaiser_HeaderMouseOverText
        {
            get { return "How often the big blind squeezes when the cutoff raised first and a squeeze is possible"; }
        }

        public static string StatsPage_BBSqzVsCORaiser_SearchTerms
        {
            get { return "bb squeeze cutoff co raiser"; }
        }

        public static string StatsPage_BBSqzVsCORaiser_MouseOverText
        {
            get { return "Did it "; }
        }

        public static string StatsPage_BBSqzVsCORaiser_MouseOverText_denominator
        {
            get { return " times out of "; }
        }
    }
}
