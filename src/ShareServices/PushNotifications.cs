/*
 * Sends alert text as a push notification by posting a form-encoded message to a notification
 * server, keyed by the user's mobile token, then logs whether the server accepted it. The defaults
 * mark the service as configured, with no image support and no practical character limit.
 */
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Controls;
using NinjaTrader.Cbi;
using NinjaTrader.Core;

namespace NinjaTrader.NinjaScript.ShareServices
{
	public class PushNotifications : ShareService
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= "Send alerts as push notifications to iOS and Android.";
				Name										= "PushNotifications 2";
				
				MobileKey									= string.Empty;
				
				IsConfigured								= true;
				IsImageAttachmentSupported					= false;
				CharacterLimit								= int.MaxValue;
				CharactersReservedPerMedia					= int.MaxValue;
				Signature									= string.Empty;
			}
		}

		public override object Icon
		{
			get
			{
				var grid = new Grid 
				{ 
					Height = 16, 
					Width = 16 
				};
				var textBlock = new TextBlock { Text = "➜" };
				grid.Children.Add(textBlock);
				return grid;
			}
		}

		public override async Task OnShare(string text, string imgFilePath)
		{
			using (var client = new HttpClient())
			{
				// The server base comes from the PUSH_NOTIFICATIONS_SERVER environment variable
				// when it is set, else the fallback address, and the token is URL-encoded into the
				// query string.
				var url = (System.Environment.GetEnvironmentVariable("PUSH_NOTIFICATIONS_SERVER") ?? "https://notifications.example") + "/nj2notifications/sendMessage?key=" + Globals.UrlEncode(MobileKey);
				// The same text fills both the msg and title fields, each URL-encoded so that an &
				// or = inside it cannot split the form.
				var postData = "msg=" + Globals.UrlEncode(text) +
					"&title=" + Globals.UrlEncode(text);
				var httpContent = new StringContent(postData);
				httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				var response = await client.PostAsync(url, httpContent);
				var sr = new StreamReader(response.Content.ReadAsStreamAsync().Result);
				var contents = sr.ReadToEnd();
				// A non-success status is only logged as an error and is not raised to the caller.
				if (!response.IsSuccessStatusCode)
					NinjaScript.Log("Push notification not sent. Make sure that your token is valid and the subscription is active.", LogLevel.Error);
				else
					NinjaScript.Log("Push notification successfully sent.", LogLevel.Information);
			}
		}

 		#region Properties
		[NinjaScriptProperty]
		[Display(Order = 1, Name="MobileKey", Description="The token shown on the mobile device.", GroupName="Parameters")]
		public string MobileKey { get; set; }
		#endregion
	}
}
