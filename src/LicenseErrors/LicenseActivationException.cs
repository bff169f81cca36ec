namespace LicenseErrors
{
	/// <summary>
	/// The serial is valid but cannot be activated on this machine (already used, or limit reached).
	/// </summary>
	internal class LicenseActivationException : LicenseException
	{
		public LicenseActivationException()
			: base("The serial number could not be activated.")
		{
		}
	}

	/// <summary>
	/// The licence server reports the serial as blocked.
	/// </summary>
	internal class LicenseBlockedException : LicenseException
	{
		public LicenseBlockedException()
			: base("The serial number is blocked.")
		{
		}
	}

	/// <summary>
	/// The licence check itself failed, e.g. no answer from the licence server.
	/// </summary>
	internal class LicenseCheckException : LicenseException
	{
		public LicenseCheckException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
