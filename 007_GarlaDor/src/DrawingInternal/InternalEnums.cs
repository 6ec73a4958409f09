/*
 * Declares small enums for layout options, model member kinds, mark-learning commands, property
 * types, operation result codes, true-or-false results, sides and layout option types, each with
 * explicit values.
 */
namespace GarlaDor.DrawingInternal
{
    public enum LayoutOptionEnum
    {
        LAY_OPT_UNKNOWN = 0,
        LAY_OPT_DRAWING_TYPES = 1
    }

    /// <summary>
    /// Internal, so only this assembly uses these kinds by name.
    /// </summary>
    internal enum MemberType
    {
        DOTMODEL_OBJECT_TYPE_UNKNOWN = 0,
        DOTMODEL_OBJECT_TYPE_MAIN_PART = 1,
        DOTMODEL_OBJECT_TYPE_NEIGHBOR_PART = 2,
        DOTMODEL_OBJECT_TYPE_SUBASSEMBLY_PART = 3,
        DOTMODEL_OBJECT_TYPE_NEIGHBOR_REBAR = 4,
        DOTMODEL_OBJECT_TYPE_SUB_ASSEMBLY_MAINPART = 5
    }

    /// <summary>
    /// Values start at 3, so the ints 0 to 2 cast to this type have no name.
    /// </summary>
    public enum MarkLearningCommandEnum
    {
        GetViewAttributes = 3,
        CountModelObjectTypes = 4,
        ListDrawingModelObjectsInView = 5,
        GetMarkContent = 6
    }

    public enum PropertyType
    {
        TYPE_INT = 0,
        TYPE_DOUBLE = 1,
        TYPE_STRING = 2
    }

    /// <summary>
    /// Codes jump from 8 to 200, then 500 and 2000, and casting any other int to this type still
    /// succeeds, giving an unnamed value.
    /// </summary>
    public enum ReturnValuesEnum
    {
        DOT_GR_OPERATION_OK = 0,
        DOT_GR_OPERATION_FAILED = 1,
        DOT_GR_ERROR_ILLEGAL_QUERYTYPE = 2,
        DOT_GR_ERROR_NUMBERING_NOT_UPTODATE = 3,
        DOT_GR_ERROR_DRAWING_EDITOR_MUST_BE_CLOSED = 4,
        DOT_GR_ERROR_DRAWING_IS_ACTIVE = 5,
        DOT_GR_ERROR_ILLEGAL_VIEW_TYPE = 6,
        DOT_GR_ERROR_INVALID_PICKER_INPUT = 7,
        DOT_GR_DRAWING_NOT_UPTODATE = 8,
        DOT_GR_DRAWING_CANNOT_MODIFY = 200,
        DOT_GR_DRAWING_CANNOT_DELETE_ACTIVE = 201,
        DOT_GR_DRAWING_CANNOT_INSERT = 202,
        DOT_GR_OPERATION_NOT_SUPPORTED = 500,
        DOT_GR_ERROR_INVALID_ATTRIBUTES_GIVEN = 2000,
        // Other names the callers use for the same codes.
        OK = DOT_GR_OPERATION_OK,
        /// <summary>
        /// Several names share 0 and 1, so ToString may print any of the shared names; compare by
        /// value.
        /// </summary>
        DOT_OK = DOT_GR_OPERATION_OK,
        DOT_GR_SUCCESS = DOT_GR_OPERATION_OK,
        DOT_GR_OPERATION_UNSUCCEEDED = DOT_GR_OPERATION_FAILED,
        DOT_GR_ERROR_DRAWING_NOT_UPTODATE = DOT_GR_DRAWING_NOT_UPTODATE
    }

    /// <summary>
    /// The two results of the handlers that answer true or false.
    /// </summary>
    internal enum TypeOfReturnValues
    {
        RETURN_FALSE = 0,
        RETURN_TRUE = 1
    }

    /// <summary>
    /// START is 0 and END is 1, so default(Side) is START.
    /// </summary>
    internal enum Side
    {
        START = 0,
        END = 1
    }

    /// <summary>
    /// Numbers differ from PropertyType, where STRING is also 2 but DOUBLE is 1, so the two types
    /// can't be cast into each other.
    /// </summary>
    public enum LayoutOptionTypeEnum
    {
        UNKNOWN = 0,
        INT = 1,        
        STRING = 2,
        DOUBLE = 3
    }
}
