using System;
using System.Net;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Web client whose requests give up after the given number of seconds.
	/// </summary>
	public class ShortTimeoutWebClient : WebClient
	{
		private int timeoutSeconds;

		public ShortTimeoutWebClient(int timeoutSeconds)
		{
			this.timeoutSeconds = timeoutSeconds;
		}

		protected override WebRequest GetWebRequest(Uri address)
		{
			WebRequest request = base.GetWebRequest(address);
			request.Timeout = timeoutSeconds * 1000;
			return request;
		}
	}
}
