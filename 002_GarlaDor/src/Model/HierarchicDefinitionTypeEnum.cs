/*
 * Lists hierarchic definition kinds; with no explicit values they number 0 to 4 in declaration
 * order, so reordering or inserting members changes their numeric values.
 */
namespace GarlaDor.Model
{
    /// <summary>
    /// Hierarchic definition type
    /// </summary>
    public enum HierarchicDefinitionTypeEnum
    {
        DOT_HIERARCHIC_CUSTOM_TYPE,
        DOT_HIERARCHIC_LOGICAL_BUILDING_AREA,
        DOT_HIERARCHIC_OBJECT_TYPE,
        DOT_HIERARCHIC_TASK_WORK_TYPE,
        DOT_HIERARCHIC_TASK_SCENARIO,
    }
}
