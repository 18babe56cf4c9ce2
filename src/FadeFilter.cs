using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// シーン切り替え時のフェード (フェード中は IsIdle が false)
/// </summary>
public class FadeFilter : SingletonMonoBehaviour<FadeFilter>
{
	/// <summary>
	/// フェード中でなければ true
	/// </summary>
	public bool IsIdle { get; private set; } = true;

	/// <summary>
	/// fadeTime 秒フェードしてからシーンを読み込む (bgm が null でなければ流す)
	/// </summary>
	public void FadeAndLoad(string sceneName, string bgm, float fadeTime)
	{
		StartCoroutine(fadeAndLoad(sceneName, bgm, fadeTime));
	}

	private IEnumerator fadeAndLoad(string sceneName, string bgm, float fadeTime)
	{
		IsIdle = false;
		yield return new WaitForSeconds(fadeTime);
		if (bgm != null)
		{
			SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(bgm);
		}
		SceneManager.LoadScene(sceneName);
		IsIdle = true;
	}
}
