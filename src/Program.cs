using System;
using System.IO;
using System.Linq;

namespace SearchCamera
{
	/// <summary>
	/// This program searches for cameras using a string query.
	/// It reads a semicolon-separated file and prints the lines that match the query.
	/// </summary>
	internal class Program
	{
		private static void Main(string[] args)
		{
			// Without a term, Contains("") would match every line.
			if (args.Length == 0)
			{
				Console.WriteLine("Please provide a search term");
				return;
			}

			GetCameras(args);
		}

		private static void GetCameras(string[] searchStrings)
		{
			// Several arguments form one term, so "canon eos" matches that phrase rather than
			// either word.
			var searchString = string.Join(" ", searchStrings);
			var currentDirectory = Environment.CurrentDirectory;
			// The file is resolved against the working directory, not the executable's folder.
			var filePath = currentDirectory + "/cameras-defb.csv";

			// Get the list of cameras from the CSV file
			var cameras =
				File.ReadAllLines(filePath)
					.Skip(1) // skip the header
					.Where(c => c.ToLower().Contains(searchString.ToLower())) // filter out those that don't contain the search string
					.Select(FormatResult) // format the ones that do
					.Where(c => c != null)
					.ToList();

			if (cameras.Count > 0)
			{
				cameras.ForEach(Console.WriteLine);
			}
			else
			{
				Console.WriteLine("No results found");
			}
		}

		/// <summary>
		/// Returns null unless the line has exactly three semicolon-separated fields;
		/// otherwise returns the camera number followed by the fields, joined with " | ".
		/// </summary>
		/// <param name="cameraResult"></param>
		/// <returns></returns>
		private static string FormatResult(string cameraResult)
		{
			var split = cameraResult.Split(';');
			// Lines with more or fewer than three fields become null and are dropped by the
			// caller's second Where.
			if (split.Length == 3)
			{
				// Takes the third dash-separated piece of the first space-separated word in the
				// first field; with fewer than two dashes there it is left empty.
				var cameraNumber = split[0].Split(' ')[0].Split('-').ElementAtOrDefault(2); // [0] is the camera name

				// put the camera number in front of the fields and output it
				return string.Join(" | ", new[] { cameraNumber }.Concat(split));
			}

			return null;
		}
	}
}
