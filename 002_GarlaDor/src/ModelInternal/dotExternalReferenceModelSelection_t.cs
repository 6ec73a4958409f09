/*
 * Pairs a model guid with a sequence of object guids; a default instance leaves both null.
 */
using System.Collections.Generic;

namespace GarlaDor.ModelInternal
{
    public struct dotExternalReferenceModelSelection_t
    {
        public string aTsModelGuid;
        public System.Collections.Generic.IEnumerable<string> SelectedObjectGuids;
    }
}
