using UnityEngine;

/// <summary>
/// BGM と効果音の管理 (音は出さず、流れている BGM・音量・最後の効果音を覚えておく)
/// </summary>
public class SoundManager : SingletonMonoBehaviour<SoundManager>
{
	/// <summary>
	/// 効果音のデータ
	/// </summary>
	public class SESoundData
	{
		/// <summary>
		/// 効果音の種類 (名前が効果音名)
		/// </summary>
		public enum SEType
		{
			se_click,
			se_cancel,
			se_delight,
			se_lottery
		}
	}

	// BGM音量
	public float bgmVolume = 0.8f;
	// 効果音音量
	public float seVolume = 1.0f;

	/// <summary>
	/// 流れている BGM の名前 (止まっていれば null)
	/// </summary>
	public string CurrentBgm { get; private set; }

	/// <summary>
	/// 最後に鳴らした効果音の名前
	/// </summary>
	public string LastSe { get; private set; }

	/// <summary>
	/// BGM を流す
	/// </summary>
	public void PlayBGM(string bgm)
	{
		CurrentBgm = bgm;
	}

	/// <summary>
	/// BGM を止める
	/// </summary>
	public void StopBGM()
	{
		CurrentBgm = null;
	}

	/// <summary>
	/// BGM の音量を変える
	/// </summary>
	public void ChangeBGMVolume(float volume)
	{
		bgmVolume = volume;
	}

	/// <summary>
	/// 保存した BGM・効果音のオン/オフを音量にする (初プレイは設定がまだ無いので初期値のまま)
	/// </summary>
	public void LoadVolume()
	{
		if (SingletonMonoBehaviour<GameData>.Instance.IsFirstPlay)
		{
			return;
		}
		bgmVolume = SingletonMonoBehaviour<GameData>.Instance.PlayBGM ? 0.8f : 0.0f;
		seVolume = SingletonMonoBehaviour<GameData>.Instance.PlaySE ? 1.0f : 0.0f;
	}

	/// <summary>
	/// 効果音を鳴らす
	/// </summary>
	public void PlaySE(string seName, float delay = 0f)
	{
		LastSe = seName;
	}
}
