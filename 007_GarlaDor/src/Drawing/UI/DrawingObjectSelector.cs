using System.Collections;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing.UI
{
    /// <summary>
    /// Reads and sets the drawing objects selected in the active drawing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DrawingObjectSelector
    {
        private readonly Identifier _drawingIdentifier;

        internal DrawingObjectSelector(Identifier drawingIdentifier)
        {
            _drawingIdentifier = drawingIdentifier;
        }

        /// <summary>Returns the selected drawing objects of the drawing.</summary>
        public DrawingObjectEnumerator GetSelected()
        {
            return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_SELECTED,
                DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, _drawingIdentifier);
        }

        /// <summary>Selects the given drawing objects in the drawing editor.</summary>
        /// <param name="drawingObjects">The drawing objects to select.</param>
        /// <param name="extendSelection">Whether the current selection is kept.</param>
        /// <param name="suppressCallbacks">Whether the selection change callbacks are left out.</param>
        /// <returns>True if the host selected the objects.</returns>
        public bool SelectObjects(ArrayList drawingObjects, bool extendSelection, bool suppressCallbacks = false)
        {
            IntList ids = new IntList();
            foreach (DrawingObject drawingObject in drawingObjects)
            {
                ids.Add(drawingObject.Identifier.ID);
            }
            ListExporter.ExportIntList(ids);
            dotDrawingObjectSelector_t selector = new dotDrawingObjectSelector_t();
            selector.DrawingIdentifier.ToStruct(_drawingIdentifier);
            selector.ExtendSelection = extendSelection ? 1 : 0;
            selector.SuppressCallbacks = suppressCallbacks ? 1 : 0;
            selector.ClientId = dotClientId_t.GetClientId();
            return DelegateProxy.Delegate.ExportDrawingObjectSelectorHandler(ref selector) == ReturnValuesEnum.DOT_GR_OPERATION_OK;
        }
    }
}
