// Stand-in for the DeployLX licensing library (DeployLX.Licensing.v5), written from the calls the
// program makes. It holds no licence and asks no server: every validation fails as a missing
// licence does, so nothing passes a licence check.
using System;
using System.Collections.Generic;

namespace DeployLX.Licensing.v5
{
    public static class SecureLicenseManager
    {
        public const string NoLicenseCode = "NO_LICENSE";

        public static SecureLicense Validate(object instance, Type type, LicenseValidationRequestInfo info)
        {
            throw new NoLicenseException("No valid license was found for " + type?.Name + ".", NoLicenseCode);
        }

        public static void ResetCacheForLicense(SecureLicense license)
        {
        }
    }

    public sealed class SecureLicense
    {
        private SecureLicense()
        {
        }

        public string SerialNumber { get; private set; }

        public string Edition { get; private set; }

        public bool IsTrial { get; private set; }

        public bool IsActivation { get; private set; }

        public bool IsActivated { get; private set; }
    }

    public class LicenseValidationRequestInfo
    {
        public bool DontShowForms { get; set; }

        public bool DisableTrials { get; set; }

        public bool DisableCache { get; set; }

        public bool SaveExternalSerials { get; set; }

        public bool ShouldGetNewSerialNumber { get; set; }

        public string[] SerialNumbers { get; set; }

        public Dictionary<string, string> AdditionalServerProperties { get; } = new Dictionary<string, string>();
    }

    public class NoLicenseException : Exception
    {
        private readonly string[] errorCodes;

        public NoLicenseException(string message, params string[] errorCodes)
            : base(message)
        {
            this.errorCodes = errorCodes ?? new string[0];
        }

        public string[] GetErrorCodes()
        {
            return (string[])errorCodes.Clone();
        }
    }
}
