namespace Tekla.Technology.Scripting
{
    using System.Threading;

    /// <summary>
    /// Provides a mechanism to generate unique identifiers.
    /// </summary>
    internal sealed class IdGenerator
    {
        /// <summary>
        /// Created eagerly, so every caller in the domain shares one counter.
        /// </summary>
        private static readonly IdGenerator IdGeneratorInstance = new IdGenerator();

        /// <summary>
        /// ID counter.
        /// </summary>
        private int _id;

        /// <summary>
        /// Prevents a default instance of the <see cref="IdGenerator"/> class from being created.
        /// </summary>
        private IdGenerator()
        {
        }

        /// <summary>
        /// Gets the current ID generator.
        /// </summary>
        /// <value>
        /// The <see cref="IdGenerator"/>.
        /// </value>
        public static IdGenerator Instance
        {
            get
            {
                return IdGeneratorInstance;
            }
        }

        /// <summary>
        /// Gets the next free ID.
        /// </summary>
        /// <returns>The next free ID.</returns>
        public int GetNextId()
        {
            // Thread-safe. The first ID is 1, and IDs are unique only within one domain.
            return Interlocked.Increment(ref _id);
        }
    }
}
