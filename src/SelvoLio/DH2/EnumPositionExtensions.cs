namespace SelvoLio.DH2
{
    /// <summary>
    /// Position groups of the DH2 seats: EP holds EP and the UTG seats, MP the MP seats.
    /// </summary>
    public static class EnumPositionExtensions
    {
        public static bool IsSB(this EnumPosition position) => position == EnumPosition.SB;

        public static bool IsBB(this EnumPosition position) => position == EnumPosition.BB;

        public static bool IsBTN(this EnumPosition position) => position == EnumPosition.BTN;

        public static bool IsCO(this EnumPosition position) => position == EnumPosition.CO;

        public static bool IsSTDRL(this EnumPosition position) => position == EnumPosition.STRDL;

        public static bool IsMP(this EnumPosition position) => position >= EnumPosition.MP && position <= EnumPosition.MP3;

        public static bool IsEP(this EnumPosition position) => position >= EnumPosition.EP && position <= EnumPosition.UTG_2;

        /// <summary>
        /// The seat name as American players write it: UTG_1 gives "UTG+1", Undefined gives "".
        /// </summary>
        public static string ToAmericanString(this EnumPosition position)
        {
            return position == EnumPosition.Undefined ? string.Empty : position.ToString().Replace('_', '+');
        }
    }
}
