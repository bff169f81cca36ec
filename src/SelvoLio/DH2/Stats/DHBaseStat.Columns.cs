namespace SelvoLio.DH2.Stats
{
    /// <summary>
    /// The DH2 report column names (DisplayCols tokens).
    /// </summary>
    public abstract partial class DHBaseStat
    {
        public const string DBR = nameof(DBR), HAHL = nameof(HAHL), MBB = nameof(MBB), MCBB = nameof(MCBB), MVBB = nameof(MVBB), MVBR3B = nameof(MVBR3B), MO = nameof(MO);
        public const string WITSD = nameof(WITSD), GTPPS = nameof(GTPPS), HRVP = nameof(HRVP), GTSDP = nameof(GTSDP), IP = nameof(IP), HP = nameof(HP), HADL = nameof(HADL), HWHL = nameof(HWHL);
        public const string HMCR = nameof(HMCR), HMCC = nameof(HMCC), HMCF = nameof(HMCF), HMCB = nameof(HMCB), HMBR = nameof(HMBR), HMBC = nameof(HMBC), HMBF = nameof(HMBF), HMBB = nameof(HMBB);
        public const string HMPR = nameof(HMPR), HMPC = nameof(HMPC), HMPF = nameof(HMPF), HMB = nameof(HMB), HMRG = nameof(HMRG), HMR = nameof(HMR), HM = nameof(HM);
        public const string HPF = nameof(HPF), HPA = nameof(HPA), HP3 = nameof(HP3), HOS = nameof(HOS), HMA = nameof(HMA), HPC = nameof(HPC), HPB = nameof(HPB);
    }
}
