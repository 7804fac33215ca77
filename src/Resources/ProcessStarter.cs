namespace Melsafen.Resources
{
	/// <summary>
	/// Summary description for ProcessStarter.
	/// </summary>
	public class ProcessStarter
	{
		public bool Start(string fileName)
		{
			try
			{
				// Any exception, such as a missing file or no handler for a URL, is reported as
				// false.
				System.Diagnostics.Process.Start(fileName);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
