namespace LeakBuster.Common.Log
{
    /// <summary>
    /// A log sink. The levels are written through the <see cref="LBLogExtensions"/>.
    /// </summary>
    public interface ILog
    {
        void Write(string level, string text);
    }
}
