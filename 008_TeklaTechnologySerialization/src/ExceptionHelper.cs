using System;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Provides helper methods for raising exceptions and aiding debugging.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// Creates an instance of <see cref="T:System.TypeInitializationException" />.
        /// </summary>
        /// <param Name="sourceType">The type triggering the exception.</param>
        /// <param Name="e">The exception to include as inner exception of the type initializer.</param>
        /// <returns>The newly created exception.</returns>
        internal static TypeInitializationException CreateTypeInitializationException(Type sourceType, Exception e)
        {
            // The full name from TypeStringifier becomes the exception's type name. The original
            // exception is kept as the inner exception.
            return new TypeInitializationException(TypeStringifier.GetFullName(sourceType), e);
        }
    }
}
