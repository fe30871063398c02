// The start: builds the splash scene, then runs the player's commands (stdin or a piped file), frame by frame.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Player.Boot();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Player.Do(line);
	}
}
