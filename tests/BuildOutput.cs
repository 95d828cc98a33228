/*
 * Lets the tests find and run the built programs. Folder walks up from the test's base directory
 * to the first bin/ that holds libadvapi32.so, and Start launches a program there with both output
 * streams redirected for the caller to read.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The service, InstallUtil and the stand-ins run as their users run them, from the shared bin/ folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class BuildOutput
{
	public static string Folder
	{
		get
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string bin = Path.Combine(dir.FullName, "bin");
				if (File.Exists(Path.Combine(bin, "libadvapi32.so")))
					return bin;
			}
			throw new DirectoryNotFoundException("bin/ with libadvapi32.so");
		}
	}

	public static Process Start(string fileName, string arguments, string workingDirectory)
	{
		ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
		info.WorkingDirectory = workingDirectory;
		// UseShellExecute must be false, or the redirection is not allowed.
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		info.RedirectStandardError = true;
		return Process.Start(info);
	}
}
