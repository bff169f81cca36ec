/*
 * Contract returning the list of stakes offered by a catalog.
 */
using System.Collections.Generic;
using LeakBuster.Models;

namespace StakeProviders
{
    internal interface IStakeCatalog
    {
        List<Stake> GetStakes();
    }
}
