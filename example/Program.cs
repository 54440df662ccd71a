// The console start of the game on the engine stand-in of stubs/: it builds the scene named on the
// command line (CarSelect by default) and reads a player's commands, one a line, until the input
// ends (see README.md).
using System;

public static class Program
{
	public static void Main(string[] args){
		Console.Write(Commands.Start(args.Length > 0 ? args[0] : "CarSelect"));
		string line;
		while((line = Console.ReadLine()) != null){
			if(Console.IsInputRedirected) Console.WriteLine("> " + line);
			Console.Write(Commands.Run(line));
		}
	}
}
