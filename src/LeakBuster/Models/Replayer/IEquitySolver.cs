using ZalvoTra.Models.Replayer;

namespace LeakBuster.Models.Replayer
{
    /// <summary>
    /// All inputs for the replayer's equity calculation arrive in one parameter object, and the
    /// results come back as an array.
    /// </summary>
    public interface IEquitySolver
    {
        /// <summary>
        /// Performs the equity calculation based on the given parameters, returns the results
        /// </summary>
        /// <param name="equitySolverParams">parameters for the solver</param>
        /// <returns>the results of the calculation</returns>
        EquitySolverResult[] CalculateEquity(EquitySolverParams equitySolverParams);

    }
}
