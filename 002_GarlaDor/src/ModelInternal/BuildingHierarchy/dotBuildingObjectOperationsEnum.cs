/*
 * Four operations on building objects, numbered 0 to 3 in declared order.
 */
namespace GarlaDor.ModelInternal.BuildingHierarchy
{
  internal enum dotBuildingObjectOperationsEnum
  {
    DOT_BUILDING_CREATE_OBJECT = 0, 
    DOT_BUILDING_MODIFY_OBJECT, 
    DOT_BUILDING_SELECT_OBJECT, 
    DOT_BUILDING_DELETE_OBJECT,
  }
}
