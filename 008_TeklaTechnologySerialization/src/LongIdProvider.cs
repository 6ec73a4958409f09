namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Provides an automatic incrementing counter of type <see cref="long"/>.
    /// </summary>
    internal sealed class LongIdProvider : IIdProvider<long>
    {
        /// <summary>
        /// The next ID to give out.
        /// </summary>
        private long _nextId = 1;

        public long GetNextId()
        {
            // Post-increment, so the first id given out is 1, then 2.
            return _nextId++;
        }
    }
}
