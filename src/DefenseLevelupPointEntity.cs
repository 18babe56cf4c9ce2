/// <summary>
/// 守備適性レベルアップポイントテーブル（1行が1ポジション）
/// </summary>
public class DefenseLevelupPointEntity
{
	/// <summary>
	/// Fからのポイント
	/// </summary>
	public int F { get; set; }

	/// <summary>
	/// Eからのポイント
	/// </summary>
	public int E { get; set; }

	/// <summary>
	/// Dからのポイント
	/// </summary>
	public int D { get; set; }

	/// <summary>
	/// Cからのポイント
	/// </summary>
	public int C { get; set; }

	/// <summary>
	/// Bからのポイント
	/// </summary>
	public int B { get; set; }

	/// <summary>
	/// Aからのポイント
	/// </summary>
	public int A { get; set; }

	/// <summary>
	/// Sからのポイント
	/// </summary>
	public int S { get; set; }
}
