/*
 * An exception type whose constructors are all internal, so code outside this assembly can catch
 * it but cannot create it; it adds nothing beyond the message and inner exception of Exception.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// No Description
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C4F64258-0540-4554-B328-1E6A42837578")]
	[Serializable]
	public sealed class CatalogItemEnumeratorInitializationException : Exception
	{
		internal CatalogItemEnumeratorInitializationException() { }

		internal CatalogItemEnumeratorInitializationException(string message) : base(message) { }

		internal CatalogItemEnumeratorInitializationException(string message, Exception innerException) : base(message, innerException) { }
	}
}
