/*
 * Getters and setters for optional minimum and maximum winrate values, each of which may be null.
 */
namespace ThresholdSettings
{
    internal interface IWinrateThresholds
    {
        double? GetMinimumWinrate();

        void SetMinimumWinrate(double? value);

        double? GetMaximumWinrate();

        void SetMaximumWinrate(double? value);
    }
}
