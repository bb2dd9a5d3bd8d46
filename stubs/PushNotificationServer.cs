// A small working stand-in of the push notification server: the phones registered on it show the alerts.
using System;
using System.IO;
using System.Net;
using System.Web;

namespace Stubs
{
	public class PushNotificationServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly string[] keys;

		public PushNotificationServer(string address, params string[] keys)
		{
			this.keys = keys;
			listener.Prefixes.Add(address + "/nj2notifications/sendMessage/");
			listener.Start();
			Serve();
		}

		async void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
				var registered = Array.IndexOf(keys, context.Request.QueryString["key"]) >= 0;
				if (registered)
					Console.WriteLine(form["title"] + ": " + form["msg"]);
				context.Response.StatusCode = registered ? 200 : 403;
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
