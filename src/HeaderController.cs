/*
 * Shows GameData's point and ticket counts in two UI texts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 画面上部のヘッダー (ポイントとちゅうせん券の数を表示する)
/// </summary>
public class HeaderController : MonoBehaviour
{
	// ポイント表示テキスト
	public Text PointText;
	// ちゅうせん券表示テキスト
	public Text TicketText;

	void Start()
	{
		DisplayPoint();
	}

	/// <summary>
	/// ポイントとちゅうせん券の表示を更新する
	/// </summary>
	public void DisplayPoint()
	{
		// Values are read fresh on each call, so callers run DisplayPoint again after changing
		// them.
		PointText.text = SingletonMonoBehaviour<GameData>.Instance.Point.ToString();
		TicketText.text = SingletonMonoBehaviour<GameData>.Instance.Ticket.ToString();
	}
}
