/*
 * Gives the command codes of the associativity operations as numbers.
 */
namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// The associativity operations the host runs for dotGrAssociativityHandler_t records.
    /// </summary>
    public enum AssociativityCommandEnum
    {
        /// <summary>
        /// Numbering starts at 1 and each later member is one more, so GetViewPossibleObjects is 2
        /// and ExportDimensionAttributes is 12.
        /// </summary>
        GetViewRules = 1,
        GetViewPossibleObjects,
        SetViewPreferredRuleObject,
        IsExperimentalAllowed,
        GetDimensionAllPointAssociations,
        GetDimensionStartPointAssociations,
        GetDimensionEndPointAssociations,
        GetDimensionZeroPointAssociations,
        GetDimensionRebarOrBoltAssociations,
        GetDimensionStartPointLocation,
        GetDimensionEndPointLocation,
        ExportDimensionAttributes,
    }
}
