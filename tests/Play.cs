using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One launch of the game through its host, with a saved-game file of its own, played by typed
/// commands; each call answers what the host printed.
/// </summary>
public sealed class Play : IDisposable
{
	public readonly string save = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".json");
	public Host host;

	public string Start()
	{
		return Printed(() => host = new Host(save));
	}

	public string Do(params string[] commands)
	{
		return Printed(() => {
			foreach(string command in commands)
				host.Command(command);
		});
	}

	static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.DoesNotContain("[exception]", printed.ToString());
		return printed.ToString();
	}

	public void Dispose()
	{
		File.Delete(save);
		Environment.SetEnvironmentVariable("FB_FIRST_NAME", null);
	}
}
