using System.Collections.Generic;
using UnityEngine;
using Soomla.Store;

/// <summary>
/// アプリ内課金の窓口。商品IDの一覧を持ち、指定した番号の商品の購入をストアに依頼する。
/// 購入の結果は StoreEvents で各画面に通知される。
/// </summary>
public class StoreController : MonoBehaviour
{
	/// <summary>
	/// 商品IDの一覧（0:スポンサー 1:施設強化 2:スター選手抽選 3:調味料 4:鮮度回復）
	/// </summary>
	public List<string> CurrencyPackIdList = new List<string>()
	{
		"sponsor",
		"facility",
		"star_lottery",
		"seasoning",
		"freshness",
	};

	/// <summary>
	/// ロゴ画面で作られ、シーンをまたいで使われる
	/// </summary>
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// 指定した番号の商品を購入する
	/// </summary>
	/// <param name="index">CurrencyPackIdList の番号</param>
	public void BuyItem(int index)
	{
		SoomlaStore.BuyMarketItem(CurrencyPackIdList[index], string.Empty);
	}
}
