/*
 * Requests a Tapjoy placement for the chosen content, shows it once the request succeeds, and on
 * dismissal grants the reward, saves GameData and raises OnGetTapjoyReward. placement and
 * contentType carry state from ShowContent to the two static-event handlers, which are hooked only
 * while the component is enabled. The handlers ignore every placement except the latest one, so a
 * second ShowContent before dismissal replaces the tracked placement.
 */
using System;
using UnityEngine;
using TapjoyUnity;

/// <summary>
/// 動画広告とオファーウォールの表示。動画を見終わったら報酬を付与して OnGetTapjoyReward で通知する。
/// </summary>
public class TapjoyManager : MonoBehaviour
{
	/// <summary>
	/// 報酬を付与したときの通知（ポイント、ちゅうせん券、回復した鮮度）
	/// </summary>
	public event Action<int, int, int> OnGetTapjoyReward;

	/// <summary>
	/// 動画視聴で回復する鮮度
	/// </summary>
	private const int MovieAddStamina = 30;

	/// <summary>
	/// オファーウォールのプレースメント名（TapjoyController がこの名前のときに通貨をポイントにする）
	/// </summary>
	private const string OfferWallPlacementName = "other";

	private TJPlacement placement;
	private int contentType;

	void OnEnable()
	{
		TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
		TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
	}

	void OnDisable()
	{
		TJPlacement.OnRequestSuccess -= HandlePlacementRequestSuccess;
		TJPlacement.OnContentDismiss -= HandlePlacementContentDismiss;
	}

	/// <summary>
	/// 動画（偵察・鮮度回復）またはオファーウォールを表示する
	/// </summary>
	/// <param name="type">Constants.TapjoyType（それ以外はオファーウォール）</param>
	public void ShowContent(int type)
	{
		contentType = type;
		string placementName;
		if (type == (int)Constants.TapjoyType.RECON)
		{
			placementName = "recon";
		}
		else if (type == (int)Constants.TapjoyType.STAMINA)
		{
			placementName = "stamina";
		}
		else
		{
			// オファーウォールで得た通貨は TapjoyController がポイントに換える
			placementName = OfferWallPlacementName;
			// The TapjoyController name is set only for the offer wall; video requests leave it
			// unchanged.
			SingletonMonoBehaviour<TapjoyController>.Instance.PlacementName = OfferWallPlacementName;
		}

		placement = TJPlacement.CreatePlacement(placementName);
		placement.RequestContent();
	}

	void HandlePlacementRequestSuccess(TJPlacement requested)
	{
		if (requested == placement)
		{
			placement.ShowContent();
		}
	}

	/// <summary>
	/// 表示を閉じたら報酬を付与して通知する
	/// </summary>
	void HandlePlacementContentDismiss(TJPlacement dismissed)
	{
		if (dismissed != placement)
		{
			return;
		}
		// Cleared first, so a repeated dismiss for the same placement no longer matches and cannot
		// grant the reward twice.
		placement = null;

		int point = 0;
		int addStamina = 0;
		// RECON grants GameReward's movie point plus 30 stamina, STAMINA grants only the 30
		// stamina, and the offer wall grants nothing here.
		if (contentType == (int)Constants.TapjoyType.RECON)
		{
			point = GameReward.GetMovieRewardPoint();
			addStamina = MovieAddStamina;
		}
		else if (contentType == (int)Constants.TapjoyType.STAMINA)
		{
			addStamina = MovieAddStamina;
		}

		SingletonMonoBehaviour<GameData>.Instance.Point += point;
		// 鮮度は回復できたときだけ通知する
		if (addStamina != 0 && !SingletonMonoBehaviour<StaminaController>.Instance.AddStamina(addStamina))
		{
			// When stamina is already full, AddStamina returns false, so listeners are told 0
			// stamina while any point stays added.
			addStamina = 0;
		}
		SingletonMonoBehaviour<GameData>.Instance.Save();

		if (OnGetTapjoyReward != null)
		{
			// The ticket argument is always 0 on this path.
			OnGetTapjoyReward(point, 0, addStamina);
		}
	}
}
