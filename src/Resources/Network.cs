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
			try
			{
				WebRequest webReq = WebRequest.Create(url);
				webReq.Timeout = 10000;
				WebResponse webRes = webReq.GetResponse();
				Stream stream = webRes.GetResponseStream();
				StreamReader sr = new StreamReader(stream);
				response = sr.ReadToEnd();
				stream.Close();
				webRes.Close();
			}
			catch
			{
				response = "n/a";
			}
			
			return response;
		}
	}
}
