using UnityEngine;

/// <summary>
/// 鮮度回復オファーのパネル
/// </summary>
public class StaminaPanelController : MonoBehaviour
{
	// 鮮度回復オファー表示パネル
	public GameObject StaminaOfferPanel;
}
