/*
 * Checks that events raised on an OSpiceXStandIn, once advised with an AxOSpiceXEventMulticaster
 * around the AxOSpiceX host, reach the host's handlers with the host as sender and arguments
 * unchanged.
 */
using AxSpiceXLib;
using Stubs;
using Xunit;

public class AxOSpiceXTests
{
	[Fact]
	public void ControlEventsReachTheHandlersWithTheHostAsSender()
	{
		var spice = new AxOSpiceX();
		var control = new OSpiceXStandIn();
		int cookie;
		control.Advise(new AxOSpiceXEventMulticaster(spice), out cookie);
		// No handler is attached yet, so these two raises record nothing.
		control.RaiseOnDisconnected(1);
		control.RaiseOnMenuItemSelected(2);

		object disconnectedSender = null, menuSender = null;
		int errCode = 0;
		uint itemId = 0;
		spice.OnDisconnected += (sender, e) => { disconnectedSender = sender; errCode = e.errCode; };
		spice.OnMenuItemSelected += (sender, e) => { menuSender = sender; itemId = e.ulItemID; };
		control.RaiseOnDisconnected(5);
		// 3000000000 is above int.MaxValue, so the assertion shows ulItemID keeps the full
		// unsigned value.
		control.RaiseOnMenuItemSelected(3000000000);

		Assert.Same(spice, disconnectedSender);
		Assert.Equal(5, errCode);
		Assert.Same(spice, menuSender);
		Assert.Equal(3000000000u, itemId);
	}
}
