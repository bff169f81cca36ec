/*
 * Mutable holder for the outcome of a stake choice: a six-max flag, an optional Stake and a close
 * flag. RunAnalysisViewModel writes these before it closes its dialog, so they stay at their
 * defaults (false, null, false) unless a choice was made.
 */
namespace Requests
{
    using System.Runtime.CompilerServices;

    using LeakBuster.Models;

    internal class StakeRequest
    {

        private bool _sixMaxRequested;

        private Stake _stake;

        private bool _closeRequested;

        [MethodImpl( MethodImplOptions.NoInlining)] [SpecialName] public bool IsSixMaxRequested() { return  _sixMaxRequested;}

        [MethodImpl( MethodImplOptions.NoInlining)] [SpecialName] public void SetSixMaxRequested(bool value) { _sixMaxRequested = value; }

        public Stake Stake
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _stake;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            set
            {
                _stake = value;
            }
        }

        /// <summary>
        /// Becomes true only when the dialog closes through one of its choices; closing after an
        /// error leaves it false.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] [SpecialName] public bool IsCloseRequested() { return  _closeRequested;}

        [MethodImpl( MethodImplOptions.NoInlining)] [SpecialName] public void SetCloseRequested(bool value) { _closeRequested = value; }

        [MethodImpl( MethodImplOptions.NoInlining)]
        public StakeRequest()
        {
            App.Startup.EmptyHost.Initialize();
        }
    }
}
