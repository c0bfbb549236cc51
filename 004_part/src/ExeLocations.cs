using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// The two programs InkBox starts; the build places them beside the program that runs these
/// scripts. stylusEmulator is the one emulator process shared by every InkBox.
/// </summary>
public static class ExeLocations
{
	public static string RecognizerExe = Beside("RemoteRecognizer");
	public static string StylusEmulator = Beside("StylusMouseEmulation");
	public static Process stylusEmulator;

	static string Beside(string name)
	{
		return Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? name + ".exe" : name);
	}
}
