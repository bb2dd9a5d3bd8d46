/*
 * Shares the text args[1] with key args[0] through a local stub server that registers only
 * phone-1.
 */
using System;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.ShareServices;
using Stubs;

public static class Example
{
	public static void Main(string[] args)
	{
		using (new PushNotificationServer("http://127.0.0.1:8765", "phone-1"))
		{
			Environment.SetEnvironmentVariable("PUSH_NOTIFICATIONS_SERVER", "http://127.0.0.1:8765");
			var service = new PushNotifications();
			service.SetState(State.SetDefaults);
			// Must follow SetDefaults, which leaves MobileKey empty.
			service.MobileKey = args[0];
			service.OnShare(args[1], null).Wait();
		}
	}
}
