/*
 * Shape insertion outcome codes; NoResult is 0, the default value, and Ok is 1.
 */
namespace GarlaDor.CatalogInternal
{
	internal enum ShapeInsertResult
	{
		NoResult = 0,
		Ok,
		SystemFail,
		GeometryMissing,
		HashMissing,
		UpAxisMissing,
		NameError,
		BrepExists,
		StoringFailed,
		SolidCleanFailed
	}
}
