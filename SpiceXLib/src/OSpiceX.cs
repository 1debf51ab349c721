namespace SpiceXLib {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Coclass interface of the control: <c>new OSpiceX()</c> creates an OSpiceXClass.
	/// </summary>
	[ComImport, Guid("F5CAFE2A-DEB4-480C-ACC6-356A13B979A5"), CoClass(typeof(OSpiceXClass))]
	public interface OSpiceX : IOSpiceX, _IOSpiceXEvents_Event {
	}

	/// <summary>
	/// .NET events of _IOSpiceXEvents. On a COM object the runtime builds the event provider named
	/// here over it when the first handler is added.
	/// </summary>
	[ComEventInterface(typeof(_IOSpiceXEvents), typeof(_IOSpiceXEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IOSpiceXEvents_Event {
		event _IOSpiceXEvents_OnDisconnectedEventHandler OnDisconnected;
		event _IOSpiceXEvents_OnMenuItemSelectedEventHandler OnMenuItemSelected;
	}

	public partial class OSpiceXClass {
		public virtual extern event _IOSpiceXEvents_OnDisconnectedEventHandler OnDisconnected;

		public virtual extern event _IOSpiceXEvents_OnMenuItemSelectedEventHandler OnMenuItemSelected;
	}

	internal sealed partial class _IOSpiceXEvents_EventProvider {
		event _IOSpiceXEvents_OnDisconnectedEventHandler _IOSpiceXEvents_Event.OnDisconnected {
			add { add_OnDisconnected(value); }
			remove { remove_OnDisconnected(value); }
		}

		event _IOSpiceXEvents_OnMenuItemSelectedEventHandler _IOSpiceXEvents_Event.OnMenuItemSelected {
			add { add_OnMenuItemSelected(value); }
			remove { remove_OnMenuItemSelected(value); }
		}
	}
}
