// Stand-in for the Spice ActiveX control, a COM server for Windows that cannot be had here.
// Only its event side: a connection point container with one connection point for
// _IOSpiceXEvents, and the control's two events raised on every sink advised there.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using SpiceXLib;

namespace Stubs
{
	public class OSpiceXStandIn : IConnectionPointContainer, IConnectionPoint
	{
		private readonly Dictionary<int, _IOSpiceXEvents> sinks = new Dictionary<int, _IOSpiceXEvents>();
		private int lastCookie;

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(_IOSpiceXEvents).GUID)
				throw new COMException("No connection point for " + riid, unchecked((int)0x80040200)); // CONNECT_E_NOCONNECTION
			ppCP = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++lastCookie;
			sinks.Add(pdwCookie, (_IOSpiceXEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			sinks.Remove(dwCookie);
		}

		// The control raises this when its session drops, and the next when the user picks an item of its menu.
		public void RaiseOnDisconnected(int errCode)
		{
			foreach (_IOSpiceXEvents sink in sinks.Values) sink.OnDisconnected(errCode);
		}

		public void RaiseOnMenuItemSelected(uint itemId)
		{
			foreach (_IOSpiceXEvents sink in sinks.Values) sink.OnMenuItemSelected(itemId);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
		public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
		public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
	}
}
