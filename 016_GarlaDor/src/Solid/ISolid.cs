using GarlaDor.Geometry3d;

namespace GarlaDor.Solid
{
    /// <summary>
    /// A solid as the API hands it out: its bounding points and its faces and edges.
    /// </summary>
    public interface ISolid
    {
        Point MinimumPoint { get; }

        Point MaximumPoint { get; }

        FaceEnumerator GetFaceEnumerator();

        EdgeEnumerator GetEdgeEnumerator();
    }
}
