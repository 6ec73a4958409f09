namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Provides an automatic incrementing counter of type <see cref="int"/>.
    /// </summary>
    internal sealed class IntIdProvider : IIdProvider<int>
    {
        /// <summary>
        /// The next ID to give out.
        /// </summary>
        private int _nextId = 1;

        public int GetNextId()
        {
            // Post-increment, so ids start at 1 and rise by one per call.
            return _nextId++;
        }
    }
}
