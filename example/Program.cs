// Starts the game and runs the console's commands, one a line, printing the screen after each.
using System;
using System.IO;

Game.Start (Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt"));
Console.Write (Game.Show ());
string line;
while (!Game.quit && (line = Console.ReadLine ()) != null)
	Console.Write (Game.Command (line));
