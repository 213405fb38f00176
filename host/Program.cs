// dotnet run --project host [--seed N] [--prefs FILE] [--reset|--unlock]
// Builds the first scene, then runs one command a line from standard input (see README).
using System;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int seed = 0;
			string prefs = null, preset = null;
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--seed": seed = int.Parse(args[++i]); break;
					case "--prefs": prefs = args[++i]; break;
					case "--reset": preset = "reset"; break;
					case "--unlock": preset = "unlock"; break;
					default: Console.Error.WriteLine("usage: host [--seed N] [--prefs FILE] [--reset|--unlock]"); return 2;
				}
			}
			var session = new Session(seed, prefs, preset);
			string line;
			while (!session.Quit && (line = Console.ReadLine()) != null)
			{
				try { session.Run(line); }
				catch (ArgumentException e) { Console.WriteLine("? " + e.Message); }
			}
			return 0;
		}
	}
}
