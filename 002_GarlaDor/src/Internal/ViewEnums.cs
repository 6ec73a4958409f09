namespace GarlaDor.Internal
{
    /// <summary>
    /// Shows how the view is projected to the screen (Deprecated).
    /// <p>Use the <see cref="GarlaDor.Model.View.ProjectionType"/> property instead.</p>
    /// </summary>
    public enum ViewProjectionType
    {
        /// <summary>
        /// The view is projected using perspective projection.
        /// </summary>
        PERSPECTIVE_PROJECTION = 1,
        /// <summary>
        /// The view is projected using orthogonal projection.
        /// </summary>
        ORTHOGONAL_PROJECTION = 0
    };

    /// <summary>
    /// Shows how parts, bolts and reinforcing bars are rendered in a view (Deprecated).
    /// <p>Use the <see cref="GarlaDor.Model.View.RenderingType"/> property instead.</p>
    /// </summary>
    public enum ViewRenderingType
    {
        /// <summary>
        /// Objects are rendered in wireframe.
        /// </summary>
        WIREFRAME_VIEW = 0,
        /// <summary>
        /// Objects are rendered in a shaded mode.
        /// </summary>
        RENDERED_VIEW
    };
   
    /// <summary>
    /// Model view modify operations (Deprecated).
    /// </summary>
    public enum ViewModifyType
    {
        /// <summary>
        /// Members take implicit values in declaration order starting at 0, so this one is 0 and
        /// DOT_ZOOM_VIEW is 5. Inserting or reordering members shifts every later value.
        /// </summary>
        DOT_MODIFY_VIEW_PROPERTIES,
        /// <summary>
        /// Explicit values are not given here, so any stored or exchanged integer depends on this
        /// exact order.
        /// </summary>
        DOT_DELETE_VIEW, 
        DOT_OPEN_VIEW,
        DOT_CLOSE_VIEW,
        DOT_REDRAW_VIEW,
        DOT_ZOOM_VIEW
    };
}
