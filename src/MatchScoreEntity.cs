/// <summary>
/// 試合得点テーブル
/// </summary>
public class MatchScoreEntity
{
	/// <summary>
	/// ダメージの上限
	/// </summary>
	public double Damage { get; set; }

	/// <summary>
	/// 0点の確率
	/// </summary>
	public int Score_0 { get; set; }

	/// <summary>
	/// 1点の確率
	/// </summary>
	public int Score_1 { get; set; }

	/// <summary>
	/// 2点の確率
	/// </summary>
	public int Score_2 { get; set; }

	/// <summary>
	/// 3点の確率
	/// </summary>
	public int Score_3 { get; set; }

	/// <summary>
	/// 4点の確率
	/// </summary>
	public int Score_4 { get; set; }

	/// <summary>
	/// 5点の確率
	/// </summary>
	public int Score_5 { get; set; }

	/// <summary>
	/// 6点の確率
	/// </summary>
	public int Score_6 { get; set; }

	/// <summary>
	/// 7点の確率
	/// </summary>
	public int Score_7 { get; set; }

	/// <summary>
	/// 8点の確率
	/// </summary>
	public int Score_8 { get; set; }

	/// <summary>
	/// 9点の確率
	/// </summary>
	public int Score_9 { get; set; }
}
