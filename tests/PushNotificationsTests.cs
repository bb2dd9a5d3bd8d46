/*
 * Checks PushNotifications defaults, then shares text through a stub server that registers one
 * key, and compares the console output that the server and the service write.
 */
using System;
using System.IO;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.ShareServices;
using Stubs;
using Xunit;

public class PushNotificationsTests
{
	[Fact]
	public void SetDefaultsGivesEmptyKeyAndNoCharacterLimit()
	{
		var service = new PushNotifications();
		service.SetState(State.SetDefaults);
		Assert.Equal("", service.MobileKey);
		Assert.Equal(int.MaxValue, service.CharacterLimit);
	}

	static string Share(string key)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		using (new PushNotificationServer("http://127.0.0.1:8766", "a+b/c="))
		{
			Environment.SetEnvironmentVariable("PUSH_NOTIFICATIONS_SERVER", "http://127.0.0.1:8766");
			new PushNotifications { MobileKey = key }.OnShare("x & y = z", null).Wait();
		}
		return output.ToString();
	}

	[Fact]
	public void RegisteredKeyDeliversTheAlert()
	{
		// Passes only if the key's +, / and = and the text's & and = come through encoding
		// unchanged.
		Assert.Equal("x & y = z: x & y = z\nInformation: Push notification successfully sent.\n", Share("a+b/c="));
	}

	[Fact]
	public void UnregisteredKeyDeliversNothing()
	{
		// The server answers 403 and prints nothing, so only the service's error log line remains.
		Assert.Equal("Error: Push notification not sent. Make sure that your token is valid and the subscription is active.\n", Share("a"));
	}
}
