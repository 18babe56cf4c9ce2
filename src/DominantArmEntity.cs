using UnityEngine;
using Mono.Data.Sqlite;
using System.Xml.Serialization;

/// <summary>
/// 利き腕テーブル
/// </summary>
public class DominantArmEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public DominantArmEntity () {
	}

	/// <summary>
	/// 利き腕番号
	/// </summary>
	public int DominantArmId { get; set; }

	/// <summary>
	/// 利き腕
	/// </summary>
	public string DominantArm
	{ get; set; }

	/// <summary>
	/// 補正値　パワー
	/// </summary>
	public string Effecct
	{ get; set; }
}
