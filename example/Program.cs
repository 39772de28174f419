// The example: plays Unity's part for the game's scripts. It builds the named scene (Menu_AS2015
// when none is named) and reads commands from standard input until it ends; see README.
using System;

public static class Program
{
	public static void Main (string[] args)
	{
		Game.Boot ("AppleShooter.prefs", args.Length > 0 ? args [0] : "Menu_AS2015");
		string line;
		while ((line = Console.ReadLine ()) != null)
			if (line.Trim () != "")
				try {
					Game.Do (line);
				} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
					Console.WriteLine ("not a command: " + line);
				}
	}
}
