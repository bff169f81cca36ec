/*
 * Defines an exception type derived from System.Exception whose four constructors only forward
 * their arguments to the matching base constructors. It therefore differs from Exception only by
 * its type, which lets callers catch it separately.
 */
namespace ValidationErrors
{
    internal class ValidationException : System.Exception
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ValidationException()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// innerException becomes InnerException, so the original failure stays available to
        /// callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ValidationException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Used when deserializing; the base reads the stored fields from info.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected ValidationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
