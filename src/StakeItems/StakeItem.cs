/*
 * Wraps a Stake for binding, keeping the model reachable internally and showing its ToString text
 * as the name.
 */
using LeakBuster.Models;
using Prism.Mvvm;

namespace StakeItems
{
    class StakeItem : BindableBase
    {
        readonly Stake _stake;

        internal StakeItem(Stake stake) {
            _stake = stake;
        }

        internal Stake Stake { get { return _stake; } }
        public string Name => _stake.ToString();

    }
}
