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
				Game.Do (line);
	}
}
