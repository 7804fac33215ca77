/*
 * Runs NUnit tests on the About window, settings, the volume serial lookup, registration checks,
 * process starting and the online check. Several tests can rewrite the program's config file.
 * SetUp therefore copies its text, and TearDown writes it back so each test starts from the same
 * file. The online tests send requests through the default web proxy, which one test swaps out and
 * restores.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using NUnit.Framework;
using Melsafen.Resources;

namespace Melsafen.Tests
{
	/// <summary>
	/// Tests of the About window and its helpers, run under Mono and Xvfb with the stand-ins of stubs/.
	/// </summary>
	[TestFixture]
	public class MelsafenTests
	{
		/// <summary>
		/// The config path is the full path of the assembly that holds frmAbout with ".config"
		/// appended, so Melsafen.exe becomes Melsafen.exe.config.
		/// </summary>
		private string _configPath = typeof(frmAbout).Assembly.Location + ".config";
		private string _configText;

		[SetUp]
		public void SaveConfig()
		{
			_configText = File.ReadAllText(_configPath);
		}

		[TearDown]
		public void RestoreConfig()
		{
			File.WriteAllText(_configPath, _configText);
		}

		[TestCase(false, "UNREGISTERED VERSION")]
		[TestCase(true, "REGISTERED VERSION")]
		public void AboutWindowShowsRegistrationAndVersion(bool registered, string expected)
		{
			using (frmAbout about = new frmAbout())
			{
				about.Registered = registered;
				// Show raises Load, which the designer wires to frmAbout_Load, so the labels are
				// read only after that handler has run.
				about.Show();
				Assert.AreEqual(expected, about.Controls.Find("lblReg", true)[0].Text);
				Version version = typeof(frmAbout).Assembly.GetName().Version;
				StringAssert.EndsWith(" Version " + version.Major + "." + version.Minor, about.Controls.Find("lblVersion", true)[0].Text);
			}
		}

		[Test]
		public void SettingsReadGivesDefaultsForMissingOrMalformedKeys()
		{
			ConfigurationManager cm = new ConfigurationManager();
			Assert.AreEqual("", cm.Read("Missing"));
			Assert.AreEqual("not a number", cm.Read("Malformed"));
			Assert.AreEqual(7, cm.ReadInt("Missing", 7));
			Assert.AreEqual(7, cm.ReadInt("Malformed", 7));
			Assert.IsTrue(cm.ReadBool("Missing", true));
			Assert.IsFalse(cm.ReadBool("Malformed", false));
		}

		[Test]
		public void SettingsWriteAddsThenUpdatesKeyInExeConfig()
		{
			ConfigurationManager cm = new ConfigurationManager();
			Assert.IsTrue(cm.Write("Count", 1));
			// A second write to the same key must update it in place, so exactly one add element
			// remains, holding the later value.
			Assert.IsTrue(cm.Write("Count", 2));
			XmlDocument config = new XmlDocument();
			config.Load(_configPath);
			XmlNodeList added = config.SelectNodes("/configuration/appSettings/add[@key='Count']");
			Assert.AreEqual(1, added.Count);
			Assert.AreEqual("2", added[0].Attributes["value"].Value);
		}

		[Test]
		public void VolumeSerialIsAStableNumber()
		{
			HardDiskProperties hdp = new HardDiskProperties();
			string serial = hdp.SerialNumber("C");
			Assert.That(serial, Does.Match("^[0-9]+$"));
			Assert.AreEqual(serial, hdp.SerialNumber("C"));
		}

		[Test]
		public void RegistrationRefusesInvalidSerials()
		{
			Registration registration = new Registration();
			Assert.IsFalse(registration.CheckRegistration());
			Assert.IsFalse(registration.ValidityCheck1("123456789012345"));
			Assert.IsFalse(registration.ValidityCheck1("0000000000000000"));
			Assert.IsFalse(registration.Register("0000000000000000"));
			// A refused Register must leave the config text exactly as SetUp saved it.
			Assert.AreEqual(_configText, File.ReadAllText(_configPath));
		}

		[Test]
		public void ProcessStarterTellsWhetherTheProgramStarted()
		{
			ProcessStarter ps = new ProcessStarter();
			Assert.IsTrue(ps.Start("/bin/true"));
			Assert.IsFalse(ps.Start("/no/such/program"));
		}

		[Test]
		public void OnlineCheckIsRefusedByTheRegistrationServer()
		{
			Assert.AreEqual("False", new Network().GetURL("http://www.melsafen.example/registration/ServiceA.asp?A=1"));
			Assert.IsFalse(new Registration().ValidityCheck2("0000000000000000", "1", "1.0", "2"));
		}

		[Test]
		public void OnlineCheckPassesWhenNothingAnswers()
		{
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			// With a proxy that nothing answers, GetURL is expected to return "n/a" and
			// ValidityCheck2 to pass.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
			try
			{
				Assert.AreEqual("n/a", new Network().GetURL("http://www.melsafen.example/"));
				Assert.IsTrue(new Registration().ValidityCheck2("0000000000000000", "1", "1.0", "2"));
			}
			finally
			{
				// Restoring in finally keeps later tests off the unanswered proxy even when an
				// assertion throws.
				WebRequest.DefaultWebProxy = proxy;
			}
		}
	}
}
