// The example host: commands on standard input, one a line (see README.md). Saves PlayerPrefs on exit.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host host = new Host();
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.Write(host.Run(line));
		PlayerPrefs.Save();
	}
}
