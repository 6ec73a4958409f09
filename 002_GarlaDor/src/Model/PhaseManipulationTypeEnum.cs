namespace GarlaDor.Model
{
    /// <summary>
    /// The enumeration indicating that operation should be performed on the object.
    /// </summary>
    internal enum PhaseManipulationTypeEnum
    {
        /// <summary>
        /// Get Phase for the input object
        /// </summary>
        DOT_GET_OBJECT_PHASE = 0,

        /// <summary>
        /// Set Phase for the input object
        /// </summary>
        DOT_SET_OBJECT_PHASE,

        /// <summary>
        /// Get Phase
        /// </summary>
        DOT_GET_PHASE,

        /// <summary>
        /// Create new Phase
        /// </summary>
        DOT_CREATE_NEW_PHASE,

        /// <summary>
        /// Delete Phase
        /// </summary>
        DOT_DELETE_PHASE,
    };
}
