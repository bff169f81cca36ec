namespace SelvoLio.HM3
{
    /// <summary>
    /// Old Leak buster code use to map to unick suit character.
    /// </summary>
    public enum SuitTypeEnum
    {
        /// <summary>
        /// Diamonds is 0, so an unset suit reads as Diamonds, not Unknown.
        /// </summary>
        Diamonds,
        Clubs,
        Hearts,
        Spades,
        InValid,
        Unknown
    }
}
