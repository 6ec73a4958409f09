/*
 * Classifies an import entry; NativeArchive implicitly takes value 2.
 */
namespace GarlaDor.CatalogInternal
{
	internal enum ImportEntryType
	{
		Metadata = 0,
		Geometry = 1,
		NativeArchive
	}
}
