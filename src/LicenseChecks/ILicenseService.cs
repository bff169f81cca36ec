/*
 * Licensing contract covering license state checks, trial handling, activation by serial and
 * email, key encryption and decryption, per-hand eligibility, feature checks and access to the
 * license records.
 */
using System.Collections.Generic;
using SelvoLio;
using LicenseRecords;

namespace LicenseChecks
{
    internal interface ILicenseService
    {
        bool HasValidLicense();

        bool IsActivated();

        bool TryActivate(string serial, string email);

        string EncryptKey(string key);

        string DecryptKey(string key);

        IEnumerable<ILicenseRecord> GetLicenseRecords();

        bool IsTrial { get; }

        bool IsExpired();

        bool IsRegisteredToMachine();

        bool HasTrialStarted();

        bool CanStartTrial();

        bool IsUpgradable { get; }

        bool IsHandEligible(ILeakBusterHand hand);

        bool IsFeatureEnabled(string feature);
    }
}
