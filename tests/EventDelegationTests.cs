/*
 * Tests EventDelegation layered over an AxOSpiceX host. With Spice assigned, each Set handler call
 * subscribes a two-argument callback and each Remove call unsubscribes it. Events raised on the
 * OSpiceXStandIn pass through the multicaster and the host to that callback.
 */
using System.Collections.Generic;
using AxSpiceXLib;
using SpiceDelegation;
using Stubs;
using Xunit;

public class EventDelegationTests
{
	private readonly AxOSpiceX spice = new AxOSpiceX();
	private readonly OSpiceXStandIn control = new OSpiceXStandIn();
	private readonly EventDelegation delegation = new EventDelegation();
	private readonly List<string> got = new List<string>();

	public EventDelegationTests()
	{
		int cookie;
		// xUnit builds a new instance for each test, so every test gets its own control, host,
		// delegation and empty got list, with Spice already assigned.
		control.Advise(new AxOSpiceXEventMulticaster(spice), out cookie);
		delegation.Spice = spice;
	}

	[Fact]
	public void DisconnectHandlerGetsTheHostAndErrorCodeUntilRemoved()
	{
		object host = null;
		delegation.SetOnDisconnectedHandler((sender, errCode) => { host = sender; got.Add("disconnected " + errCode); });
		control.RaiseOnDisconnected(5);
		delegation.RemoveOnDisconnectedHandler();
		// This raise comes after removal, so "disconnected 6" must not appear.
		control.RaiseOnDisconnected(6);

		Assert.Same(spice, host);
		Assert.Equal(new[] { "disconnected 5" }, got);
	}

	[Fact]
	public void MenuHandlerGetsTheHostAndTheItemIdCastToIntUntilRemoved()
	{
		object host = null;
		delegation.SetOnMenuItemSelectedHandler((sender, itemId) => { host = sender; got.Add("menu " + itemId); });
		control.RaiseOnMenuItemSelected(7);
		// 3000000000 does not fit in int, so the callback receives the wrapped negative value
		// unchecked((int)3000000000u), which the assertion below expects.
		control.RaiseOnMenuItemSelected(3000000000);
		delegation.RemoveOnMenuItemSelectedHandler();
		control.RaiseOnMenuItemSelected(8);

		Assert.Same(spice, host);
		Assert.Equal(new[] { "menu 7", "menu " + unchecked((int)3000000000u) }, got);
	}

	[Fact]
	public void SettingAHandlerAgainLeavesOneSubscription()
	{
		delegation.SetOnDisconnectedHandler((sender, errCode) => got.Add("old disconnect"));
		// A second Set replaces the first subscription rather than adding to it, so only the "new"
		// entries are expected.
		delegation.SetOnDisconnectedHandler((sender, errCode) => got.Add("new disconnect"));
		delegation.SetOnMenuItemSelectedHandler((sender, itemId) => got.Add("old menu"));
		delegation.SetOnMenuItemSelectedHandler((sender, itemId) => got.Add("new menu"));
		control.RaiseOnDisconnected(1);
		control.RaiseOnMenuItemSelected(2);
		Assert.Equal(new[] { "new disconnect", "new menu" }, got);

		got.Clear();
		delegation.RemoveOnDisconnectedHandler();
		delegation.RemoveOnMenuItemSelectedHandler();
		// Both handlers were removed, so neither raise reaches a callback and got stays empty.
		control.RaiseOnDisconnected(1);
		control.RaiseOnMenuItemSelected(2);
		Assert.Empty(got);
	}
}
