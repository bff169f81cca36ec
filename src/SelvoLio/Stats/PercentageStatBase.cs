namespace SelvoLio.Stats
{
    /// <summary>
    /// A stat shown as a percentage of its chances.
    /// </summary>
    internal abstract class PercentageStatBase : StatBase
    {
        /// <summary>
        /// Made per chances, 0 when there were no chances.
        /// </summary>
        protected decimal GetPercentage(decimal made, decimal chances) => SafeDivide(made, chances);
    }

    /// <summary>
    /// A stat with a percentage helper.
    /// </summary>
    internal abstract class Stat : StatBase
    {
        protected decimal CalcPct(decimal made, decimal chances) => SafeDivide(made, chances);
    }
}
