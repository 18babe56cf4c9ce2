/// <summary>
/// 対戦校詳細テーブル
/// </summary>
public class EnemyTeamDetailEntity
{
	/// <summary>
	/// チームID（相手テーブル）
	/// </summary>
	public int TeamId { get; set; }

	/// <summary>
	/// 学校名
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// スコアボード名
	/// </summary>
	public string ScoreboardName { get; set; }

	/// <summary>
	/// 10点差以上の勝利時の獲得ポイント
	/// </summary>
	public int Point1 { get; set; }

	/// <summary>
	/// 勝利時の獲得ポイント
	/// </summary>
	public int Point2 { get; set; }

	/// <summary>
	/// 敗北時の獲得ポイント
	/// </summary>
	public int Point3 { get; set; }

	/// <summary>
	/// 10点差以上の敗北時の獲得ポイント
	/// </summary>
	public int Point4 { get; set; }

	/// <summary>
	/// 勝利コメント1
	/// </summary>
	public string CommentWin1 { get; set; }

	/// <summary>
	/// 勝利コメント2
	/// </summary>
	public string CommentWin2 { get; set; }

	/// <summary>
	/// 敗北コメント1
	/// </summary>
	public string CommentLose1 { get; set; }

	/// <summary>
	/// 敗北コメント2
	/// </summary>
	public string CommentLose2 { get; set; }
}
