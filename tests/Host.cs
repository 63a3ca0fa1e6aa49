using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game's host as the README does, in a process of its own so that every test begins
/// from a fresh start at scene 0, and passes it the commands on standard input.
/// </summary>
static class Host
{
	public static string Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "player.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		using Process host = Process.Start(start);
		host.ErrorDataReceived += (sender, e) => { };
		host.BeginErrorReadLine();
		host.StandardInput.Write(string.Join("\n", commands) + "\n");
		host.StandardInput.Close();
		string output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		return output;
	}

	/// <summary>What each look printed, in order: its scene, controls and objects.</summary>
	public static string[] Looks(string output) => output.Split("look: ").Skip(1)
		.Select(look => string.Join("\n", look.Split('\n').TakeWhile((line, i) => i == 0 || line.Split(' ')[0] is "Box" or "Label" or "Button" or "object")))
		.ToArray();

	public static int Count(string output, string line) => output.Split('\n').Count(l => l == line);

	/// <summary>The commands repeated n times, as lines of one argument to Play.</summary>
	public static string Repeat(int n, params string[] commands) => string.Join("\n", Enumerable.Repeat(string.Join("\n", commands), n));
}
