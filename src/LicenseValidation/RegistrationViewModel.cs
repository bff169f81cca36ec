using System;
using System.Collections.Generic;
using System.Linq;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.ViewModels;
using LicenseChecks;
using LicenseViews;
using Microsoft.Practices.ServiceLocation;
using ReactiveUI;

namespace LicenseValidation
{
    /// <summary>
    /// Serial entry of the registration dialog: Activate hands the serial and e-mail to
    /// ILicenseService.TryActivate and shows the reason when the licence service refuses it.
    /// </summary>
    internal class RegistrationViewModel : WindowViewModelBase<RegistrationViewModel>, IRegistrationViewModel
    {
        private readonly ILicenseService licenseService;
        private string serial;
        private string email;
        private string message;
        private bool isActivated;
        private IList<LicenseViewModel> licenses;

        public RegistrationViewModel()
        {
            licenseService = ServiceLocator.Current.GetInstance<ILicenseService>();
            ActivateCommand = ReactiveCommand.Create(Activate);
            CancelCommand = ReactiveCommand.Create(OnClosed);
        }

        public string Serial
        {
            get { return serial; }
            set { this.RaiseAndSetIfChanged(ref serial, value); }
        }

        public string Email
        {
            get { return email; }
            set { this.RaiseAndSetIfChanged(ref email, value); }
        }

        public string Message
        {
            get { return message; }
            private set { this.RaiseAndSetIfChanged(ref message, value); }
        }

        public bool IsActivated
        {
            get { return isActivated; }
            private set { this.RaiseAndSetIfChanged(ref isActivated, value); }
        }

        /// <summary>
        /// The serials known to the licence service, with the days left on each.
        /// </summary>
        public IList<LicenseViewModel> Licenses
        {
            get { return licenses; }
            private set { this.RaiseAndSetIfChanged(ref licenses, value); }
        }

        public ReactiveCommand ActivateCommand { get; private set; }

        public ReactiveCommand CancelCommand { get; private set; }

        public override void Configure(object configuration)
        {
            IsActivated = licenseService.IsActivated();
            Licenses = licenseService.GetLicenseRecords().Select(x => new LicenseViewModel(x)).ToList();
            OnInitialized();
        }

        internal void Activate()
        {
            try
            {
                IsActivated = licenseService.TryActivate(Serial, Email);
                Licenses = licenseService.GetLicenseRecords().Select(x => new LicenseViewModel(x)).ToList();
                if (IsActivated)
                {
                    OnClosed();
                }
            }
            catch (Exception e)
            {
                Message = e.Message;
            }
        }
    }
}
