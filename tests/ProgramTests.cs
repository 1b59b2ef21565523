/*
 * Runs the program in-process against a fixed five-row CSV and compares its console text for a
 * matching search, a search with no match, and no arguments.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace SearchCamera.Tests
{
	/// <summary>
	/// Runs the program through its entry point, in a temporary working directory with its own CSV.
	/// </summary>
	public class ProgramTests
	{
		private static string Run(params string[] args)
		{
			var folder = Directory.CreateTempSubdirectory().FullName;
			// The header row also contains both words, and the 104 row has a fourth field; the
			// expected output leaves both out.
			File.WriteAllLines(folder + "/cameras-defb.csv", new[]
			{
				"Market Square camera;Latitude;Longitude",
				"XYZ-CM-101 Market Square north;52.0901;5.1212",
				"XYZ-CM-102 Market Road;52.0890;5.1100",
				"XYZ-CM-103 market square south;52.0899;5.1210",
				"CM105 Market Square west;52.0902;5.1213",
				"XYZ-CM-104 Market Square east;52.0900;5.1215;extra",
			});
			var output = new StringWriter();
			Environment.CurrentDirectory = folder;
			Console.SetOut(output);
			// Main is static, so it is invoked with a null target, and args is passed as its
			// single parameter.
			Assembly.Load("SearchCamera").EntryPoint.Invoke(null, new object[] { args });
			return output.ToString();
		}

		[Fact]
		public void PrintsTheRowsThatContainThePhrase()
		{
			var expected = string.Join(Environment.NewLine,
				"101 | XYZ-CM-101 Market Square north | 52.0901 | 5.1212",
				"103 | XYZ-CM-103 market square south | 52.0899 | 5.1210",
				" | CM105 Market Square west | 52.0902 | 5.1213",
				"");
			// Case is ignored here: 103 is lowercase yet printed, while 102, which lacks "square",
			// is not.
			Assert.Equal(expected, Run("MARKET", "square"));
		}

		[Theory]
		[InlineData("Please provide a search term")]
		[InlineData("No results found", "harbour")]
		public void PrintsAMessageWithoutTermOrMatch(string message, params string[] args)
		{
			// The first case gives no extra values, so params yields an empty args array.
			Assert.Equal(message + Environment.NewLine, Run(args));
		}
	}
}
