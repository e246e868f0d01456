// Stand-in for the secure-prefs plug-in: each value is kept in PlayerPrefs as an encoded string
// with a check made from SecurePrefs.keys; a value whose check fails reads 0.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class SecurePrefs
{
	public static string[] keys;

	static string check(string key, string value)
	{
		byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(string.Join("|", keys) + "|" + key + "|" + value));
		return Convert.ToHexString(hash, 0, 8);
	}

	public static void SetInt(string key, int value)
	{
		string encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.ToString()));
		PlayerPrefs.SetString(key, encoded + ":" + check(key, encoded));
	}

	public static int GetInt(string key)
	{
		string[] parts = PlayerPrefs.GetString(key).Split(':');
		if (parts.Length != 2 || parts[1] != check(key, parts[0])) return 0;
		return int.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(parts[0])));
	}
}
