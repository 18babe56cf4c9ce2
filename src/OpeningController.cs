/*
 * Runs the opening scene: it records this scene id, saves, sets the default game data, and passes
 * the current turn's event messages and pictures to the TextController. Once all text is shown, or
 * if there were no events, a click moves to the next scene; the skip button moves there at any
 * time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OpeningController : MonoBehaviour
{
	public Button SkipButton;

	bool isButtonPressed = false;

	TextController textController;

	void Start()
	{
		SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = 2;
		SingletonMonoBehaviour<GameData>.Instance.Save();

		GameDataUpdate.SetDefaultGameData();

		List<EventEntity> eventList = SingletonMonoBehaviour<DbData>.Instance.getEventDataList(SingletonMonoBehaviour<GameData>.Instance.Turn);
		if (0 < eventList.Count)
		{
			List<string> scenarios = new List<string>();
			List<string> pictureList = new List<string>();
			foreach (EventEntity eventEntity in eventList)
			{
				scenarios.Add(eventEntity.Message);
				pictureList.Add(eventEntity.PictureId);
			}
			textController = gameObject.GetComponent<TextController>();
			textController.SetPicturePathList(pictureList);
			textController.SetScenarios(scenarios);
		}
	}

	void Update()
	{
		// textController stays null when the turn has no events, which lets the player leave at
		// once.
		if (textController == null || textController.IsCompleteDisplayAllTexts)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// The guard allows only one scene change, however many clicks follow.
				if (isButtonPressed) { return; }
				isButtonPressed = true;
				SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
				SceneUtil.SceneChange("S3_DefaultMember", 0.2f, Color.black);
			}
		}
	}

	public void OnClick_SkipButton()
	{
		SkipButton.interactable = false;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		SceneUtil.SceneChange("S3_DefaultMember", 0.2f, Color.black);
	}
}
