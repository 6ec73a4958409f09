/*
 * IReturnStrategy that throws NotImplementedException for any requested type.
 */
namespace GarlaDor.RemotingHelper
{
    public class RaiseNotImplementedStrategy : IReturnStrategy
    {
        public T Return<T>()
        {
            throw new System.NotImplementedException();
        }
    }
}
