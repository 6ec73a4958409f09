/*
 * Concrete fake where every ICDelegate member answers with RaiseNotImplementedStrategy's Return.
 */
using System.Diagnostics.CodeAnalysis;
using GarlaDor.RemotingHelper;

namespace GarlaDor.DialogInternal
{
    [ExcludeFromCodeCoverage]
    public class DelegateFake : GenericDelegateFake<RaiseNotImplementedStrategy>
    {
    }
}
