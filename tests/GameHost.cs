using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

// Runs the game as a user runs it: the game server stand-in, then the headless player fed a script of
// commands (tap, type, wait, look, quit) on a data folder of its own. Both are the built programs.
public static class GameHost
{
	static Process gServer;
	// A new user's start: the welcome box, the country's OK, yes; then HorseInfo with the starter horse.
	public static readonly string[] gNewUser = { "wait 4", "tap 750 510", "wait 1", "tap 428 390", "wait 1", "tap 600 514", "wait 3" };
	static readonly string gConfigDir = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name + "/net10.0/";
	public static readonly string gRoot = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));

	static Process Start(string lProgram, string lArgs)
	{
		var lInfo = new ProcessStartInfo("dotnet", "\"" + Path.Combine(gRoot, "stubs", lProgram, "bin", gConfigDir, lProgram + ".dll") + "\" " + lArgs)
		{ RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
		lInfo.Environment["UNITY_QUIET"] = "1";
		return Process.Start(lInfo);
	}

	// The game server stand-in on LangF's base port, started once for the test run (tests in parallel call it at once).
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public static void EnsureServer() { if (gServer == null) StartServer(""); }

	// A fresh game server stand-in, its schedule counted from now, with the arguments given (e.g. "--keycodes A:3").
	// A test that moves its game time on or starts it otherwise starts a plain one again when it ends.
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public static void StartServer(string lArgs)
	{
		if (gServer == null) AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (!gServer.HasExited) gServer.Kill(); };
		else if (!gServer.HasExited) { gServer.Kill(); gServer.WaitForExit(); }
		gServer = Start("GameServer", "--port " + LangF.gDefaultLoginPort + " " + lArgs);
		gServer.OutputDataReceived += (s, e) => { };
		gServer.BeginOutputReadLine();
		for (int lTry = 0; lTry < 100; lTry++)
		{
			try { using (new TcpClient("127.0.0.1", LangF.gDefaultLoginPort)) return; }
			catch (SocketException) { System.Threading.Thread.Sleep(100); }
		}
		throw new Exception("the game server stand-in did not start");
	}

	// Moves the server's game time on (its schedules, cups and champion week).
	public static void Advance(double lMinutes)
	{
		gServer.StandardInput.WriteLine("advance " + lMinutes);
		System.Threading.Thread.Sleep(500);
	}

	public static string NewDataDir()
	{
		string lDir = Path.Combine(Path.GetTempPath(), "horse-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(lDir);
		return lDir;
	}

	// Runs the player on lDataDir with the commands, one a line, and gives back all it printed.
	public static string Play(string lDataDir, params string[] lCommands)
	{
		EnsureServer();
		var lPlayer = Start("Player", "--data \"" + lDataDir + "\"");
		var lErr = lPlayer.StandardError.ReadToEndAsync();
		var lOut = lPlayer.StandardOutput.ReadToEndAsync();
		foreach (string lCommand in lCommands) lPlayer.StandardInput.WriteLine(lCommand);
		lPlayer.StandardInput.WriteLine("quit");
		lPlayer.StandardInput.Close();
		if (!lPlayer.WaitForExit(300000)) { lPlayer.Kill(); throw new TimeoutException("the player did not quit"); }
		return lOut.Result + lErr.Result;
	}
}
