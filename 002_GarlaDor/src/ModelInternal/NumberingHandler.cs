/*
 * Defines numbering status and query-mode enums; each defaults to its first member, INSERTED or
 * SINGLE_ID, when unset.
 */
namespace GarlaDor.ModelInternal
{
    public enum SummaryStatusEnum
    {
        INSERTED,
        UPDATED,
        DELETED,
        MODIFIED_UPDATED,
        MODIFIED_DELETED,
        INSERTED_INSERTED,
        LOCAL,
        DELETED_MODIFIED,
    }
    public enum NumberingQueryModeEnum
    {
        SINGLE_ID,
        ALL_PARTS_REBARS_ASSEMBLIES
    }
}
