namespace GarlaDor.Model.Internal.OverlayModel
{
    /// <summary>
    /// Implicit values are Added 0, Removed 1 and Updated 2, so reordering the members changes
    /// their numbers.
    /// </summary>
    public enum OverlayModelCollectionChangesAction
    {
        /// <summary>
        /// One or more OverlayModel resources were added to the collection
        /// </summary>
        Added,

        /// <summary>
        /// One or more OverlayModel resources were removed from the collection
        /// </summary>
        Removed,

        /// <summary>
        /// One or more OverlayModel resources were updated
        /// </summary>
        Updated 
    };
}
