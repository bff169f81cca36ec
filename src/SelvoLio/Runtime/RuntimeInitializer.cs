/*
 * Holds empty static and instance constructors and an empty Initialize method, each marked
 * NoInlining so the JIT keeps them as separate calls.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.Runtime
{
	internal class RuntimeInitializer
	{
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeInitializer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeInitializer()
		{
		}
	}
}
