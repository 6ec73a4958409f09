/*
 * Receives event names as strings from a host callback and fans them out to two static lists of
 * listeners, one for UI events and one for drawing database events. Each list is guarded by
 * locking the list itself. The instance methods forward to static helpers, so every instance
 * shares the same lists. Dispatch walks each list backwards so that a listener that throws can be
 * removed in place without skipping the others. Selection changes are throttled to 100 ms, and a
 * timer delivers a trailing dispatch.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using GarlaDor.Drawing;
using static GarlaDor.Drawing.Events;
using GarlaDor.Drawing.UI;

namespace GarlaDor.DrawingInternal
{
	internal sealed class EventHandler : MarshalByRefObject, IEventHandler
	{
		public void AddListener(IUIEvents EventListener)
		{
			AddUIListenerSync(EventListener);
		}

		public void AddListener(IEvents EventListener)
		{
			AddListenerSync(EventListener);
		}

		public void RemoveListener(IUIEvents EventListener)
		{
			RemoveUIListenerSync(EventListener);
		}

		public void RemoveListener(IEvents EventListener)
		{
			RemoveListenerSync(EventListener);
		}

		private static int AddUIListenerSync(IUIEvents EventListener)
		{
			int nSuccess = 0;
			// A null listener is ignored and the result is 0. Duplicates are not checked, so a
			// listener added twice receives each event twice.
			if (EventListener != null)
			{
				lock (_UIEventListeners)
				{
					_UIEventListeners.Add(EventListener);
					nSuccess = 1;
				}
			}
			return nSuccess;
		}

		private static int AddListenerSync(IEvents EventListener)
		{
			int nSuccess = 0;
			if (EventListener != null)
			{
				lock (_DBEventListeners)
				{
					_DBEventListeners.Add(EventListener);
					nSuccess = 1;
				}
			}
			return nSuccess;
		}

		private static int RemoveUIListenerSync(IUIEvents EventListener)
		{
			try
			{
				// Removing a listener that is not in the list does nothing, and the method returns
				// 1 in every case.
				lock (_UIEventListeners)
				{
					_UIEventListeners.Remove(EventListener);
				}
			}
			catch (Exception e)
			{
				DebugWriter.WriteLine("Event error: '" + e.ToString() + "'");
			}

			return 1;
		}

		private static int RemoveListenerSync(IEvents EventListener)
		{
			try
			{
				lock (_DBEventListeners)
				{
					_DBEventListeners.Remove(EventListener);
				}
			}
			catch (Exception e)
			{
				DebugWriter.WriteLine("Event error: '" + e.ToString() + "'");
			}

			return 1;
		}

		[DotNetKit.Callback("GarlaDor.DrawingInternal.EventHandler.OnEvent")]
		public static int OnEvent(string Param)
		{
			// The throttle timer is created on the first event and left stopped. It only starts
			// when a selection change arrives within 100 ms of the previous one.
			if (throttleSelectionChangedTimer == null)
			{
				throttleSelectionChangedTimer = new Timer(100);
				throttleSelectionChangedTimer.Elapsed += TimerSelectionChangedTick;
				throttleSelectionChangedTimer.Stop();
			}

			// Every event name is offered to both dispatchers, and each one ignores names its
			// switch does not list.
			OnUIEvent(Param);
			OnDBEvent(Param);

			return 1;
		}

		private delegate int ListenerDelegate(IEvents EventListener);
		private delegate int UIListenerDelegate(IUIEvents EventListener);
		private static readonly List<IEvents> _DBEventListeners = new List<IEvents>();
		private static readonly List<IUIEvents> _UIEventListeners = new List<IUIEvents>();

		private static void OnDBEvent(String Param)
		{
			lock (_DBEventListeners)
			{
				// The ready-for-issuing payload is fetched once, before the loop, so every
				// listener gets the same drawing id and status.
				String readyForIssuingDrawingId = String.Empty;
				Boolean readyForIssuingStatus = false;
				if (Param == "OnDrawingReadyForIssuingChange")
				{
					Tuple<string, bool> result = GetDrawingReadyForIssuingEvent();
					readyForIssuingDrawingId = result.Item1;
					readyForIssuingStatus = result.Item2;
				}

				// Iterating from the end lets RemoveAt(i) in the catch drop a failing listener
				// without shifting the listeners still to be visited.
				for (int i = _DBEventListeners.Count - 1; i >= 0; i--)
				{
					IEvents listener = _DBEventListeners[i];
					try
					{
						switch (Param)
						{
							case "OnDrawingDeleted":
								listener.OnDrawingDeleted(null, null);
								// For deleted, status-changed and inserted events, the generic
								// update callback follows the specific one, tagged DELETED,
								// MODIFIED or INSERTED.
								OnDrawingUpdated(listener, DrawingUpdateTypeEnum.DELETED);
								break;
							case "OnDrawingStatusChanged":
								listener.OnDrawingStatusChanged(null, null);
								OnDrawingUpdated(listener, DrawingUpdateTypeEnum.MODIFIED);
								break;
							case "OnDrawingInserted":
								listener.OnDrawingInserted(null, null);
								OnDrawingUpdated(listener, DrawingUpdateTypeEnum.INSERTED);
								break;
							case "OnDrawingChanged":
								listener.OnDrawingChanged(null, null);
								break;
							case "OnDrawingReadyForIssuingChange":
								listener.OnDrawingReadyForIssuingChange(readyForIssuingDrawingId, readyForIssuingStatus);
								break;

						}
					}
					catch (Exception e)
					{
						// A listener that throws is removed, so it gets no later events until it
						// is added again.
						DebugWriter.WriteLine("On event exception: " + e);
						_DBEventListeners.RemoveAt(i);
					}
				}
			}
		}

		private static void OnDrawingUpdated(IEvents listener, DrawingUpdateTypeEnum type)
		{
			// The changed drawing is exported again for each listener, and only for listeners that
			// report update subscribers. The export call is skipped when none of them do.
			if (listener.HasDrawingUpdatedListeners)
			{
				listener.OnDrawingUpdated(null, new object[] { GetChangedDrawing(), type });
			}
		}

		private static void OnUIEvent(String Param)
		{
			lock (_UIEventListeners)
			{
				// Selection changes skip the switch and take the throttled path, still under the
				// UI list lock.
				if (Param == "OnDrawingSelectionChange")
				{
					OnDrawingSelectionChange();
					return;
				}

				// Layout cases set this flag, so a listener whose layout handler throws stays
				// registered. A throw from any other event removes the listener.
				bool layoutEvent = false;

				for (int i = _UIEventListeners.Count - 1; i >= 0; i--)
				{
					try
					{
						switch (Param)
						{
							case "OnDrawingListSelectionChanged":
								_UIEventListeners[i].OnDrawingListSelectionChanged(null, null);
								break;
							case "OnDocumentManagerClosed":
								_UIEventListeners[i].OnDocumentManagerClosed(null, null);
								break;
							case "OnDrawingEditorOpen":
								_UIEventListeners[i].OnDrawingEditorOpen(null, null);
								break;
							case "OnDrawingEditorClose":
								_UIEventListeners[i].OnDrawingEditorClose(null, null);
								break;
							case "OnDrawingLoaded":
								_UIEventListeners[i].OnDrawingLoaded(null, null);
								break;
							// Only listeners that also implement IUIEventsInternal receive layout
							// events. For the others the null-conditional call does nothing.
							case "OnLayoutEditingModeEntered":
								layoutEvent = true;
								(_UIEventListeners[i] as IUIEventsInternal)?.OnLayoutEditingModeEntered(null, null);
								break;
							case "OnLayoutEditingModeExited":
								layoutEvent = true;
								(_UIEventListeners[i] as IUIEventsInternal)?.OnLayoutEditingModeExited(null, null);
								break;
							case "OnLayoutTableDeleted":
								layoutEvent = true;
								(_UIEventListeners[i] as IUIEventsInternal)?.OnLayoutTableDeleted(null, null);
								break;
							case "OnLayoutTableInserted":
								layoutEvent = true;
								(_UIEventListeners[i] as IUIEventsInternal)?.OnLayoutTableInserted(null, null);
								break;
							case "OnLayoutTableModified":
								layoutEvent = true;
								(_UIEventListeners[i] as IUIEventsInternal)?.OnLayoutTableModified(null, null);
								break;
							case "OnLayoutTableLayoutModified":
								layoutEvent = true;
								(_UIEventListeners[i] as IUIEventsInternal)?.OnLayoutTableLayoutModified(null, null);
								break;
							case "OnLayoutOptionModified":
								layoutEvent = true;
								(_UIEventListeners[i] as IUIEventsInternal)?.OnLayoutOptionModified(null, null);
								break;
							case "OnInterrupted":
								_UIEventListeners[i].OnInterrupted();
								break;
						}
					}
					catch (Exception e)
					{
						System.Diagnostics.Debug.WriteLine("On event exception: " + e);
						if (!layoutEvent)
						{
							_UIEventListeners.RemoveAt(i);
						}
					}
				}
			}
		}

		private static void OnDrawingSelectionChange()
		{
			// Example: an event more than 100 ms after the last one notifies listeners and stops
			// the timer. An event 40 ms after the last one only starts the timer. Its tick reruns
			// this path, and listeners are notified once more than 100 ms have passed since the
			// last stamp.
			var currentEventTime = DateTime.UtcNow;
			for (int i = _UIEventListeners.Count - 1; i >= 0; i--)
			{
				try
				{
					if ((currentEventTime - lastSelectionChangeEventTime).TotalMilliseconds > 100)
					{
						throttleSelectionChangedTimer.Stop();
						_UIEventListeners[i].OnSelectionChange(null, null);
					}
					else
					{
						throttleSelectionChangedTimer.Start();
					}
				}
				catch (Exception e)
				{
					DebugWriter.WriteLine("On event exception: " + e);
					_UIEventListeners.RemoveAt(i);
				}
			}
			// The time is stamped after the loop, so every listener in one pass is compared with
			// the same previous event time.
			lastSelectionChangeEventTime = DateTime.UtcNow;
		}

		//All this to make sure the very last event is picked up if a bunch of selection change events are beng thrown in a row
		//Firing twice on selection is OK, not throttling this can make multiple selections of drawings terribly slow
		private static void TimerSelectionChangedTick(Object sender, EventArgs args)
		{
			// Elapsed runs on a thread-pool thread. This lock keeps overlapping ticks apart, and
			// OnUIEvent then takes the UI list lock as well.
			lock (throttleSelectionChangedLock)
			{
				throttleSelectionChangedTimer.Stop();
				OnUIEvent("OnDrawingSelectionChange");
			}
		}


		/// <summary>
		/// MinValue makes the first selection change always pass the 100 ms check.
		/// </summary>
		private static DateTime lastSelectionChangeEventTime = DateTime.MinValue;
		private static System.Timers.Timer throttleSelectionChangedTimer = null;
		private static object throttleSelectionChangedLock = new object();

		private static GarlaDor.Drawing.Drawing GetChangedDrawing()
		{
			GarlaDor.Drawing.Drawing drawing = null;
			dotGrDrawingAttributes_t drawingAttributes = new dotGrDrawingAttributes_t();

			// A positive result means the delegate filled drawingAttributes. Otherwise null is
			// returned, and listeners get a null drawing in the update arguments.
			int nSuccess = DelegateProxy.Delegate.ExportGetChangedDrawingForUpdatedEvent(ref drawingAttributes);

			if (nSuccess > 0)
			{
				// create a drawing that does not link with CDelegate, or we get crash retrieving
				// info at this scope since CDelegate is not set.
				drawing = GarlaDor.Drawing.Drawing.GetCorrectInstance(GarlaDor.Internal.IdentifierExtensions.FromStruct(drawingAttributes.Identifier),
					(DrawingType)drawingAttributes.DrawingType, true);
				drawingAttributes.FromStruct(drawing);

				return drawing;
			}

			return drawing;
		}

		private static Tuple<string, bool> GetDrawingReadyForIssuingEvent()
		{
			String id = string.Empty;
			// The delegate returns the status and may write the id by reference. If it does not
			// write the id, it stays empty.
			Boolean status = DelegateProxy.Delegate.ExportGetDrawingReadyForIssuingChangeEvent(ref id);
			return new Tuple<string, bool>(id, status);
		}
	}
}
