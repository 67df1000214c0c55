// Stand-in for the engine's web request: a real HTTP GET through .NET's HttpClient, which takes its proxy
// from the http_proxy setting. It is done when the constructor returns.
using System;
using System.Net.Http;

namespace UnityEngine
{
	public class WWW
	{
		public bool isDone;
		public string data = "";
		public string error;

		public WWW(string url)
		{
			try
			{
				using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				using HttpResponseMessage response = client.GetAsync(url).Result;
				if (response.IsSuccessStatusCode)
					data = response.Content.ReadAsStringAsync().Result;
				else
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (AggregateException e)
			{
				error = e.GetBaseException().Message;
			}
			isDone = true;
		}

		public void Dispose()
		{
		}
	}
}
