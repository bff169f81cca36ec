/*
 * Contract for fetching application info records asynchronously from a given source string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LeakBuster.Updater.Core;

namespace ApplicationSearch
{
    internal interface IApplicationInfoSource
    {
        Task<IEnumerable<ApplicationInfo>> FetchApplications(string source);
    }
}
