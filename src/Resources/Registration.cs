/*
 * Checks and stores licence serials tied to the C: drive's volume serial. Decode maps each
 * character through its own row of _k to a digit, and ValidityCheck1 tests the first 16 digits
 * against checksum rules. Register saves a passing serial under the key "LIC" plus the volume
 * serial in the executable's .config file. CheckRegistration reads it back from app settings and
 * reruns the same test. ValidityCheck2 asks a web service instead.
 */
using System;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Melsafen.Resources
{
	/// <summary>
	/// Summary description for Registration.
	/// </summary>
	public class Registration
	{
		/// <summary>
		/// Holds one lookup row per character position. Decode indexes it by position, so a serial
		/// longer than 20 characters throws IndexOutOfRangeException.
		/// </summary>
		private string[] _k = new string[20];

		public Registration()
		{
			_k[0] = "KEY_ROW_00"; //0
			_k[1] = "KEY_ROW_01"; //1
			_k[2] = "KEY_ROW_02"; //2
			_k[3] = "KEY_ROW_03"; //3
			_k[4] = "KEY_ROW_04"; //4
			_k[5] = "KEY_ROW_05"; //5
			_k[6] = "KEY_ROW_06"; //6
			_k[7] = "KEY_ROW_07"; //7
			_k[8] = "KEY_ROW_08"; //8
			_k[9] = "KEY_ROW_09"; //9
			_k[10] = "KEY_ROW_10"; //10
			_k[11] = "KEY_ROW_11"; //11
			_k[12] = "KEY_ROW_12"; //12
			_k[13] = "KEY_ROW_13"; //13
			_k[14] = "KEY_ROW_14"; //14
			_k[15] = "KEY_ROW_15"; //15
			_k[16] = "KEY_ROW_16"; //16
			_k[17] = "KEY_ROW_17"; //17
			_k[18] = "KEY_ROW_18"; //18
			_k[19] = "KEY_ROW_19"; //19
		}

		public bool CheckRegistration()
		{
			HardDiskProperties hdp = new HardDiskProperties();
			// The volume serial makes the stored key specific to this machine's C: drive. An empty
			// stored value fails the length test below.
			string regKey = "LIC" + hdp.SerialNumber("C");
			ConfigurationManager cm = new ConfigurationManager();
			string serialNumber = cm.Read(regKey);
			return this.ValidityCheck1(serialNumber);
		}

		public bool Register(string serialNumber)
		{
			bool validity = this.ValidityCheck1(serialNumber);
			bool writeStatus = false;
			if (validity == true) 
			{
				HardDiskProperties hdp = new HardDiskProperties();
				string regKey = "LIC" + hdp.SerialNumber("C");
				ConfigurationManager cm = new ConfigurationManager();
				writeStatus = cm.Write(regKey, serialNumber);
			}
			return writeStatus;
		}

		public bool ValidityCheck1(string serialNumber)
		{
			// This guard also keeps Substring(0, 16) in range.
			if (serialNumber.Length < 16)
			{
				return false;
			}

			string input = this.Decode(serialNumber).Substring(0, 16);
			int[] n = new int[16];
			string ss; int ii, i;
			for (i = 0; i < input.Length; i++)
			{
				ss = input.Substring(i, 1); ii = Convert.ToInt32(ss);
				n[i] = ii;
			}

			bool validity = true;

			// Digits 8 to 11 are checks on digits 4 to 7, weighted 8, 7, 6 and 5, plus digit 7,
			// taken mod 10. For example, n[4]=3 and n[7]=2 require n[8]=(24+2)%10=6.
			if (n[8] != (( n[4] * 8 ) + n[7]) % 10){ validity = false; }
			if (n[9] != (( n[5] * 7 ) + n[7]) % 10){ validity = false; }
			if (n[10] != (( n[6] * 6 ) + n[7]) % 10){ validity = false; }
			if (n[11] != (( n[7] * 5 ) + n[7]) % 10){ validity = false; }
			// Digits 12 to 15 mirror digits 3 down to 0.
			if (n[12] != n[3]){ validity = false; }
			if (n[13] != n[2]){ validity = false; }
			if (n[14] != n[1]){ validity = false; }
			if (n[15] != n[0]){ validity = false; }

			return validity;
		}

		public bool ValidityCheck2(string serialNumber, string productId, string versionId, string systemId)
		{
			bool validity = true;
			Network net = new Network();
			string response = 
				net.GetURL("http://www.melsafen.example/registration/ServiceA.asp?A=" + 
				serialNumber + "&" + 
				"B=" + productId + "&" +
				"C=" + versionId + "&" +
				"D=" + systemId);

			try
			{
				// Only the exact reply "False" rejects. A network failure gives "n/a", so it
				// counts as valid.
				if (response == bool.FalseString) {validity = false;}
			}
			catch
			{
				validity = true;
			}
			
			return validity;
		}

		private string Decode(string code)
		{
			string decoded = "";
			string s;
			int i;
			for (int n = 0; n < code.Length; n++)
			{
				s = code.Substring(n, 1);
				// A character missing from its row decodes as 9.
				i = this._k[n].IndexOf(s);
				if (i == -1) {i = 9;}
				decoded += i.ToString();
			}
			return decoded;
		}
	}
}
