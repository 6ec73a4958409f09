namespace GarlaDor.CatalogInternal
{
	/// <summary>
	/// Values are powers of two so locations can be combined as bit flags, for example Model plus
	/// Firm gives 9.
	/// </summary>
	public enum ShapeLocation
	{
		Error = 0,
		Model = 1,
		System = 2,
		Project = 4,
		Firm = 8,
		// store default brep path, note that brep path preference variable will still override this 
		DefaultBrepPath = 16  
	}
}
