/*
 * Declares a remotable controller for the document manager window: two events, showing the window,
 * reading selected and visible drawings, and selecting one.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using GarlaDor.Drawing.UI;

namespace GarlaDor.DrawingInternal
{
    [RemotingService(typeof(IDocumentManagerControllerMarshaler))]
    public interface IDocumentManagerController
    {
        event EventHandler<DocumentManagerController.DrawingChangedEventArgs> DrawingChanged;
        event EventHandler<EventArgs> ShowWindowRequested;
        void ShowWindow();
        IEnumerable<Guid> GetSelectedDrawingGuids();
        void SetSelectedDrawing(int drawingId);
        IEnumerable<int> GetVisibleDrawingIds();
        /// <summary>
        /// Passes the new and then the old drawing, each as a not-null flag, an id and a type.
        /// </summary>
        void UpdateDocumentManager(bool newDrawingIsNotNull, int newId, int newType, bool oldDrawingIsNotNull, int oldId, int oldType);
    }
}
