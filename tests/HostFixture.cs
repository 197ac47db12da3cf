// Test helpers: a fresh host per test (engine state, saved prefs in a temp file, bridge calls),
// and reflection access to the scripts' private fields.
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Fresh
{
	public static Host Host(int width = 960, int height = 640)
	{
		Engine.Clear();
		Engine.log.Clear();
		zUnity.MyNDK.calls.Clear();
		PlayerPrefs.Reload(Path.GetTempFileName());
		Screen.width = width;
		Screen.height = height;
		Time.deltaTime = 1f / 30f;
		Application.targetFrameRate = -1;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		return new Host();
	}

	public static T Script<T>() where T : class
	{
		return Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public static object Get(object target, string field)
	{
		return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
	}

	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}
}
