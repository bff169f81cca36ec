/*
 * Wraps an optional DeployLX SecureLicense and reports its status through the license-record and
 * serial-holder interfaces. The serial comes from the license when one is present; otherwise it
 * comes from the value stored by the Serial setter. The constructor and that setter both set
 * licenseState by passing a serial to ParseLicenseKind. Trial, expiry and machine checks combine
 * license flags, serial prefixes from a string table and a separately set NoLicenseException.
 */
using System;
using System.Linq;

using DeployLX.Licensing.v5;

using LeakBuster.Common.Utils;

namespace LicenseWrapping
{
	internal class LicenseWrapper : LicenseRecords.ILicenseRecord, SerialHolding.ISerialHolder
	{
		private LicenseState licenseState;
		private readonly SecureLicense license;
		private string msiVersion;
		private DateTime updatedOn;
		private bool isRunningAs64Bits;
		private NoLicenseException noLicenseException;

		public LicenseWrapper(SecureLicense license)
		{
			this.msiVersion = string.Empty;

			this.license = license;
			SetLicenseState(ParseLicenseKind(license?.SerialNumber));
		}

		public LicenseState GetLicenseState() => licenseState;

		private void SetLicenseState(LicenseState value) => licenseState = value;

		public SecureLicense GetSecureLicense() => license;

		public bool IsActivated() => GetSecureLicense() != null && !GetSecureLicense().IsTrial;

		public bool IsTrial
		{
			get { return GetSecureLicense() != null && GetSecureLicense().SerialNumber != null && (GetSecureLicense().SerialNumber.StartsWith(StringLookup.StringTable.Lookup(38818), StringComparison.Ordinal) || GetLicenseState() == LicenseState.Trial); }
		}

		public bool IsExpired() => GetSecureLicense() != null && GetSecureLicense().SerialNumber != null && GetSecureLicense().SerialNumber.StartsWith(StringLookup.StringTable.Lookup(38830), StringComparison.Ordinal);

		public bool IsRegisteredToMachine()
		{
			// False when no NoLicenseException is set; otherwise true if its message contains one
			// looked-up string or any of its error codes equals another.
			var isExpiringOrOut = GetNoLicenseException() != null ? GetNoLicenseException().Message.Contains(StringLookup.StringTable.Lookup(38842)) || GetNoLicenseException().GetErrorCodes().Any(x => x.Equals(StringLookup.StringTable.Lookup(46036))) : false;

			return (GetSecureLicense() != null && GetSecureLicense().IsTrial) && isExpiringOrOut;
		}

		public string Serial
		{
			get
			{
				if (GetSecureLicense() == null)
				{
					// With no license, returns the last value given to the setter, which starts as
					// an empty string.
					return msiVersion;
				}

				return GetSecureLicense().SerialNumber;
			}
			set
			{
				// licenseState follows this value even when a license exists, though the getter
				// keeps returning the license's own serial.
				msiVersion = value;
				SetLicenseState(ParseLicenseKind(msiVersion));
			}
		}

		public TimeSpan GetSerialAge()
		{
			DateTime now = DateTime.Now;
			// Remaining time until the stored expiry date, clamped to zero once that date has
			// passed; an unset date is DateTime.MinValue, so the result is zero.
			return GetExpiryDate() > now ? GetExpiryDate() - now : TimeSpan.Zero;
		}

		public DateTime GetExpiryDate() => updatedOn;

		public void SetExpiryDate(DateTime value) => updatedOn = value;

		public bool HasTrialStarted() => IsActivated()
			&& !IsTrial && GetSerialAge() < TimeSpan.FromDays(3);

		public bool CanStartTrial() => isRunningAs64Bits;

		public void SetTrialStarted(bool value) => isRunningAs64Bits = value;

		public NoLicenseException GetNoLicenseException() => noLicenseException;

		public void SetNoLicenseException(NoLicenseException value) => noLicenseException = value;

		public static LicenseState ParseLicenseKind(string serial)
		{
			// Only the fourth character decides: "ABCP1" gives SLPv3, while shorter strings or any
			// other letter give Uninitialized.
			if (string.IsNullOrEmpty(serial) || serial.Length < 4)
			{
				return LicenseState.Uninitialized;
			}

			switch (serial[3])
			{
				case 'T':
					return LicenseState.Trial;
				case 'S':
					return LicenseState.SLPv2;
				case 'P':
					return LicenseState.SLPv3;
				default:
					return LicenseState.Uninitialized;
			}
		}
	}
}
