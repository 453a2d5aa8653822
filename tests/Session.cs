using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

// Starts the built example as its own process, as a user does, types the commands and splits what
// it printed into screens, each ending with its "objects:" line: screen 0 is the first start,
// screen N what command N brought.
static class Session
{
	public static string[] Play(params string[] commands)
	{
		var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using var process = Process.Start(start);
		process.StandardInput.Write(string.Join("\n", commands) + "\n");
		process.StandardInput.Close();
		var screens = new List<string>();
		var screen = "";
		for (string line; (line = process.StandardOutput.ReadLine()) != null;)
		{
			screen += line + "\n";
			if (line.StartsWith("objects: "))
			{
				screens.Add(screen);
				screen = "";
			}
		}
		process.WaitForExit();
		return screens.ToArray();
	}
}
