/*
 * Bridges document-manager calls to the UI side. The host sets the three delegate properties and
 * subscribes to the events, and each method forwards to them. When a hook is unset, the method
 * returns an empty sequence or does nothing. UpdateDocumentManager turns raw ids and type numbers
 * into a DrawingChanged event whose drawing is built only when a handler asks for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarlaDor.DrawingInternal
{
	public class DocumentManagerController : MarshalByRefObject, IDocumentManagerController
	{
		/// <summary>
		/// Carries the new drawing as a factory, so building it is left to the handler; the old
		/// drawing is given only by a flag and its id.
		/// </summary>
		public class DrawingChangedEventArgs : EventArgs
		{
			public DrawingChangedEventArgs(Func<Drawing.Drawing> getNewDrawing, bool oldDrawingIsNotNull, int oldDrawingId)
			{
				GetNewDrawing = getNewDrawing;
				OldDrawingIsNotNull = oldDrawingIsNotNull;
				OldDrawingId = oldDrawingId;
			}

			public Func<Drawing.Drawing> GetNewDrawing { get; private set; }
			public bool OldDrawingIsNotNull { get; private set; }
			public int OldDrawingId { get; private set; }
		}

		public event EventHandler<DrawingChangedEventArgs> DrawingChanged;
		public event EventHandler<EventArgs> ShowWindowRequested;

		/// <summary>
		/// Assigned by the UI side; while null, GetSelectedDrawingGuids returns an empty sequence.
		/// </summary>
		public Func<IEnumerable<Guid>> GetSelectedDrawingGuidsFunc { get; set; }
		public Func<IEnumerable<int>> GetVisibleDrawingIdsFunc { get; set; }
		public Action<int> SetSelectedDrawingFunc { get; set; }

		public void ShowWindow()
		{
			if (ShowWindowRequested != null)
			{
				ShowWindowRequested(this, new EventArgs());
			}
		}

		public IEnumerable<Guid> GetSelectedDrawingGuids()
		{
			if (GetSelectedDrawingGuidsFunc != null)
			{
				return GetSelectedDrawingGuidsFunc();
			}

			return Enumerable.Empty<Guid>();
		}

		public void SetSelectedDrawing(int drawingId)
		{
			if (SetSelectedDrawingFunc != null)
			{
				SetSelectedDrawingFunc(drawingId);
			}
		}

		public IEnumerable<int> GetVisibleDrawingIds()
		{
			if (GetVisibleDrawingIdsFunc != null)
			{
				return GetVisibleDrawingIdsFunc();
			}

			return Enumerable.Empty<int>();
		}

		/// <summary>
		/// With no DrawingChanged subscribers, no factory is made and nothing is raised.
		/// </summary>
		public virtual void UpdateDocumentManager(bool newDrawingIsNotNull, int newId, int newType, bool oldDrawingIsNotNull, int oldId, int oldType)
		{

			if (DrawingChanged != null)
			{
				Func<Drawing.Drawing> getNewDrawing;

				if (newDrawingIsNotNull)
				{
					// Each call of GetNewDrawing calls GetCorrectInstance again with new
					// Identifier(newId) and the type number cast to DrawingType.
					getNewDrawing = () =>Drawing.Drawing.GetCorrectInstance(new Identifier(newId), (Drawing.DrawingType)newType, false);
				}
				else
				{
					getNewDrawing = () => null;
				}

				DrawingChanged(this, new DrawingChangedEventArgs(getNewDrawing, oldDrawingIsNotNull, oldId));
			}
		}
	}
}
