using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// コーチテーブル
/// </summary>
public class CoachEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public CoachEntity () {
	}

	/// <summary>
	/// 通し番号
	/// </summary>
	public int SerialId { get; set; }

	/// <summary>
	/// 表示名
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// 正確な名前
	/// </summary>
	public string Name2 { get; set; }
	
	/// <summary>
	/// 行動テーブル
	/// </summary>
	public int SkillId { get; set; }

	/// <summary>
	/// 解放ターン
	/// </summary>
	public int UnlockTurn { get; set; }

	/// <summary>
	/// 金額
	/// </summary>
	public int Price { get; set; }

	/// <summary>
	/// 画像番号
	/// </summary>
	public string PictureId { get; set; }

	/// <summary>
	/// 性格
	/// </summary>
	public string Personality { get; set; }
}
