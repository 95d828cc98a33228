using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// InstallUtil.exe run as its users run it, from the build output, against the service manager's
// stand-in keeping its records in a fresh folder.
public class InstallUtilTests : IDisposable
{
	readonly string records = Path.Combine(Path.GetTempPath(), "scm-test-" + Guid.NewGuid().ToString("N"));

	public void Dispose()
	{
		if (Directory.Exists(records))
			Directory.Delete(records, true);
	}

	string Run(string arguments, int expectedExit, string folder = null)
	{
		ProcessStartInfo info = new ProcessStartInfo("mono", "InstallUtil.exe " + arguments);
		info.WorkingDirectory = folder ?? BuildOutput.Folder;
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		info.EnvironmentVariables["SCM_STUB_DIR"] = records;
		using (Process process = Process.Start(info))
		{
			// Output is read to its end before waiting, so a full pipe cannot block the child
			// while the test waits for it to exit.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			Assert.True(expectedExit == process.ExitCode, "InstallUtil " + arguments + " exited " + process.ExitCode + ": " + output);
			return output;
		}
	}

	[Fact]
	public void InstallStartsAnAutostartServiceAndRefusesASecondInstall()
	{
		Assert.Contains("install successfully", Run("/i", 0));
		// Installing also starts the autostart service, so a start right after the install fails.
		Assert.Contains("operation failure", Run("/o WMIService start", 1));
		Assert.Contains("failed to install", Run("/i", 1));
	}

	[Fact]
	public void InstallRefusesAnUnknownStartType()
	{
		string folder = Path.Combine(records, "tool");
		Directory.CreateDirectory(folder);
		foreach (string file in new[] { "InstallUtil.exe", "libadvapi32.so" })
			File.Copy(Path.Combine(BuildOutput.Folder, file), Path.Combine(folder, file));
		File.WriteAllText(Path.Combine(folder, "InstallUtil.exe.config"),
			File.ReadAllText(Path.Combine(BuildOutput.Folder, "InstallUtil.exe.config")).Replace("\"autostart\"", "\"manual\""));
		Assert.Contains("failed to install", Run("/i", 1, folder));
		Assert.Contains("failed to execute operation", Run("/o WMIService start", 1));
	}

	[Fact]
	public void ControlCommandsAreSentOnlyFromStatesThatAllowThem()
	{
		Run("/i", 0);
		Run("/o WMIService pause", 0);
		Assert.Contains("operation failure", Run("/o WMIService pause", 1));
		// A custom command in the allowed range fails while the service is paused, though 128 and
		// 255 succeed on a running service in the test below.
		Assert.Contains("failed to execute operation", Run("/o WMIService 200", 1));
		Run("/o WMIService resume", 0);
		Assert.Contains("operation failure", Run("/o WMIService resume", 1));
		Run("/o WMIService stop", 0);
		Assert.Contains("operation failure", Run("/o WMIService stop", 1));
		Run("/o WMIService start", 0);
	}

	[Fact]
	public void CustomCommandsMustBeNumbersFrom128To255()
	{
		Run("/i", 0);
		Assert.Equal("", Run("/o WMIService 128", 0) + Run("/o WMIService 255", 0));
		Assert.Contains("unknown command: 127", Run("/o WMIService 127", 1));
		Assert.Contains("unknown command: 256", Run("/o WMIService 256", 1));
		Assert.Contains("failed to execute operation", Run("/o WMIService abc", 1));
		Assert.Contains("failed to execute operation", Run("/o NoSuchService start", 1));
	}

	[Fact]
	public void UninstallStopsAPausedServiceThenDeletesIt()
	{
		Run("/i", 0);
		Run("/o WMIService pause", 0);
		Assert.Contains("uninstall successfully", Run("/u", 0));
		Assert.Contains("failed to unistall", Run("/u", 1));
		Assert.Contains("install successfully", Run("/i", 0));
	}

	[Fact]
	public void OtherArgumentCountsPrintTheUsage()
	{
		Assert.Contains("install/uninstall/manipulate", Run("", 1));
		Assert.Contains("install/uninstall/manipulate", Run("/o WMIService", 1));
		// A single unknown switch exits with 1 but prints nothing, unlike the usage cases above.
		Assert.Equal("", Run("/x", 1));
	}
}
