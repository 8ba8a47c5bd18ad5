/*
 * Checks that a missing key reads as empty, that a rewrite replaces a value and leaves other keys
 * alone, and that section and key names match in any case.
 */
using System.IO;
using Xunit;

namespace ElveLia.Tests
{
	// IniFile through the kernel32 replacement in stubs/kernel32.
	public class IniFileTests
	{
		[Fact]
		public void WritesReadsBackAndKeepsTheOtherKeys()
		{
			string path = Path.Combine(Path.GetTempPath(), "elvelia-ini-test.ini");
			File.Delete(path);
			var ini = new IniFile(path);

			Assert.Equal("", ini["GENERAL", "MISSING"]);
			ini["GENERAL", "TITLEMODE"] = "1";
			ini["GENERAL", "OPACITY"] = "80";
			ini["GENERAL", "TITLEMODE"] = "0";

			Assert.Equal("0", ini["GENERAL", "TITLEMODE"]);
			Assert.Equal("80", ini["general", "opacity"]);
			Assert.Equal("", ini["OTHER", "TITLEMODE"]);
		}
	}
}
