/*
 * Exercises the event provider type named by ComEventInterfaceAttribute on _IOSpiceXEvents_Event,
 * built over an OSpiceXStandIn. It checks that handlers fire in subscription order and that
 * removing one delegate leaves the others subscribed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SpiceXLib;
using Stubs;
using Xunit;

public class SpiceXLibTests
{
	[Fact]
	public void EventProviderAdvisesOneSinkPerHandlerAndUnadvisesOnlyTheRemovedOne()
	{
		var control = new OSpiceXStandIn();
		var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IOSpiceXEvents_Event), typeof(ComEventInterfaceAttribute));
		// Activator passes control to the provider's constructor, so events raised on control flow
		// to delegates added here.
		var events = (_IOSpiceXEvents_Event)Activator.CreateInstance(attribute.EventProvider, control);
		var got = new List<string>();
		_IOSpiceXEvents_OnDisconnectedEventHandler first = errCode => got.Add("first " + errCode);
		_IOSpiceXEvents_OnDisconnectedEventHandler second = errCode => got.Add("second " + errCode);
		events.OnDisconnected += first;
		events.OnDisconnected += second;
		events.OnMenuItemSelected += itemId => got.Add("menu " + itemId);

		control.RaiseOnDisconnected(7);
		control.RaiseOnMenuItemSelected(9);
		Assert.Equal(new[] { "first 7", "second 7", "menu 9" }, got);

		got.Clear();
		// Only first is removed, so second alone records the raise of 8.
		events.OnDisconnected -= first;
		control.RaiseOnDisconnected(8);
		Assert.Equal(new[] { "second 8" }, got);
	}
}
