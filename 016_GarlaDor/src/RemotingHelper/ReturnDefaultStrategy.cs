/*
 * IReturnStrategy returning default(T): null for references, zero-initialized values otherwise.
 */
namespace GarlaDor.RemotingHelper
{
    public class ReturnDefaultStrategy : IReturnStrategy
    {
        public T Return<T>()
        {
            return default(T);
        }
    }
}
