// The start: plays the engine's and the player's part for the game's code, one command a line on standard input.
using System;

public static class Program
{
	public static int Main()
	{
		GameHost host = new GameHost();
		host.Start();
		string line;
		while (!host.HasQuit && (line = Console.ReadLine()) != null)
		{
			host.Do(line);
		}
		host.Quit();
		return 0;
	}
}
