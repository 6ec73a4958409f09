/*
 * Item type codes 0 to 5, used as ParentType in the building hierarchy operation structs.
 */
namespace GarlaDor.ModelInternal
{
	public enum dotBuildingHierarchyItemType_e
	{
		DOT_BUILDINGHIERARCHY_ITEM = 0,
		DOT_BUILDINGHIERARCHY_PROJECT = 1,
		DOT_BUILDINGHIERARCHY_SITE = 2,
		DOT_BUILDINGHIERARCHY_BUILDING = 3,
		DOT_BUILDINGHIERARCHY_CHILDBUILDING = 4,
		DOT_BUILDINGHIERARCHY_STOREY = 5
	}
}
