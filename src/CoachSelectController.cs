/*
 * Builds the coach selection screen: 36 buttons are spawned under List, and each one is filled in
 * according to its entry in GameData.CycleCoachList and GameData.CoachScoutList. A click on a
 * coach highlights it and shows its skill comment and personality. Confirming through ConfirmPanel
 * writes the choice to GameData.Coach. Every lookup finds a slot by its 1-based child name, so
 * CreateCoachObjects has to run before SetCoachData, SelectCurrentCoach or any click handler.
 * selectIndex carries the clicked coach from OnClick_Chara to OnClick_ConfirmPanelYes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoachSelectController : MonoBehaviour
{
	public GameObject CharaPrefab;
	public GameObject List;
	public GameObject ConfirmPanel;
	public Button CoachSelectButton;
	/// <summary>
	/// SelectedFrame marks a clicked coach that is not the current one; SelectedFrame2 marks
	/// GameData.Coach.
	/// </summary>
	public Sprite SelectedFrame;
	public Sprite SelectedFrame2;
	public Text AbilityText;
	public Text PersonalityText;

	/// <summary>
	/// 1-based number of the last clicked coach, set by OnClick_Chara. It stays 0 until the first
	/// click.
	/// </summary>
	private int selectIndex;

	// Use this for initialization
	void Start ()
	{
		// The buttons must exist first, because the two calls below look children up by the names
		// given here.
		CreateCoachObjects();

		SetCoachData();

		SelectCurrentCoach();

		// 下段ADGが非表示の場合、表示する
		if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
		}

		// インタースティシャル広告を表示
		SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
	}
	
	private void CreateCoachObjects()
	{
		// Slot i gets the name i + 1, so slot 0 is "1" and slot 35 is "36". That number is both
		// the child path used by FindChild and the 1-based coach number.
		for (int i = 0; i < 36; i++)
		{
			GameObject charaObj = (GameObject)Instantiate(CharaPrefab);
			charaObj.transform.SetParent(List.transform);
			charaObj.transform.localScale = new Vector3(1, 1, 1);
			charaObj.name = (i + 1).ToString();

			// The loop variable i is shared by every iteration, so the lambda captures this
			// per-iteration copy. Without it, every button would report the value i has after the
			// loop ends.
			int index = i + 1;

			charaObj.GetComponent<Button>().onClick.AddListener (
				() => { OnClick_Chara (index); }
			);
		}
	}
	
	private void SetCoachData()
	{
		for (int i = 0; i < 36; i++)
		{
			// A slot is in one of three states: a CycleCoachList entry shows picture and name; a
			// CoachScoutList-only entry shows them but is dimmed and disabled; any other slot gets
			// the lock icon and is disabled.
			bool bCycle = SingletonMonoBehaviour<GameData>.Instance.CycleCoachList[i];
			
			if (bCycle)
			{
				// 画像
				GameObject image = List.transform.FindChild ((i + 1).ToString () + "/Image").gameObject;
				if (image != null)
				{
					image.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Sprites/Common/Coach/" + SingletonMonoBehaviour<DbData>.Instance.CoachList [i].PictureId, typeof(Sprite));
				}

				// 名前
				GameObject name = List.transform.FindChild ((i + 1).ToString () + "/Name").gameObject;
				if (name != null)
				{
					name.GetComponent<Text> ().text = SingletonMonoBehaviour<DbData>.Instance.CoachList [i + 1 - 1].Name;
				}
			}
			else if (SingletonMonoBehaviour<GameData>.Instance.CoachScoutList[i])
			{
				// 画像
				GameObject image = List.transform.FindChild ((i + 1).ToString () + "/Image").gameObject;
				if (image != null)
				{
					image.GetComponent<Image>().sprite = (Sprite)Resources.Load ("Sprites/Common/Coach/" + SingletonMonoBehaviour<DbData>.Instance.CoachList [i].PictureId, typeof(Sprite));
				}

				// 名前
				GameObject name = List.transform.FindChild ((i + 1).ToString () + "/Name").gameObject;
				if (name != null) 
				{
					name.GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.CoachList [i].Name;
				}

				// フレーム
				GameObject frame = List.transform.FindChild ((i + 1).ToString () + "/Frame2").gameObject;
				// A gray tint at alpha 0.4 on Frame2 marks coaches that are scouted but not in
				// CycleCoachList. OnClick_Chara repeats the same colour for these slots.
				if (frame != null)
				{
					frame.GetComponent<Image> ().color = new Color (0.8f, 0.8f, 0.8f, 0.4f);
				}

				// ボタン
				GameObject button = List.transform.FindChild ((i + 1).ToString ()).gameObject;
				if (button != null)
				{
					button.GetComponent<Button> ().interactable = false;
				}
			}
			else
			{
				// Slots flagged in neither list keep no picture or name and cannot be clicked.
				GameObject button = List.transform.FindChild ((i + 1).ToString ()).gameObject;
				if( button != null )
				{
					// 鍵
					GameObject image = List.transform.FindChild ((i + 1).ToString () + "/Image").gameObject;
					image.GetComponent<Image>().sprite = (Sprite)Resources.Load ("Sprites/Common/Icon/icon_lock", typeof(Sprite));

					// ボタン
					button.GetComponent<Button> ().interactable = false;
				}
			}	
		}
	}

	private void SelectCurrentCoach()
	{
		// GameData.Coach is 1-based, so coach 3 reads CoachList[2]. The frame is then found by
		// that entry's SerialId rather than by Coach itself.
		CoachEntity current = SingletonMonoBehaviour<DbData>.Instance.CoachList[SingletonMonoBehaviour<GameData>.Instance.Coach - 1];

		// フレーム
		GameObject frame = List.transform.FindChild ((current.SerialId).ToString () + "/Frame2").gameObject;

		if (frame != null)
		{
			Image image = frame.GetComponent<Image>(); 
			image.sprite = SelectedFrame2;
			// Only the alpha changes, so the frame's existing RGB tint is kept.
			image.color = new Color(image.color.r, image.color.g, image.color.b, 255);

			// 特性ロード
			foreach (CoachSkillEntity value in SingletonMonoBehaviour<DbData>.Instance.CoachSkillList) 
			{
				// This searches for a matching SkillId. The click handlers instead index
				// CoachSkillList at SkillId - 1.
				if (value.SkillId == current.SkillId)
				{
					AbilityText.text = value.Comment;
					break;
				}
			}

			// 性格ロード
			PersonalityText.text = SingletonMonoBehaviour<DbData>.Instance.CoachList [current.SerialId - 1].Personality;
		}
	}
	
	public void OnClick_BackButon()
	{
		// 効果音
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);

		// シーン遷移
		if(SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == 10)
		{
			// A PreviousScenesId of 10 returns to the scout scene; any other value returns to the
			// main scene.
			SceneUtil.SceneChange("S10_Scout", 0.2f, Color.black);
		}
		else
		{
			SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
		}
	}

	public void OnClick_Chara(int index)
	{
		// 効果音
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);

		// This is kept for OnClick_ConfirmPanelYes, which commits it.
		selectIndex = index;

		// Each of the 36 frames is repainted on every click, so the previous highlight is cleared
		// without being tracked.
		for (int i = 1; i < 36 + 1; i++)
		{
			// フレーム
			Image frame = List.transform.FindChild ((i).ToString () + "/Frame2").gameObject.GetComponent <Image> ();
			 
			// The current coach is tested first, so if selectIndex equals Coach that slot gets
			// SelectedFrame2. Either branch writes the texts for selectIndex, not for the current
			// coach.
			if (i == SingletonMonoBehaviour<GameData>.Instance.Coach)
			{
				frame.sprite = SelectedFrame2;
				frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 255);

				// 特性ロード
				CoachSkillEntity coachSkillEntity = SingletonMonoBehaviour<DbData>.Instance.CoachSkillList [SingletonMonoBehaviour<DbData>.Instance.CoachList [selectIndex - 1].SkillId - 1];
				AbilityText.text = coachSkillEntity.Comment;

				// 性格ロード
				PersonalityText.text = SingletonMonoBehaviour<DbData>.Instance.CoachList [selectIndex - 1].Personality;
			}
			else if (i == selectIndex)
			{
				frame.sprite = SelectedFrame;
				frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 255);

				// 特性ロード
				CoachSkillEntity coachSkillEntity = SingletonMonoBehaviour<DbData>.Instance.CoachSkillList [SingletonMonoBehaviour<DbData>.Instance.CoachList [selectIndex - 1].SkillId - 1];
				AbilityText.text = coachSkillEntity.Comment;
				
				// 性格ロード
				PersonalityText.text = SingletonMonoBehaviour<DbData>.Instance.CoachList [selectIndex - 1].Personality;
			}
			else if( SingletonMonoBehaviour<GameData>.Instance.CoachScoutList[i - 1] && !(SingletonMonoBehaviour<GameData>.Instance.CycleCoachList[i - 1]) )
			{
				// This restores the dimmed look that SetCoachData gives scouted coaches outside
				// CycleCoachList.
				frame.color = new Color (0.8f, 0.8f, 0.8f, 0.4f);
				frame.sprite = null;
			}
			else
			{
				// All other frames become fully transparent and lose their sprite.
				frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 0);
				frame.sprite = null;
			}
		}

		// Choosing the coach already in use leaves nothing to confirm, so the select button is
		// disabled.
		if(selectIndex == SingletonMonoBehaviour<GameData>.Instance.Coach)
		{
			CoachSelectButton.interactable = false;
		}
		else
		{
			CoachSelectButton.interactable = true;
		}
	}

	public void OnClick_CoachSelectButton()
	{
		// 効果音
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);

		// The panel's Yes and No buttons lead to OnClick_ConfirmPanelYes and
		// OnClick_ConfirmPanelNo.
		ConfirmPanel.SetActive(true);
	}

	public void OnClick_ConfirmPanelYes()
	{
		// 効果音
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		ConfirmPanel.SetActive(false);

		for (int i = 1; i < 36 + 1; i++)
		{
			// フレーム
			Image frame = List.transform.FindChild ((i).ToString () + "/Frame2").gameObject.GetComponent <Image> ();

			if (i == selectIndex)
			{
				frame.sprite = SelectedFrame2;
				frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 255);

				// This is the one place on this screen where the current coach changes.
				SingletonMonoBehaviour<GameData>.Instance.Coach = selectIndex;

				// 特性ロード
				CoachSkillEntity coachSkillEntity = SingletonMonoBehaviour<DbData>.Instance.CoachSkillList [SingletonMonoBehaviour<DbData>.Instance.CoachList [selectIndex - 1].SkillId - 1];
				AbilityText.text = coachSkillEntity.Comment;
				
				// 性格ロード
				PersonalityText.text = SingletonMonoBehaviour<DbData>.Instance.CoachList [selectIndex - 1].Personality;
			}
			else
			{
				frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 0);
				frame.sprite = null;
			}
		}

		// The loop above cleared every frame but the chosen one. Running SetCoachData again puts
		// the gray tint back on scouted coaches outside CycleCoachList, so this must come after
		// the loop.
		SetCoachData();

		// The chosen coach is now the current one, so the button stays off until a different coach
		// is clicked.
		CoachSelectButton.interactable = false;
	}
	
	public void OnClick_ConfirmPanelNo()
	{
		// 効果音
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);
		ConfirmPanel.SetActive(false);
	}
}
