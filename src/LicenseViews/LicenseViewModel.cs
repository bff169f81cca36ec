/*
 * Exposes the serial and its remaining days from an injected serial holder for binding.
 */
using System;
using LeakBuster.Common.Wpf.Mvvm;

namespace LicenseViews
{
    internal class LicenseViewModel : ViewModelBase
    {
        private SerialHolding.ISerialHolder _pRepo;

        internal LicenseViewModel(SerialHolding.ISerialHolder pRepo)
        {
            _pRepo = pRepo ?? throw new ArgumentNullException(nameof(pRepo));
        }

        public string Serial => _pRepo.Serial;
        /// <summary>
        /// Takes only the whole-day part of the returned TimeSpan.
        /// </summary>
        public int DaysLeft => _pRepo.GetSerialAge().Days;

    }
}
