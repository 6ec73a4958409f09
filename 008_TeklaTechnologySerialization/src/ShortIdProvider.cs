namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Provides an automatic incrementing counter of type <see cref="short"/>.
    /// </summary>
    internal sealed class ShortIdProvider : IIdProvider<short>
    {
        /// <summary>
        /// The next ID to give out.
        /// </summary>
        private short _nextId = 1;

        public short GetNextId()
        {
            // Post-increment, so the first call returns 1 and the field then holds 2.
            return _nextId++;
        }
    }
}
