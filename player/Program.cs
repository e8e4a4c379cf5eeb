// The start: boots the game as Unity would and reads the player's commands from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	// line -> how many consecutive frames printed it, and the last of them
	static Dictionary<string, int[]> runs = new Dictionary<string, int[]>();

	public static void Main()
	{
		Engine.Output = Print;
		Scenes.Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0)
				continue;
			Flush(int.MaxValue);
			Console.WriteLine("> " + line.Trim());
			try
			{
				Commands.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: " + e.Message);
			}
		}
		Flush(int.MaxValue);
	}

	// A line that repeats on consecutive frames within one command is printed once, and its count when the run
	// or the command ends.
	static void Print(string line)
	{
		int frame = Time.frameCount;
		Flush(frame);
		int[] run;
		if (runs.TryGetValue(line, out run) && run[1] == frame - 1)
		{
			run[0]++;
			run[1] = frame;
			return;
		}
		if (run == null)
			runs[line] = new[] { 1, frame };
		Console.WriteLine(line);
	}

	static void Flush(int frame)
	{
		foreach (KeyValuePair<string, int[]> r in runs.Where(r => r.Value[1] < frame - 1).ToList())
		{
			if (r.Value[0] > 1)
				Console.WriteLine(r.Key + " (on " + r.Value[0] + " frames)");
			runs.Remove(r.Key);
		}
	}
}
