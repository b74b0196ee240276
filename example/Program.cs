using System;
using UnityEngine;

/// <summary>
/// The start: loads the scene, then takes one command a line from standard input until the input
/// ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host host = new Host();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			host.Run(line);
		}
	}
}
