namespace LB.Languages
{
    /// <summary>
    /// User names of the HM3 stats.
    /// </summary>
    public static class StatsHm3
    {
        public static string PFRVsResteal
        {
            get { return "PFR vs resteal"; }
        }

        public static string PFRVsSteal
        {
            get { return "PFR vs steal"; }
        }

        public static string VPIPVsSteal
        {
            get { return "VPIP vs steal"; }
        }

        public static string SqueezeVsBtn
        {
            get { return "Squeeze vs BTN"; }
        }

        public static string SqueezeVsCo
        {
            get { return "Squeeze vs CO"; }
        }
    }
}
