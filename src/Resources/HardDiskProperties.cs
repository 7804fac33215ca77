/*
 * Returns the volume serial number of a drive as a decimal string. It calls the Windows
 * GetVolumeInformation function through P/Invoke and passes 256-character buffers for the volume
 * name and the file-system name, which are then ignored.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Melsafen.Resources
{
	/// <summary>
	/// Summary description for HardDiskProperties.
	/// </summary>
	public class HardDiskProperties
	{
		[DllImport("kernel32.dll")]
		private static extern long GetVolumeInformation(string PathName, 
														StringBuilder VolumeNameBuffer, 
														UInt32 VolumeNameSize,
														ref UInt32 VolumeSerialNumber,
														ref UInt32 MaximumComponentLength,
														ref UInt32 FileSystemFlags, 
														StringBuilder FileSystemNameBuffer, 
														UInt32 FileSystemNameSize);

        public string SerialNumber(string driveLetter)
		{
			// A bare letter such as "C" becomes the root path "C:\", which the function expects.
			driveLetter += @":\";

			UInt32 sn = 0;
			UInt32 maxCompLength = 0;
			StringBuilder VSNBuff = new StringBuilder(256);
			UInt32 flags = 0;
			StringBuilder fileSystemNameBuff = new StringBuilder(256);

			GetVolumeInformation(driveLetter, VSNBuff, (UInt32)VSNBuff.Capacity, 
				ref sn, ref maxCompLength, ref flags, 
				fileSystemNameBuff, (UInt32)fileSystemNameBuff.Capacity);

			// Only sn is used. If the call does not set it, sn keeps its starting 0 and the result
			// is "0".
			return Convert.ToString(sn);
		}
	}
}
