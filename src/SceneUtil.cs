/*
 * Gathers scene and sound-effect names, and sends every scene change through the FadeFilter
 * singleton, which waits fadeTime seconds, starts the BGM if one is given, then loads the scene;
 * the color argument is accepted but never passed on.
 */
using UnityEngine;

/// <summary>
/// シーン切り替えとシーン名・効果音名の定数 (フェードの色は画面が無いので使わない)
/// </summary>
public static class SceneUtil
{
	public const string SCENE_NAME_TITLE = ConstValue.TitleSceneName;
	public const string SCENE_NAME_OTHERS = ConstValue.OthersSceneName;
	public const string SCENE_NAME_COLLECTION = ConstValue.CollectionSceneName;
	public const string SCENE_NAME_TUTORIAL_LIST = ConstValue.TutorialListSceneName;

	public const string SE_CLICK = ConstValue.SeClick;
	public const string SE_CANCEL = ConstValue.SeCancel;

	/// <summary>
	/// シーン番号 (Constants.Scene と同じ番号)
	/// </summary>
	public enum SceneId
	{
		S1_Title = (int)Constants.Scene.S1_Title,
		S16_Others = (int)Constants.Scene.S16_Others
	}

	/// <summary>
	/// シーン切り替え (BGM はそのまま)
	/// </summary>
	public static void SceneChange(string sceneName)
	{
		// Uses a zero fade time, and black as the color, which the next overload ignores.
		SceneChange(sceneName, 0f, Color.black);
	}

	/// <summary>
	/// フェードしてからシーン切り替え (BGM はそのまま)
	/// </summary>
	public static void SceneChange(string sceneName, float fadeTime, Color color)
	{
		// A null BGM makes FadeFilter skip PlayBGM, so whatever is playing keeps playing.
		SingletonMonoBehaviour<FadeFilter>.Instance.FadeAndLoad(sceneName, null, fadeTime);
	}

	/// <summary>
	/// フェードしてからシーン切り替え、指定の BGM を流す
	/// </summary>
	public static void SceneChange(string sceneName, string bgm, float fadeTime, Color color)
	{
		// FadeFilter gives a non-null bgm to SoundManager.PlayBGM before the scene loads.
		SingletonMonoBehaviour<FadeFilter>.Instance.FadeAndLoad(sceneName, bgm, fadeTime);
	}
}
