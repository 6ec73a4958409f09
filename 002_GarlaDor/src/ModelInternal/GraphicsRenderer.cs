/*
 * Forwards drawing and removal of graphic object containers to one GraphicsDrawer that each
 * renderer creates for itself and keeps for its lifetime; every method only delegates, so results
 * and failures come from the drawer.
 */
using System;
using System.Collections.Generic;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Object that is responsible of handling the graphic object containers
    /// </summary>
    public sealed class GraphicsRenderer
    {
        /// <summary>
        /// Created by the field initializer, so it exists before any public method can run.
        /// </summary>
        private GarlaDor.Model.UI.GraphicsDrawer Drawer = new Model.UI.GraphicsDrawer();

        public GraphicsRenderer() { }

        public bool Draw(GraphicObjectContainer graphicObject)
        {
            return Drawer.Draw(graphicObject);
        }

        public void RemoveGraphicObjectContainer(GraphicObjectContainer graphicObject)
        {
            Drawer.RemoveGraphicObjectContainer(graphicObject);
        }

        public void RemoveGraphicObjectContainers(List<GraphicObjectContainer> graphicObjects)
        {
            Drawer.RemoveGraphicObjectContainers(graphicObjects);
        }

        public void RemoveAllGraphicObjectContainers(String schema)
        {
            Drawer.RemoveAllGraphicObjectContainers(schema);
        }
    }
}
