using System.Diagnostics;
using Xunit;

/// <summary>
/// The lobby's jobs with copies of the start as their own processes, as two users run them: A hosts
/// the game, B lists and joins it.
/// </summary>
public class LobbyTests
{
	/// <summary>Starts a copy that types the commands, and reads what it printed for them.</summary>
	static (Process copy, string output) Start(string commands)
	{
		Process copy = Process.Start(new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
		copy.StandardInput.Write(commands + "\nend of commands\n");
		string output = "", line;
		while ((line = copy.StandardOutput.ReadLine()) != null && !line.EndsWith("end of commands"))
			output += line + "\n";
		return (copy, output);
	}

	/// <summary>The copy's input ends, so it ends and its port is free again.</summary>
	static void End(Process copy)
	{
		copy.StandardInput.Close();
		copy.WaitForExit();
	}

	static string Run(string commands)
	{
		(Process copy, string output) = Start(commands);
		End(copy);
		return output;
	}

	static (Process copy, string output) Host() => Start("click Play\nclick Start Server");

	[Fact]
	public void StartServerHostsTheGameAndTheLobbyButtonsGo()
	{
		(Process host, string output) = Host();
		End(host);
		Assert.Contains("Connecting to Server\nConnected to Server\nRegistered Server\n", output);
		Assert.DoesNotContain("gui Button", output.Substring(output.IndexOf("Registered Server")));
	}

	[Fact]
	public void RefreshListsTheHostedGame()
	{
		Process host = Host().copy;
		string output = Run("click Play\nclick Refresh");
		End(host);
		Assert.Contains("Refreshing Hosts\n1\n", output);
		Assert.Contains("gui Button King Of The Hill\n", output);
	}

	[Fact]
	public void ClickingAListedGameJoinsItOrSaysItIsGone()
	{
		Process host = Host().copy;
		string output = Run("click Play\nclick Refresh\nclick King Of The Hill\nshow");
		End(host);
		Assert.Contains("NetworkPlayer(Clone) (0.00, 0.00, 5.00)", output);
		Assert.Contains("Could not connect to server: ConnectionFailed", Run("click Play\nclick Refresh\nclick King Of The Hill"));
	}
}
