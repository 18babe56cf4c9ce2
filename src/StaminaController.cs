using UnityEngine;

/// <summary>
/// 鮮度 (スタミナ) の増減 (値は GameData の CurrentStamina と MaxStamina に持つ)
/// </summary>
public class StaminaController : SingletonMonoBehaviour<StaminaController>
{
	/// <summary>
	/// 最大値を超えない範囲で鮮度を加える (満タンか value が 0 以下なら加えずに false)
	/// </summary>
	public bool AddStamina(int value)
	{
		if (value <= 0 || !canAddStamina())
		{
			return false;
		}
		GameData gameData = SingletonMonoBehaviour<GameData>.Instance;
		gameData.CurrentStamina = System.Math.Min(gameData.CurrentStamina + value, gameData.MaxStamina);
		return true;
	}

	/// <summary>
	/// 鮮度が最大値より少なければ true
	/// </summary>
	public bool canAddStamina()
	{
		return SingletonMonoBehaviour<GameData>.Instance.CurrentStamina < SingletonMonoBehaviour<GameData>.Instance.MaxStamina;
	}

	/// <summary>
	/// 鮮度を設定する
	/// </summary>
	public void SetStamina(int value)
	{
		SingletonMonoBehaviour<GameData>.Instance.CurrentStamina = value;
	}

	/// <summary>
	/// 鮮度の最大値を設定する
	/// </summary>
	public void SetMaxStamina(int value)
	{
		SingletonMonoBehaviour<GameData>.Instance.MaxStamina = value;
	}

	/// <summary>
	/// 鮮度を減らす
	/// </summary>
	public void MinusStamina(int value)
	{
		SingletonMonoBehaviour<GameData>.Instance.CurrentStamina -= value;
	}
}
