// The example host: commands on standard input, one a line (see README.md). When the input ends
// the app goes to the background (OnApplicationPause(true)), and PlayerPrefs are written.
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
		Engine.Pause(true);
		PlayerPrefs.Save();
	}
}
