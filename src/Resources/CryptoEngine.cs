using System.Security.Cryptography;

namespace Melsafen.Resources
{
	/// <summary>
	/// Summary description for CryptoEngine.
	/// </summary>
	public class CryptoEngine
	{
		/// <summary>
		/// Holds no state or members; constructing it has no effect.
		/// </summary>
		public CryptoEngine()
		{
		}
	}
}
