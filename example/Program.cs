// The host's part: builds the scene on the folder named by the first argument, then runs the commands read from standard input.
using System;
using System.IO;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene scene = new Scene(Path.GetFullPath(args[0]));
		Console.Write(scene.Screen());
		string command;
		while ((command = Console.ReadLine()) != null)
		{
			if (command.Trim().Length > 0)
			{
				Console.WriteLine("> " + command);
				Console.Write(scene.Run(command.Trim()));
			}
		}
	}
}
