// A plain stand-in for the trading platform, with just the members that the scripts use.
using System;
using System.ComponentModel;
using System.Net;
using System.Threading.Tasks;

namespace NinjaTrader.Cbi
{
	public enum LogLevel { Error, Information }
}

namespace NinjaTrader.Core
{
	public static class Globals
	{
		public static string UrlEncode(string value)
		{
			return WebUtility.UrlEncode(value);
		}
	}
}

namespace NinjaTrader.Custom
{
	public class ResourceEnumConverter : EnumConverter
	{
		public ResourceEnumConverter(Type type) : base(type)
		{
		}
	}
}

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults }

	public class NinjaScriptPropertyAttribute : Attribute
	{
	}

	public class NinjaScript
	{
		public string Description { get; set; }
		public string Name { get; set; }
		public State State { get; private set; }

		protected virtual void OnStateChange()
		{
		}

		public void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		public static void Log(string message, Cbi.LogLevel level)
		{
			// This stub writes the level, a colon and the message to the console, whereas
			// NinjaTrader puts log entries in the Log tab of its Control Center.
			Console.WriteLine(level + ": " + message);
		}
	}

	public abstract class ShareService : NinjaScript
	{
		public int CharacterLimit { get; set; }
		public int CharactersReservedPerMedia { get; set; }
		public bool IsConfigured { get; set; }
		public bool IsImageAttachmentSupported { get; set; }
		public string Signature { get; set; }
		public abstract object Icon { get; }
		public abstract Task OnShare(string text, string imgFilePath);
	}

	namespace DrawingTools
	{
		public class PriceLevel
		{
		}
	}
}
