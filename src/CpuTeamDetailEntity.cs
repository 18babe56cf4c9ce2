using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// CPUチーム詳細テーブル
/// </summary>
public class CpuTeamDetailEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public CpuTeamDetailEntity () {
	}

	/// <summary>
	/// チーム番号
	/// </summary>
	public int TeamId { get; set; }

	/// <summary>
	/// 名称
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// スコアボード表示名
	/// </summary>
	public string ScoreboardName { get; set; }

	/// <summary>
	/// コメント
	/// </summary>
	public string Comment { get; set; }

	/// <summary>
	/// 勝利コメント１
	/// </summary>
	public string CommentWin1 { get; set; }

	/// <summary>
	/// 勝利コメント２
	/// </summary>
	public string CommentWin2 { get; set; }

	/// <summary>
	/// 敗北コメント１
	/// </summary>
	public string CommentLose1 { get; set; }

	/// <summary>
	/// 敗北コメント２
	/// </summary>
	public string CommentLose2 { get; set; }

	/// <summary>
	/// リーダー画像パス
	/// </summary>
	public string LeaderPicturePath { get; set; }
}
