using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GameData の保存・読み込みの補助 (フラグリストと日時を PlayerPrefs に置く)
/// </summary>
public static class GameDataUtil
{
	/// <summary>
	/// フラグを 32 個まで一つの int のビットにして保存する
	/// </summary>
	public static void SaveBoolList(string key, List<bool> list)
	{
		int bits = 0;
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i])
			{
				bits |= 1 << i;
			}
		}
		PlayerPrefs.SetInt(key, bits);
	}

	/// <summary>
	/// 32 個のフラグを読み込む (保存が無ければすべて false)
	/// </summary>
	public static List<bool> LoadBoolList(string key)
	{
		int bits = PlayerPrefs.GetInt(key, 0);
		List<bool> list = new List<bool>();
		for (int i = 0; i < 32; i++)
		{
			list.Add((bits & (1 << i)) != 0);
		}
		return list;
	}

	/// <summary>
	/// 日時を保存する (null ならキーを消す)
	/// </summary>
	public static void SaveDateTimeData(string key, DateTime? value)
	{
		if (value == null)
		{
			PlayerPrefs.DeleteKey(key);
			return;
		}
		PlayerPrefs.SetString(key, value.Value.ToBinary().ToString());
	}

	/// <summary>
	/// 日時を読み込む (保存が無ければ null)
	/// </summary>
	public static DateTime? LoadDateTimeData(string key)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return null;
		}
		return DateTime.FromBinary(long.Parse(PlayerPrefs.GetString(key)));
	}
}
