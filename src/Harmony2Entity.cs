using UnityEngine;
using Mono.Data.Sqlite;
using System.Xml.Serialization;

/// <summary>
/// ハーモニー2テーブル
/// </summary>
public class Harmony2Entity
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
	public Harmony2Entity () {
	}

	/// <summary>
	/// ハーモニー2番号
	/// </summary>
	public int Harmony2Id
    { get; set; }

    /// <summary>
    /// ハーモニー番号
    /// </summary>
	public int HarmonyId
    { get; set; }

    /// <summary>
    /// メンバー番号
    /// </summary>
    public int MemberId { get; set; }
}
