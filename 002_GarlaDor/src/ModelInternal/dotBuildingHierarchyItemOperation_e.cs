/*
 * Operation codes carried in dotBuildingHierarchyOperation_t.Operation; each value is explicit, so
 * the integers stay fixed when marshaled.
 */
namespace GarlaDor.ModelInternal
{
	public enum dotBuildingHierarchyItemOperation_e
	{
		DOT_GET_CHILDREN_OBJECTS = 0,
		DOT_SELECT_ASSIGNED_OBJECTS = 1,
		DOT_HIDE_ASSIGNED_OBJECTS = 2,
		DOT_SHOW_ASSIGNED_OBJECTS = 3,
		DOT_SHOW_ONLY_ASSIGNED_OBJECTS = 4,
		DOT_GET_SPACES = 5
	}
}
