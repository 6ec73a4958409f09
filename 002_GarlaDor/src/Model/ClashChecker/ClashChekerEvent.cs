using System.Runtime.InteropServices;

namespace GarlaDor.Model.ClashChecker
{
    /// <summary>
    /// Class containing clash checker event handling
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("512F993F-983B-43D5-827F-043E888A2C19")]
    [System.Serializable]
    public static class ClashChekerEvent
    {
        #region Delegates

        /// <summary>
        /// Delegate for handling when clash check is done
        /// </summary>
        /// <param name="nClashes">Number of clashes found</param>
        public delegate void ClashCheckDoneDelegate(int nClashes);

        /// <summary>
        /// Delegate for handling when clash was found
        /// </summary>
        /// <param name="ClashData">Found clash's data</param>
        public delegate void ClashDetectedDelegate(ClashCheckData ClashData);

        #endregion Delegates

        #region Methods

        /// <summary>
        /// Gets the clash check event handler
        /// </summary>
        /// <returns>Created event handler</returns>
        public static ClashCheckHandler GetClashCheckHandler()
        {
            // Each call creates a separate ClashCheckHandler. Nothing here keeps or shares it, so
            // handlers from two calls are distinct objects.
            return new ClashCheckHandler();
        }

        #endregion Methods
    }
}
