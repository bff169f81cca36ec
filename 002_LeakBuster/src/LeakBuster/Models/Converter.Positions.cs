namespace LeakBuster.Models
{
    public static partial class Converter
    {
        /// <summary>
        /// A seat in the order of action, as the converter names it.
        /// </summary>
        public enum EnumPosition
        {
            UNKNOWN,
            SMALLBLIND,
            BIGBLIND,
            STR,
            UTG,
            UTGP1,
            UTGP2,
            EP1,
            EP2,
            MP,
            LJ,
            HJ,
            CO,
            BTN,
        }
    }
}
