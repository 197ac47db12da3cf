// Stand-in for EncryptedPlayerPrefs, a third-party script no registry serves: a small working
// replacement over PlayerPrefs. Each value is stored with a check made from it and `keys`; a Get
// whose check fails (a value edited by hand) returns the default.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	public static string[] keys = new string[0];

	static string Check(string key, string value)
	{
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(key + "\n" + value + "\n" + string.Join("\n", keys)));
		return Convert.ToHexString(hash, 0, 8);
	}

	static void Set(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
		PlayerPrefs.SetString(key + "_c", Check(key, value));
	}

	static string Get(string key)
	{
		if (!PlayerPrefs.HasKey(key)) return null;
		string value = PlayerPrefs.GetString(key);
		return PlayerPrefs.GetString(key + "_c") == Check(key, value) ? value : null;
	}

	public static void SetString(string key, string value) { Set(key, value); }
	public static void SetInt(string key, int value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
	public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }

	public static string GetString(string key, string defaultValue = "") { return Get(key) ?? defaultValue; }
	public static float GetFloat(string key, float defaultValue = 0f)
	{
		float v;
		return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
	}
}
