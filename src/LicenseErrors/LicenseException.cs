/*
 * Defines an exception type derived from System.Exception; each of its four constructors passes
 * its arguments unchanged to the matching base constructor and adds no state of its own.
 */
namespace LicenseErrors
{
	internal class LicenseException : System.Exception
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LicenseException()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LicenseException(string message)
			: base(message)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LicenseException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Protected serialization constructor: the base reads the message and inner exception back
		/// from info, and derived types can chain to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected LicenseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
