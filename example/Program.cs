using System;
using AxSpiceXLib;
using SpiceDelegation;
using Stubs;

namespace Example
{
	/// <summary>
	/// Hosts the control and prints its events. Reads lines from standard input:
	/// "disconnected N", "menu N", and "remove", which drops both handlers.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			AxOSpiceX spice = new AxOSpiceX();
			OSpiceXStandIn control = new OSpiceXStandIn();
			int cookie;
			// On Windows AxOSpiceX.CreateSink advises the multicaster when a form creates the
			// control; Mono's AxHost cannot create it, so this plays that part.
			control.Advise(new AxOSpiceXEventMulticaster(spice), out cookie);

			EventDelegation delegation = new EventDelegation();
			delegation.Spice = spice;
			delegation.SetOnDisconnectedHandler((sender, errCode) => Console.WriteLine(sender.GetType().Name + " disconnected, error code " + errCode));
			delegation.SetOnMenuItemSelectedHandler((sender, itemId) => Console.WriteLine(sender.GetType().Name + " menu item " + itemId));

			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] words = line.Split(' ');
				if (words[0] == "disconnected")
					control.RaiseOnDisconnected(int.Parse(words[1]));
				else if (words[0] == "menu")
					control.RaiseOnMenuItemSelected(uint.Parse(words[1]));
				else if (words[0] == "remove")
				{
					delegation.RemoveOnDisconnectedHandler();
					delegation.RemoveOnMenuItemSelectedHandler();
				}
			}
		}
	}
}
