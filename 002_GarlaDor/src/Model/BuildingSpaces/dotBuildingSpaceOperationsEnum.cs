/*
 * Names eight building space operations as internal enum constants with implicit values zero to
 * seven.
 */
namespace GarlaDor.Model.BuildingSpaces
{
    internal enum dotBuildingSpaceOperationsEnum 
    {
        /// <summary>
        /// Inserting or reordering members shifts the numeric value of every later member.
        /// </summary>
        DOT_SPACE_CREATE_OBJECT,
        DOT_SPACE_MODIFY_OBJECT,
        DOT_SPACE_SELECT_OBJECT,
        DOT_SPACE_DELETE_OBJECT,
        DOT_SPACE_SELECT_ASSIGNED_OBJECTS,
        DOT_SPACE_HIDE_ASSIGNED_OBJECTS,
        DOT_SPACE_SHOW_ASSIGNED_OBJECTS,
        DOT_SPACE_SHOW_ONLY_ASSIGNED_OBJECTS
    }
}
