/*
 * Per-license record contract built on ISerialHolder that wraps a SecureLicense and its state, and
 * exposes expiry, trial and no-license exception data through paired getters and setters.
 */
using System;
using DeployLX.Licensing.v5;
using SerialHolding;

namespace LicenseRecords
{
    internal interface ILicenseRecord : ISerialHolder
    {
        SecureLicense GetSecureLicense();

        LicenseState GetLicenseState();

        bool IsActivated();

        bool IsTrial { get; }

        bool IsExpired();

        bool IsRegisteredToMachine();

        DateTime GetExpiryDate();

        void SetExpiryDate(DateTime expiryDate);

        bool HasTrialStarted();

        bool CanStartTrial();

        void SetTrialStarted(bool started);

        NoLicenseException GetNoLicenseException();

        void SetNoLicenseException(NoLicenseException exception);
    }
}
