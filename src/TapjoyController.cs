/*
 * Sweeps the player's Tapjoy virtual currency into the game's own points. While PlacementName is
 * non-empty, Update asks Tapjoy for the currency balance, and any non-zero balance is spent in
 * full. The spend response credits that amount to GameData points, but only when PlacementName is
 * "other", and then clears PlacementName to end polling. A separate path creates and re-requests
 * the named placement: on enable when already connected, on connect success, and after content is
 * dismissed. The field wait blocks a second balance request while one is in flight.
 */
using UnityEngine;

public class TapjoyController : SingletonMonoBehaviour<TapjoyController> {
	public string PlacementName;

	/// <summary>
	/// Set when Update sends a balance request. Cleared by placement request success, by both
	/// failure handlers and by the spend response, so polling resumes on a later frame.
	/// </summary>
	private bool wait = false;
	private TapjoyUnity.TJPlacement tjPlacement = null;
	/// <summary>
	/// Carries the balance from the balance response to the spend response, because the spend
	/// handler credits this value and not its own balance argument.
	/// </summary>
	private int tmpBalance;

	void OnEnable()
	{
		TapjoyUnity.TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
		TapjoyUnity.TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
		TapjoyUnity.TJPlacement.OnPurchaseRequest += HandleOnPurchaseRequest;
		TapjoyUnity.TJPlacement.OnRewardRequest += HandleOnRewardRequest;
		TapjoyUnity.Tapjoy.OnConnectSuccess += HandleConnectSuccess;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponse += HandleSpendCurrencyResponse;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponseFailure += HandleSpendCurrencyResponseFailure;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponse += HandleGetCurrencyBalanceResponse;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponseFailure += HandleGetCurrencyBalanceResponseFailure;

		// If Tapjoy is not yet connected, HandleConnectSuccess creates and requests the placement
		// once the connect event fires.
		if (TapjoyUnity.Tapjoy.IsConnected) {
			tjPlacement = TapjoyUnity.TJPlacement.CreatePlacement(PlacementName);
	
			if (tjPlacement != null) {
				tjPlacement.RequestContent();
			}
		}
	}

	void OnDisable()
	{
		TapjoyUnity.TJPlacement.OnRequestSuccess -= HandlePlacementRequestSuccess;
		TapjoyUnity.TJPlacement.OnContentDismiss -= HandlePlacementContentDismiss;
		TapjoyUnity.TJPlacement.OnPurchaseRequest -= HandleOnPurchaseRequest;
		TapjoyUnity.TJPlacement.OnRewardRequest -= HandleOnRewardRequest;
		TapjoyUnity.Tapjoy.OnConnectSuccess -= HandleConnectSuccess;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponse -= HandleSpendCurrencyResponse;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponseFailure -= HandleSpendCurrencyResponseFailure;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponse -= HandleGetCurrencyBalanceResponse;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponseFailure -= HandleGetCurrencyBalanceResponseFailure;
	}

	/// <summary>
	/// シーン遷移から指定のフリースペースをコールして結果を受け取るメソッド：Updateの関係上１回で抜けると、報酬を受け取れない可能性がある為コール回数を減らしている(仮対応)
	/// </summary>
	void Update()
	{
		// A null PlacementName also passes this check, since only the empty string stops polling.
		if (PlacementName != string.Empty && !wait) {
			wait = true;
			GetCurrencyBalance();
		}
	}

	public void GetCurrencyBalance()
	{
		TapjoyUnity.Tapjoy.GetCurrencyBalance();
	}

	void HandleConnectSuccess()
	{
		tjPlacement = TapjoyUnity.TJPlacement.CreatePlacement(PlacementName);

		if (tjPlacement != null) {
			tjPlacement.RequestContent();
		}
	}

	void HandlePlacementRequestSuccess(TapjoyUnity.TJPlacement placement)
	{
		wait = false;
	}

	void HandlePlacementContentDismiss(TapjoyUnity.TJPlacement placement)
	{
		// A fresh placement is created and requested after each dismissal.
		tjPlacement = TapjoyUnity.TJPlacement.CreatePlacement(PlacementName);

		if (tjPlacement != null) {
			tjPlacement.RequestContent();
		}
	}

	void HandleOnPurchaseRequest(
		TapjoyUnity.TJPlacement placement,
		TapjoyUnity.TJActionRequest request,
		string productId)
	{
		// Purchase and reward action requests are both marked completed, with no game-side effect
		// here.
		request.Completed();
	}

	void HandleOnRewardRequest(
		TapjoyUnity.TJPlacement placement,
		TapjoyUnity.TJActionRequest request,
		string itemId,
		int quantity)
	{
		request.Completed();
	}

	void HandleGetCurrencyBalanceResponse(string currencyName, int balance)
	{
		// A zero balance spends nothing and leaves wait true, so Update sends no new request until
		// another handler clears wait. For example, a balance of 30 stores 30 and spends 30.
		if (balance != 0) {
			tmpBalance = balance;
			TapjoyUnity.Tapjoy.SpendCurrency(balance);
		}
	}

	void HandleGetCurrencyBalanceResponseFailure(string errorMessage)
	{
		wait = false;
	}

	void HandleSpendCurrencyResponse(string currencyName, int balance)
	{
		// For any other placement name the currency is still spent, but nothing is credited.
		if (PlacementName == "other") {
			SingletonMonoBehaviour<GameData>.Instance.Point += tmpBalance;
			SingletonMonoBehaviour<GameData>.Instance.Save();
			if (FindObjectOfType<HeaderController>()) {
				FindObjectOfType<HeaderController>().DisplayPoint();
			}
		}
		// Clearing the name stops Update from polling again.
		PlacementName = string.Empty;
		wait = false;
	}

	void HandleSpendCurrencyResponseFailure(string errorMessage)
	{
		wait = false;
	}
}
