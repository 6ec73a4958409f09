/*
 * Import outcome codes; NoResult is 0, the default of an unassigned value.
 */
namespace GarlaDor.CatalogInternal
{
	public enum ImportResult
	{
		NoResult = 0,
		Ok,
		Fail,
		GeometryError,
		GeometryFileMissing,
		NameAlreadyExists,
		MetadataError,
		MetadataFileMissing,
		ShapeAlreadyExists
	}
}
