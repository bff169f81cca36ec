/*
 * Reads leaks and sample size from the report model. It returns the leaks ordered by BB100 and an
 * accuracy score computed from the sample size.
 */
namespace OverallAnalysis
{
    using LeakBuster.Models;
    using Microsoft.Practices.ServiceLocation;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    internal class OverallAnalysisModel : IOverallAnalysisModel
    {
        private readonly PlayerReports.IReportModel reportModel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OverallAnalysisModel()
        {
            // The report model is resolved once here, so a later change to the service
            // registration does not affect this instance.
            this.reportModel = ServiceLocator.Current.GetInstance<PlayerReports.IReportModel>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<Leak> GetLeaks()
        {
            // The query is deferred and reads reportModel.Leaks on each enumeration. OrderBy is
            // stable, so leaks with equal BB100 keep their report order.
            return from x in this.reportModel.Leaks
                    orderby x.BB100
                    select x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CalculateAccuracy()
        {
            return PercentageScoring.ScoreCalculator.CalculateScore(this.reportModel.SampleSize);
        }
    }
}
