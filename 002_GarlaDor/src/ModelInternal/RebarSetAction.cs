/*
 * Lists paired begin and end markers for creating, modifying and selecting rebar sets.
 */
namespace GarlaDor.ModelInternal
{
    public enum RebarSetAction
    {
        BeginCreate,
        EndCreate,
        BeginModify,
        EndModify,
        BeginSelect,
        EndSelect
    }

}
