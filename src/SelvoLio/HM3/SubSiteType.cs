namespace SelvoLio.HM3
{
    /// <summary>
    /// Sub site of a poker site, by domain
    /// </summary>
    public enum SubSiteType : int
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the default, matches no sub site.
        /// </summary>
        DotCom = 1,
        DotFr = 2,
        DotIt = 3,
        DotBe = 4,
        DotDe = 5,
        DotEs = 6,
        DotDk = 7,
        DotEe = 8
    }
}
