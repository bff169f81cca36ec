/*
 * Validates, activates and reports on licenses through the DeployLX SecureLicenseManager, and
 * keeps the results as ILicenseRecord wrappers in a list that callers then query. HasValidLicense
 * must run first: it rebuilds the list, sets the initial flag and fills in expiry dates fetched
 * from the licensing server. TryActivate swaps out the record of the same license kind for a newly
 * validated serial. Blocked-key details come out of a JSON fragment in the exception text. The
 * other public members answer state questions from the stored list and return false until it has
 * been populated.
 */
using DeployLX.Licensing.v5;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using ZalvoTra.Common.Security;
using LeakBuster.Common.Utils;
using ZalvoTra.Licensing;
using LeakBuster.Models;
using SelvoLio;
using LicenseChecks;
using LicenseErrors;
using LicenseRecords;
using LicenseWrapping;
using Newtonsoft.Json;
using StakeAnalysis;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using LicenseException = LicenseErrors.LicenseException;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LicenseValidation
{
    /// <summary>
    /// The ComponentModel LicenseProvider attribute ties this class to SecureLicenseManager, which
    /// each Validate call below uses together with typeof(LicenseChecker).
    /// </summary>
    [LicenseProvider(typeof(SecureLicenseManager))]
    internal sealed class LicenseChecker : ILicenseService
    {
        private const string ServerRsaKey = "RSA_KEY_PLACEHOLDER";
        private const string AesKey = "AES-KEY-PLACEHOLDER-000000000000";
        private const string AesIV = "IV-PLACEHOLDER00";
        private const string DecryptSeparator = "SEPARATOR_PLACEHOLDER";
        private const string UpgradableSerialPrefix = "SERIAL_PREFIX_PLACEHOLDER";

        /// <summary>
        /// Holds the wrapped license records; HasValidLicense replaces its contents, and
        /// TryActivate removes and adds entries.
        /// </summary>
        private readonly List<ILicenseRecord> licenses;
        /// <summary>
        /// Set once HasValidLicense has run; until then GetLicenseRecords throws and IsActivated,
        /// IsTrial and IsExpired return false.
        /// </summary>
        private bool initial;

        public LicenseChecker()
        {
            licenses = new List<ILicenseRecord>();
        }

        /// <summary>
        /// Rebuilds the list from scratch with exactly one wrapper, even when validation fails, so
        /// later queries always see the outcome of the last check.
        /// </summary>
        public bool HasValidLicense()
        {
            licenses.Clear();
            SecureLicense license = null;
            NoLicenseException noLicenseException = null;
            Boolean isBlocked = false;
            String blockedSerial = String.Empty;
            try
            {
                LicenseValidationRequestInfo info = new LicenseValidationRequestInfo()
                {
                    DontShowForms = true,
                    DisableTrials = true
                };

                license = SecureLicenseManager.Validate(this, typeof(LicenseChecker), info);

                // Only non-trial licenses are logged, and only the first four characters of the
                // serial.
                if (!license.IsTrial)
                {
                    LogProvider.Log.Info($"License Success [{ license.SerialNumber.Substring(0, 4) }]");
                }
            }
            catch (NoLicenseException noLicenseEx)
            {
                LogProvider.Log.Error(this, "Error validating: ", noLicenseEx);
                noLicenseException = noLicenseEx;
                Dictionary<String, String> dictErrorResult = GetJsonError(noLicenseEx);
                if (dictErrorResult != null)
                {
                    // An error value of "42" is treated as a blocked serial; the serial named
                    // under "key" is kept so it can be shown on the placeholder record.
                    if (dictErrorResult.ContainsKey("value") && dictErrorResult["value"].Equals("42"))
                    {
                        isBlocked = true;
                        blockedSerial = dictErrorResult["key"];
                    }
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Validate(void)", ex);
            }
            // The wrapper is built even when license is still null because Validate threw, and the
            // NoLicenseException is stored on it.
            LicenseWrapper licenseToAdd = new LicenseWrapper(license);
            licenseToAdd.SetNoLicenseException(noLicenseException);
            // A blocked key with no license is recorded as trial-started and carries the blocked
            // serial.
            if (isBlocked && license == null)
            {
                licenseToAdd.SetTrialStarted(true);
                licenseToAdd.Serial = blockedSerial;
            }
            licenses.Add(licenseToAdd);
            initial = true;
            SetExpiryDate(licenses);
            return licenses.Any(l => l.IsActivated());
        }

        public bool TryActivate(string serialnumber, string token)
        {
            if (String.IsNullOrWhiteSpace(serialnumber))
            {
                throw new LBInternalException(new NonLocalizableString("Serial number not present"));
            }
            // Only serials whose kind can be parsed are accepted. The existing record of that kind
            // is removed and its cache is reset, so the Validate call below cannot reuse a cached
            // result.
            var licenseKind = LicenseWrapper.ParseLicenseKind(serialnumber);
            if (licenseKind == LicenseState.Unknown)
            {
                throw new LBInternalException(new NonLocalizableString("Serial number not present"));
            }
            ILicenseRecord licenseToBeRemoved = licenses.FirstOrDefault(x => x.GetLicenseState() == licenseKind);
            // addedLic starts as the old license, so if Validate throws before it is reassigned,
            // the finally block puts that same license back into the list.
            SecureLicense addedLic = licenseToBeRemoved?.GetSecureLicense();

            if (addedLic != null)
                SecureLicenseManager.ResetCacheForLicense(addedLic);

            if (licenseToBeRemoved != null)
                licenses.Remove(licenseToBeRemoved);

            LicenseValidationRequestInfo info = new LicenseValidationRequestInfo();
            info.DontShowForms = true;
            info.SerialNumbers = new string[] { serialnumber };
            info.SaveExternalSerials = true;
            info.DisableTrials = true;
            // The cache is disabled and a new serial is requested so the server is consulted for
            // this exact serial and token.
            info.DisableCache = true;
            info.ShouldGetNewSerialNumber = true;
            info.AdditionalServerProperties.Add("tokenindex", token);
            bool isblocked = false;
            try
            {
                SecureLicense tLicense = SecureLicenseManager.Validate(this, typeof(LicenseChecker), info);
                addedLic = tLicense;

                // A null or trial result means the serial was not accepted as a full license.
                if ((tLicense == null) || tLicense.IsTrial)
                {
                    throw new LicenseException("Serial number not found");
                }

                // An activation-type license that is not yet activated is reported through the
                // same exception as a used-up key.
                if (tLicense.IsActivation && !tLicense.IsActivated)
                {
                    throw new LicenseActivationException();
                }

                LogProvider.Log.Info($"License Success [{ tLicense.SerialNumber.Substring(0, 4) }");

                // On success the list is emptied, so after the finally block it holds only the
                // newly validated license.
                licenses.Clear();
                return true;
            }
            catch (NoLicenseException ex)
            {
                Dictionary<String, String> dictErrorResult = GetJsonError(ex);
                if (dictErrorResult != null)
                {
                    if (dictErrorResult.ContainsKey("value") && dictErrorResult["value"].Equals("42"))
                    {
                        isblocked = true;
                        LogProvider.Log.Error(this, "ValidateSerial Exception. Key Blocked....", ex);
                        throw new LicenseBlockedException();
                    }
                }
                // The NL_LIMIT and NL_TRIAL codes both surface as a LicenseActivationException;
                // any other NoLicenseException becomes "Serial number not found".
                if (ex.GetErrorCodes().Any(x => x.Equals("NL_LIMIT") || x.Equals("NL_TRIAL")))
                {
                    LogProvider.Log.Error(this, "ValidateSerial Exception. Already Used...", ex);
                    throw new LicenseActivationException();
                }
                LogProvider.Log.Error(this, "ValidateSerial Exception. Invalid Key...", ex);
                throw new LicenseException("Serial number not found", ex);
            }
            catch (LicenseActivationException)
            {
                LogProvider.Log.Error(this, "ValidateSerial Exception. Already Used...");
                throw;
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "ValidateSerial Exception. Failed to get response from server....", ex);
                throw new LicenseCheckException("Failed to get response from server....", ex);
            }
            finally
            {
                // This runs on success and on every failure path. On failure it re-adds the old
                // license of the same kind, or a null wrapper if there was none, and it refreshes
                // only this record's expiry date.
                var secure = new LicenseWrapper(addedLic);
                licenses.Add(secure);
                if (isblocked && addedLic == null)
                {
                    secure.SetTrialStarted(true);
                    secure.Serial = serialnumber;
                }
                SetExpiryDate(new[] { secure });
            }
        }

        /// <summary>
        /// Returns null when there is no exception, no JSON marker, or the fragment cannot be
        /// parsed. Parse failures are logged rather than rethrown.
        /// </summary>
        private Dictionary<String, String> GetJsonError(Exception ex)
        {
            Dictionary<String, String> dictErrorResult = null;
            if (ex == null) return dictErrorResult;
            
            String exText = ex.ToString();
            try
            {
                if (exText.Contains("LICENSESERVER_ERROR_INFORMATION_JSON::"))
                {
                    exText = exText.Substring(exText.IndexOf("LICENSESERVER_ERROR_INFORMATION_JSON::"));
                    // Takes the text from the marker up to the first "}]" and then strips the
                    // marker. If "}]" is missing, IndexOf returns -1, Substring throws, and the
                    // catch below returns null.
                    exText = exText.Substring(0, exText.IndexOf("}]")).Replace("LICENSESERVER_ERROR_INFORMATION_JSON::", "");
                    dictErrorResult = JsonConvert.DeserializeObject<Dictionary<String, String>>(exText);
                    return dictErrorResult;
                }
            }
            catch(Exception jsonError)
            {
                LogProvider.Log.Error(this, "GetJsonError::Exception::", jsonError);
            }
            return dictErrorResult;
        }

        public string EncryptKey(string str)
        {
            // Produces a six-digit number that is appended to the input before RSA encryption.
            String tokenIndex = NextSecureNumber(100000, 999999).ToString();
            return SecurityUtils.EncryptStringRSA(str + tokenIndex, ServerRsaKey);
        }

        private static int NextSecureNumber(int minValue, int maxValue)
        {
            byte[] buffer = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(buffer);
            }
            // The remainder keeps the result in [minValue, maxValue). For (100000, 999999) the
            // modulus is 899999, so the values run from 100000 to 999998.
            return minValue + (int)(BitConverter.ToUInt32(buffer, 0) % (uint)(maxValue - minValue));
        }

        public string DecryptKey(string encryptedText)
        {
            // Throws FormatException if the input is not valid Base64.
            byte[] cipherText = Convert.FromBase64String(encryptedText);
            string plaintext = string.Empty;

            using (AesManaged aesAlg = new AesManaged())
            {
                // The key and IV are the UTF-8 bytes of the constants. AES accepts only a 16-, 24-
                // or 32-byte key and a 16-byte IV, and the setters throw otherwise.
                aesAlg.Key = Encoding.UTF8.GetBytes(AesKey);
                aesAlg.IV = Encoding.UTF8.GetBytes(AesIV);

                ICryptoTransform decryptor = aesAlg.CreateDecryptor();

                using (var msDecrypt = new MemoryStream(cipherText))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt, Encoding.UTF8))
                        {
                            // The separator constant is removed from the decrypted text wherever
                            // it appears.
                            plaintext =
                            srDecrypt.ReadToEnd().Replace(DecryptSeparator, string.Empty);
                        }
                    }
                }
            }

            return plaintext;
        }

        private void SetExpiryDate(IEnumerable<ILicenseRecord> licenses)
        {
            // Only records with a serial that are not trials are sent; each serial is
            // RSA-encrypted before the server call.
            ILicenseRecord[] validLicenses = licenses.Where(x => !String.IsNullOrWhiteSpace(x.Serial) && !(x.IsTrial)).ToArray();
            String[] serialNumbers = validLicenses.Select(x => SecurityUtils.EncryptStringRSA(x.Serial, ServerRsaKey)).ToArray();
            if (serialNumbers.Length >= 1)
            {
                DateTime[] dateTimes = GetExpiryDates(serialNumbers);
                // Dates are matched to licenses by index, so if the counts differ no date is set
                // at all.
                if (serialNumbers.Length != dateTimes.Length)
                {
                    LogProvider.Log.Error(this, "Serial Numbers and expirty date mismatch");
                    return;
                }

                for (int i = 0; i < serialNumbers.Length; i++)
                {
                    // validLicenses and dateTimes share an index, so record i gets the date
                    // returned for serial i.
                    validLicenses[i].SetExpiryDate(dateTimes[i]);
                }
            }
        }

        private DateTime[] GetExpiryDates(string[] serialNumbers)
        {
            try
            {
                using (var sr = new DeployLXLicensingServer())
                {
                    sr.Timeout = 5000; // ms - if it takes more than 5 seconds then we don't get a date
                    return sr.GetExpiryDate(serialNumbers);
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Fetching Expiry", ex);
                // On any failure, each serial gets DateTime.MaxValue so the count still matches
                // and SetExpiryDate applies those dates.
                return serialNumbers.Select(x =>
                {
                    return DateTime.MaxValue;
                }).ToArray();
            }
        }
        public IEnumerable<ILicenseRecord> GetLicenseRecords()
        {
            // Guards against reading the list before HasValidLicense has populated it.
            if (!initial)
                throw new LBInternalException(new NonLocalizableString("Licenses not populated"));
            return licenses;
        }

        public bool IsActivated()
        {
            if (initial)
                return licenses.Any(x => x.IsActivated());
            return false;
        }

        public bool IsTrial
        {
            get
            {
                // Only activated records count, and every one of them must be a trial; with no
                // activated record the answer is false.
                ILicenseRecord[] workingLicense = licenses.Where(x => { return x.IsActivated(); }).ToArray();
                if (initial && workingLicense.Length > 0)
                {
                    return workingLicense.All(x => x.IsTrial);
                }

                return false;
            }
        }

        public bool IsExpired()
        {
            // Returns true only when every activated record is expired; before initialisation or
            // with no activated record it returns false.
            ILicenseRecord[] workingLicense = licenses.Where(x => { return x.IsActivated(); }).ToArray();
            if (initial && workingLicense.Length > 0)
            {
                return workingLicense.All(x => x.IsExpired());
            }
            return false;
        }

        public bool IsRegisteredToMachine()
        {
            if (!IsActivated())
                return licenses.Any(x => x.IsRegisteredToMachine());
            return false;
        }

        public bool HasTrialStarted()
        {
            if (IsActivated())
                return licenses.Any(x => x.HasTrialStarted());
            return false;
        }

        public bool CanStartTrial()
        {
            return licenses.Any(x => x.CanStartTrial());
        }

        public bool IsUpgradable
        {
            get
            {
                // Returns false as soon as any activated record that cannot start a trial has a
                // serial beginning with the configured prefix.
                return !licenses.Any(x => x.IsActivated() && !x.CanStartTrial() && x.Serial.StartsWith(UpgradableSerialPrefix));
            }
        }

        public bool IsHandEligible(SelvoLio.ILeakBusterHand dataItem)
        {
            if (dataItem == null) return false;
            // Before expiry every non-null hand qualifies; after expiry only hands that
            // StakeLevelAnalyzer classifies as NL25AndLower do.
            return !IsExpired() || StakeLevelAnalyzer.ClassifyLevel(dataItem) == MostPlayedStakeLevel.NL25AndLower;
        }

        private static readonly string[] _disallowedUsernames = { "admin", "pokerscout", "admins", "administrator", "lbadmin" };

        public bool IsFeatureEnabled(string username)
        {
            // The match is by case-insensitive prefix, so a name such as "AdminUser" matches the
            // "admin" entry.
            if (String.IsNullOrEmpty(username)) return false;

            // admin etc: startswith -- ignore casing 
            return _disallowedUsernames.Any(x => { return username.StartsWith(x, StringComparison.OrdinalIgnoreCase); });
        }
    }
}
