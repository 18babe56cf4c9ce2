using UnityEngine;

/// <summary>
/// キャンペーンメンバーテーブル
/// </summary>
public class CampaignMemberEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public CampaignMemberEntity () {
	}

	/// <summary>
	/// メンバー番号
	/// </summary>
	public int MemberId { get; set; }

	/// <summary>
	/// 出現日
	/// </summary>
	public int DayStart { get; set; }

	/// <summary>
	/// 撤去日
	/// </summary>
	public int? DayEnd { get; set; }
}
