using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// イベントテーブル
/// </summary>
public class EventEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public EventEntity () {
	}

	/// <summary>
	/// 通し番号
	/// </summary>
	public int SerialId { get; set; }


	/// <summary>
	/// 発生ターン
	/// </summary>
	public int HappenTurn { get; set; }

	/// <summary>
	/// イベント番号
	/// </summary>
	public int EventId { get; set; }

	/// <summary>
	/// 条件式
	/// </summary>
	public int Condition { get; set; }

	/// <summary>
	/// 判定･発動ターン 
	/// </summary>
	public int? JudgeTurn { get; set; }

	/// <summary>
	/// 相性タイプ
	/// </summary>
	public int? MatchAttribute { get; set; }

	/// <summary>
	/// 敵チーム
	/// </summary>
	public int? EnemyTeamId { get; set; }

	/// <summary>
	/// ノベル用 イベント名称
	/// </summary>
	public string EventName { get; set; }

	/// <summary>
	/// メッセージ
	/// </summary>
	public string Message { get; set; }

	/// <summary>
	/// 画像番号
	/// </summary>
	public string PictureId { get; set; }
}
