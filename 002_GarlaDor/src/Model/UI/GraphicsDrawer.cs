using System;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// Draws temporary graphics in the model views: containers of points, lines, polylines,
    /// faces and texts, kept by the host under their Guid and schema.
    /// </summary>
    public sealed class GraphicsDrawer
    {
        /// <summary>Draws the container, replacing an earlier drawing with the same Guid.</summary>
        public bool Draw(GraphicObjectContainer graphicObject)
        {
            dotGraphicObjectContainer_t id = ToStruct(graphicObject);
            List<Point> points = graphicObject.Points;
            List<GraphicLine> lines = graphicObject.Lines;
            List<GraphicPolyLine> polyLines = graphicObject.PolyLines;
            List<GraphicFace> surfaces = graphicObject.Surfaces;
            List<GraphicText> texts = graphicObject.Texts;
            return DelegateProxy.Delegate.ExportRenderGraphicContainer(ref id, ref points, ref lines, ref polyLines, ref surfaces, ref texts) > 0;
        }

        /// <summary>Removes the drawing of the container.</summary>
        public void RemoveGraphicObjectContainer(GraphicObjectContainer graphicObject)
        {
            dotGraphicObjectContainer_t id = ToStruct(graphicObject);
            DelegateProxy.Delegate.ExportDeleteGraphicObjectContainer(ref id);
        }

        /// <summary>Removes the drawings of the containers.</summary>
        public void RemoveGraphicObjectContainers(List<GraphicObjectContainer> graphicObjects)
        {
            foreach (GraphicObjectContainer graphicObject in graphicObjects)
            {
                RemoveGraphicObjectContainer(graphicObject);
            }
        }

        /// <summary>Removes every drawing of the schema.</summary>
        public void RemoveAllGraphicObjectContainers(string schema)
        {
            dotGraphicObjectContainer_t id = new dotGraphicObjectContainer_t();
            id.aSchema = schema;
            DelegateProxy.Delegate.ExportDeleteAllGraphicObjectContainers(ref id);
        }

        private static dotGraphicObjectContainer_t ToStruct(GraphicObjectContainer graphicObject)
        {
            dotGraphicObjectContainer_t id = new dotGraphicObjectContainer_t();
            id.Guid = graphicObject.Id;
            id.aSchema = graphicObject.Schema;
            return id;
        }
    }
}
