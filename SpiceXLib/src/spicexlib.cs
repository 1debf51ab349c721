/*
 * Bridges COM connection-point events to .NET delegates. The event provider wraps a container
 * object and looks up the connection point for _IOSpiceXEvents lazily, on the first subscription.
 * Each added handler gets its own sink helper, which is advised and keeps the returned cookie.
 * Removing a handler unadvises the first helper whose delegate equals it. When the last helper
 * goes, the connection point is released, so the next add looks it up again. Dispose unadvises
 * whatever helpers remain, and every change happens under lock(this).
 */
namespace SpiceXLib {
	using System;
	using System.Runtime.InteropServices;

	
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IOSpiceXEvents_SinkHelper : _IOSpiceXEvents {
		/// <summary>
		/// This holds the cookie returned by Advise, which Unadvise needs to detach exactly this
		/// sink.
		/// </summary>
		public int m_dwCookie = 0;

		/// <summary>
		/// Only one of these two delegates is set on each helper. The server calls both methods on
		/// every advised sink, so the null checks below make the other event a no-op for that
		/// helper.
		/// </summary>
		public _IOSpiceXEvents_OnDisconnectedEventHandler m_OnDisconnectedDelegate = null;
		public _IOSpiceXEvents_OnMenuItemSelectedEventHandler m_OnMenuItemSelectedDelegate = null;

		internal _IOSpiceXEvents_SinkHelper() {
		}
	
		public void OnDisconnected(int ErrCode) {
			if(m_OnDisconnectedDelegate != null) m_OnDisconnectedDelegate(ErrCode);
		}
	
		public void OnMenuItemSelected(uint ulItemID) {
			if(m_OnMenuItemSelectedDelegate != null) m_OnMenuItemSelectedDelegate(ulItemID);
		}
	
	}
	
	internal sealed partial class _IOSpiceXEvents_EventProvider : _IOSpiceXEvents_Event, IDisposable {
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Init runs only while m_ConnectionPoint is null. It finds the point by the event
		/// interface's GUID and starts a fresh helper list.
		/// </summary>
		private void Init() {
			Guid _IOSpiceXEventsGuid = typeof(_IOSpiceXEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref _IOSpiceXEventsGuid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		public void add_OnDisconnected(_IOSpiceXEvents_OnDisconnectedEventHandler handler) {
			lock(this) {
			if(m_ConnectionPoint == null) Init();
			_IOSpiceXEvents_SinkHelper helper_ = new _IOSpiceXEvents_SinkHelper();
			int cookie_;
			// If Advise throws, the helper is never added to the list, so no unknown cookie is
			// tracked.
			m_ConnectionPoint.Advise(helper_, out cookie_);
			helper_.m_dwCookie = cookie_;
			helper_.m_OnDisconnectedDelegate = handler;
			m_aEventSinkHelpers.Add(helper_);
			}
		}
	
		public void remove_OnDisconnected(_IOSpiceXEvents_OnDisconnectedEventHandler handler) {
			lock(this) {
			// A null list means nothing has been subscribed yet, or every helper has already been
			// removed.
			if(m_aEventSinkHelpers == null) return;
			foreach(_IOSpiceXEvents_SinkHelper helper_ in m_aEventSinkHelpers)
				if(helper_.m_OnDisconnectedDelegate != null && helper_.m_OnDisconnectedDelegate.Equals(handler)) {
				// Removing from the ArrayList invalidates the foreach enumerator; the break below
				// stops it from advancing. Only the first matching helper is removed, so a handler
				// added twice needs two removals.
				m_aEventSinkHelpers.Remove(helper_);
				m_ConnectionPoint.Unadvise(helper_.m_dwCookie);
				if(m_aEventSinkHelpers.Count == 0) {
					// Clearing both fields here is what makes the next add call Init again.
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
					}
				break;
				}
			}
		}
	
		public void add_OnMenuItemSelected(_IOSpiceXEvents_OnMenuItemSelectedEventHandler handler) {
			lock(this) {
			if(m_ConnectionPoint == null) Init();
			_IOSpiceXEvents_SinkHelper helper_ = new _IOSpiceXEvents_SinkHelper();
			int cookie_;
			m_ConnectionPoint.Advise(helper_, out cookie_);
			helper_.m_dwCookie = cookie_;
			helper_.m_OnMenuItemSelectedDelegate = handler;
			m_aEventSinkHelpers.Add(helper_);
			}
		}
	
		public void remove_OnMenuItemSelected(_IOSpiceXEvents_OnMenuItemSelectedEventHandler handler) {
			lock(this) {
			if(m_aEventSinkHelpers == null) return;
			foreach(_IOSpiceXEvents_SinkHelper helper_ in m_aEventSinkHelpers)
				if(helper_.m_OnMenuItemSelectedDelegate != null && helper_.m_OnMenuItemSelectedDelegate.Equals(handler)) {
				m_aEventSinkHelpers.Remove(helper_);
				m_ConnectionPoint.Unadvise(helper_.m_dwCookie);
				if(m_aEventSinkHelpers.Count == 0) {
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
					}
				break;
				}
			}
		}
	
	
		/// <summary>
		/// The cast throws if the container does not implement IConnectionPointContainer. No
		/// connection point is looked up until the first handler is added.
		/// </summary>
		public _IOSpiceXEvents_EventProvider(object container) {
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose() {
			lock(this) {
			// A null connection point means no helpers are advised, so there is nothing to
			// unadvise.
			if(m_ConnectionPoint != null) {
				foreach(_IOSpiceXEvents_SinkHelper helper_ in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(helper_.m_dwCookie);
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}
}
