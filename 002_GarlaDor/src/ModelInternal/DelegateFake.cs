/*
 * Binds GenericDelegateFake to RaiseNotImplementedStrategy as a named class and adds no members.
 */
using GarlaDor.RemotingHelper;

namespace GarlaDor.ModelInternal
{
   [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
   public class DelegateFake : GenericDelegateFake<RaiseNotImplementedStrategy>
   {
   }
}
