using UnityEngine;
using Mono.Data.Sqlite;
using System.Xml.Serialization;

/// <summary>
/// 試合結果コメントテーブル
/// </summary>
public class MatchResultEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public MatchResultEntity () {
	}

	/// <summary>
	/// 結果番号
	/// </summary>
	public int ResultId { get; set; }

	/// <summary>
	/// 試合結果
	/// </summary>
	public int Result { get; set; }

	/// <summary>
	/// 得失点差
	/// </summary>
	public int PointDifference { get; set; }

	/// <summary>
	/// 獲得ポイント
	/// </summary>
	public int Point { get; set; }

	/// <summary>
	/// コメント
	/// </summary>
	public string Comment_0 { get; set; }

	/// <summary>
	/// コメント
	/// </summary>
	public string Comment_1 { get; set; }

	/// <summary>
	/// コメント
	/// </summary>
	public string Comment_2 { get; set; }

	/// <summary>
	/// コメント
	/// </summary>
	public string Comment_3 { get; set; }

	/// <summary>
	/// コメント
	/// </summary>
	public string Comment_4 { get; set; }

	/// <summary>
	/// 相手チームコメント番号
	/// </summary>
	public int EnemyTeamCommentId { get; set; }
}
