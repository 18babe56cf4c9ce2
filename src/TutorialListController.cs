/*
 * Builds nine tutorial list buttons, disabling locked ones and masking their titles, and a click
 * opens a stacked page viewer for that group. The pages are children of one panel object. Next
 * hides the top page to reveal the one beneath and closes the viewer when none are left; Prev
 * shows the earlier page again; Close destroys the panel. The back button returns to one of two
 * scenes, depending on the previous scene id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialListController : MonoBehaviour
{
	public GameObject ContentPrefab;
	public Transform ContentParent;
	public GameObject DetailPanel;
	public GameObject TutorialPrefab;
	public GameObject TutorialPanelPrefab;
	public Transform TutorialPanelParent;

	private bool isButtonPressed = false;
	private List<TutorialEntity> tutorialList = null;
	private List<GameObject> objList = null;
	private GameObject tutorialObj = null;

	// Use this for initialization
	void Start ()
	{
		InstantiateContentPrefab();
	}

	// チュートリアルリストボタンの追加生成
	void InstantiateContentPrefab()
	{
		// Group ids run from 1 to 9 and TutorialUnlockList is indexed 0 to 8, so the list needs at
		// least nine entries.
		for (int i = 0; i < 9; i++)
		{
			GameObject content = Instantiate(ContentPrefab);
			content.transform.SetParent(ContentParent);
			content.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			content.name = "Tutorial" + (i + 1).ToString();

			string title = string.Empty;
			foreach (TutorialEntity entity in SingletonMonoBehaviour<DbData>.Instance.TutorialList)
			{
				// The first entry in the group with a non-empty title names the button; a group
				// without one gets an empty title.
				if (entity.GroupId == i + 1 && entity.Title != string.Empty)
				{
					bool isUnlock = SingletonMonoBehaviour<GameData>.Instance.TutorialUnlockList[i];
					if (isUnlock)
					{
						title = "その" + (i + 1).ToString() + "：" + entity.Title;
					}
					else
					{
						title = "その" + (i + 1).ToString() + "：？？？？？？";
					}
					break;
				}
			}
			content.transform.FindChild("Title").GetComponent<Text>().text = title;
			// A per-iteration copy, so each listener captures its own group id.
			int index = i + 1;
			if (SingletonMonoBehaviour<GameData>.Instance.TutorialUnlockList[i])
			{
				content.GetComponent<Button>().onClick.AddListener(() => OnClick_TutorialButton(index));
			}
			else
			{
				content.GetComponent<Button>().interactable = false;
			}
		}
	}

	public void OnClick_TutorialButton(int index)
	{
		// Blocks a second click while the panel is being built; the flag is cleared at the end.
		if (isButtonPressed) { return; }
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		// Rebuilt on every open, in database order, for the chosen group.
		tutorialList = new List<TutorialEntity>();
		foreach (TutorialEntity entity in SingletonMonoBehaviour<DbData>.Instance.TutorialList)
		{
			if (index == entity.GroupId)
			{
				tutorialList.Add(entity);
			}
		}

		objList = new List<GameObject>();
		tutorialObj = Instantiate(TutorialPanelPrefab);
		tutorialObj.transform.SetParent(TutorialPanelParent);
		tutorialObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		RectTransform rect = tutorialObj.GetComponent<RectTransform>();
		// Zero offsets stretch the panel to its parent's anchors.
		rect.offsetMax = new Vector2(0f, 0f);
		rect.offsetMin = new Vector2(0f, 0f);

		// Pages are created from last to first, so page 0 becomes the last sibling and is drawn on
		// top; hiding it with Next reveals page 1.
		for (int i = tutorialList.Count - 1; 0 <= i; i--)
		{
			GameObject tutorial = Instantiate(TutorialPrefab);
			tutorial.transform.SetParent(tutorialObj.transform);
			tutorial.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			RectTransform tutorialRect = tutorial.GetComponent<RectTransform>();
			tutorialRect.offsetMax = new Vector2(0f, 0f);
			tutorialRect.offsetMin = new Vector2(0f, 0f);

			tutorial.transform.FindChild("Image").GetComponent<Image>().sprite =
				Resources.Load<Sprite>("Sprites/Common/Tutorial/" + tutorialList[i].PicturePath);

			int j = i;	// ラムダ式を使う場合もint j = i;をしないと参照渡しになってしまう
			tutorial.transform.FindChild("PrevButton").GetComponent<Button>().onClick.AddListener(() => OnClick_PrevButton(j));
			if (i == 0)
			{
				// The first page has no earlier page to return to.
				tutorial.transform.FindChild("PrevButton").GetComponent<Button>().interactable = false;
			}
			tutorial.transform.FindChild("NextButton").GetComponent<Button>().onClick.AddListener(() => OnClick_NextButton(j));
			tutorial.transform.FindChild("CloseButton").GetComponent<Button>().onClick.AddListener(() => OnClick_CloseButton(j));

			objList.Add(tutorial);
		}
		// After reversing, objList[k] is page k, which matches the indices the buttons captured.
		objList.Reverse();

		DetailPanel.SetActive(true);
		isButtonPressed = false;
	}

	public void OnClick_PrevButton(int index)
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		// Reactivating the previous page brings it back into view, because it still sits above the
		// current page in sibling order.
		objList[index - 1].SetActive(true);
	}

	public void OnClick_NextButton(int index)
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		objList[index].SetActive(false);
		// The viewer closes once every page has been hidden, for example after Next on the last
		// page.
		foreach (GameObject i in objList)
		{
			if (i.activeInHierarchy)
			{
				return;
			}
		}
		Destroy(tutorialObj);
		DetailPanel.SetActive(false);
	}

	public void OnClick_CloseButton(int index)
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);
		Destroy(tutorialObj);
		DetailPanel.SetActive(false);
	}
	
	public void OnClick_BackButton()
	{
		if (isButtonPressed) { return; }
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == 4)
		{
			SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
		}
		else
		{
			SceneUtil.SceneChange("S16_Others", 0.2f, Color.black);
		}
	}
}
