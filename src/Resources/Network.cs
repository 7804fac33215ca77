/*
 * Downloads a URL's body as text within a 10-second timeout. It returns "n/a" when creating,
 * sending or reading the request throws.
 */
using System.Net;
using System.IO;

namespace Melsafen.Resources
{
	/// <summary>
	/// Summary description for Network.
	/// </summary>
	public class Network
	{
		public string GetURL(string url)
		{
			string response = "";
			WebResponse webRes = null;
			try
			{
				WebRequest webReq = WebRequest.Create(url);
				webReq.Timeout = 10000;
				webRes = webReq.GetResponse();
				Stream stream = webRes.GetResponseStream();
				StreamReader sr = new StreamReader(stream);
				response = sr.ReadToEnd();
				stream.Close();
			}
			catch
			{
				response = "n/a";
			}
			finally
			{
				// Closing in finally releases the response on both the success and the failure
				// path.
				if (webRes != null) {webRes.Close();}
			}
			
			return response;
		}
	}
}
