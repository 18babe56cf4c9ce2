using UnityEngine;

/// <summary>
/// キャンペーンテーブル
/// </summary>
public class CampaignEntity
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public CampaignEntity () {
	}

	/// <summary>
	/// キャンペーン開始日
	/// </summary>
	public int DayStart { get; set; }

	/// <summary>
	/// キャンペーン終了日
	/// </summary>
	public int? DayEnd { get; set; }

	/// <summary>
	/// 配布チケット
	/// </summary>
	public int TicketId { get; set; }

	/// <summary>
	/// 配布ポイント
	/// </summary>
	public int PaymentId { get; set; }

	/// <summary>
	/// 初回種類争奪戦相手
	/// </summary>
	public int FirstMemberId { get; set; }

	/// <summary>
	/// スカウトお知らせ
	/// </summary>
	public int ScoutId { get; set; }

	/// <summary>
	/// コメント
	/// </summary>
	public string Comment { get; set; }
}
