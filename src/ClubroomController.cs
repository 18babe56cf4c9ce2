/*
 * Runs a timed tap minigame: after the start button, Update spawns a randomly chosen item every
 * half second until ten seconds have passed, measured against a deadline that paused time pushes
 * back. Items are chosen from cumulative popup rates in DbData, with per-item cooldowns kept in
 * GameData. Each spawned ClubroomItem reports pickups back through events that add to the running
 * totals. Facility gains raise a private copy of the training levels. That copy is written back
 * and saved only when the result comment is built, half a second after time runs out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClubroomController : MonoBehaviour
{
	/// <summary>
	/// Length of a round in seconds; Update measures it from firstEnterTime and adds the
	/// accumulated pause time.
	/// </summary>
	private const int trainingSpan = 10;
	/// <summary>
	/// Minimum number of seconds between two spawns, checked against lastPopupTime on every frame.
	/// </summary>
	private const float popupInterval = 0.5f;

    public Text LeaveTitleText;
	public Text LeaveSpanText;
	public Text PointText;
	public Text FreshnessText;
	public Text FacilityText;

	public GameObject TutorialPanel;
	public GameObject ResultPanel;
	public Text ResultText;

    public Transform ClubroomFrame;
    public GameObject ClubroomItemObj;

	private DateTime firstEnterTime;
	private DateTime lastPopupTime;

	/// <summary>
	/// Cumulative popup rates, one per ClubroomItemList entry and filled in Start;
	/// getNewClubroomItem compares a 0–1 roll against them in order.
	/// </summary>
	private double[] popupRates = null;
	/// <summary>
	/// Per-item cooldown in minutes; null means the item has no cooldown.
	/// </summary>
	private int?[] popupIntervals = null;
	private double bonusRate;

	private int getPoint = 0;
	private int getFreshness = 0;
	private int getFacility = 0;

	private bool isEnd = false;
	private bool isStart = false;

	private bool isPause = false;
	/// <summary>
	/// Working copy of GameData.TrainingLevelList, so that level gains stay local until
	/// SetResultComment commits them.
	/// </summary>
	private List<int> copyTrainingLevelList = null;

	private DateTime pauseTime;
	/// <summary>
	/// Total time spent paused during the round; it is added to the remaining time so that pauses
	/// do not use up the ten seconds.
	/// </summary>
	private TimeSpan pauseSpan;

	/// <summary>
	/// Handlers are attached while the controller is enabled, and OnDisable removes the same three.
	/// </summary>
	private void OnEnable()
	{
		SingletonMonoBehaviour<PauseController>.Instance.OnPause += onPause;
		SingletonMonoBehaviour<PauseController>.Instance.OnResume += onResume;
		SingletonMonoBehaviour<PauseController>.Instance.OnRestart += onRestart;
	}

	private void OnDisable()
	{
		SingletonMonoBehaviour<PauseController>.Instance.OnPause -= onPause;
		SingletonMonoBehaviour<PauseController>.Instance.OnResume -= onResume;
		SingletonMonoBehaviour<PauseController>.Instance.OnRestart -= onRestart;
	}

	void Start ()
    {
        LeaveTitleText.text = "近距離ノックやるぞ！オラぁ！！";

		PointText.text = "+" + getPoint.ToString();
		FreshnessText.text = "+" + getFreshness.ToString();
		FacilityText.text = "+" + getFacility.ToString();

		// The copy must exist before any pickup, because onGetFacility reads
		// copyTrainingLevelList.
		CopyFacilityList();

		popupRates = new double[SingletonMonoBehaviour<DbData>.Instance.ClubroomItemList.Count];
		popupIntervals = new int?[SingletonMonoBehaviour<DbData>.Instance.ClubroomItemList.Count];
		for (int i = 0; i < popupRates.Length; i++)
		{
			// Running sum of the rates: for example, rates 0.2, 0.3 and 0.5 become 0.2, 0.5 and
			// 1.0.
			popupRates[i] = i == 0 ? SingletonMonoBehaviour<DbData>.Instance.ClubroomItemList[i].PopupRate : popupRates[i - 1] + SingletonMonoBehaviour<DbData>.Instance.ClubroomItemList[i].PopupRate;
			popupIntervals[i] = SingletonMonoBehaviour<DbData>.Instance.ClubroomItemList[i].PopupInterval;
		}

		// The cooldown timestamp list lives in GameData across rounds, so it is seeded with nulls
		// only when it is empty; getNewClubroomItem indexes it by item position.
		if (SingletonMonoBehaviour<GameData>.Instance.ItemPopupTimeList.Count == 0)
		{
			for (int i = 0; i < popupRates.Length; i++)
			{
				SingletonMonoBehaviour<GameData>.Instance.ItemPopupTimeList.Add(null);
			}
		}

		// Elapsed days beyond the end of LoginBonusList reuse its last entry; for example, with
		// three entries, day 5 takes entry 2.
		bonusRate = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count ?
			SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay].BonusRateMinigame :
			SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1].BonusRateMinigame;
	}

	void Update ()
    {
		if (!isPause)
		{
			// Runs only between the start button and the end of the round; setting isEnd keeps the
			// end branch from running twice.
			if (isStart && !isEnd)
			{
				// Remaining time is the deadline minus now, plus time paused. For example, a round
				// started at 0 s with 3 s of pause, checked at 8 s, has 10 - 8 + 3 = 5 s left.
				TimeSpan span = (firstEnterTime.AddSeconds(trainingSpan) - DateTime.Now) + pauseSpan;
				if (0f < span.TotalSeconds)
				{
					LeaveTitleText.text = "近距離ノックやるぞ！オラぁ！！";
					// Shows only the seconds component, so the display counts down in whole
					// seconds.
					LeaveSpanText.text = span.Seconds.ToString();

					span = (DateTime.Now - lastPopupTime);
					if (popupInterval < span.TotalSeconds)
					{
						popupItem(getNewClubroomItem());
						lastPopupTime = DateTime.Now;
					}
				}
				else
				{
					isEnd = true;
					LeaveTitleText.text = "特練終了だ！お疲れちゃん！";
					LeaveSpanText.text = string.Empty;
					// Hides the ad shown at the start, then clears any items still on screen
					// before the result appears.
					SingletonMonoBehaviour<AdGenerationManager>.Instance.HideRectangle(1);
					foreach (Transform child in ClubroomFrame)
					{
						Destroy(child.gameObject);
					}
					// The result is built by a coroutine after a short delay, not in this frame.
					StartCoroutine(ResultDelay());
				}
			}
		}
    }

	/// <summary>
	/// Picks an item by weighted roll: the first index whose cumulative rate exceeds the roll wins,
	/// so a roll of 0.35 against 0.2, 0.5, 1.0 picks index 1. If that item is still inside its
	/// cooldown, or the roll is not below any rate, the method rolls again by calling itself. The
	/// winning item gets its popup time stamped in GameData.
	/// </summary>
	ClubroomItemEntity getNewClubroomItem()
	{
		float random = UnityEngine.Random.value;
		for (int i = 0; i < popupRates.Length; i++)
		{
			if (random < popupRates[i])
			{
				if (SingletonMonoBehaviour<GameData>.Instance.ItemPopupTimeList[i] != null)
				{
					TimeSpan duration = DateTime.Now - SingletonMonoBehaviour<GameData>.Instance.ItemPopupTimeList[i].Value;
					// Compares the minutes since the item last appeared with its cooldown; a null
					// cooldown skips this check.
					if (popupIntervals[i] != null && duration.TotalMinutes < popupIntervals[i])
					{
						return getNewClubroomItem();
					}
				}

				ClubroomItemEntity newItem = SingletonMonoBehaviour<DbData>.Instance.ClubroomItemList[i];
				SingletonMonoBehaviour<GameData>.Instance.ItemPopupTimeList[i] = DateTime.Now;

				return newItem;
			}
		}
		return getNewClubroomItem();
	}

    void popupItem(ClubroomItemEntity item)
    {
        GameObject clubroomItemObj = Instantiate(ClubroomItemObj);
        clubroomItemObj.transform.SetParent(ClubroomFrame);
        // The sprite is loaded by name from the clubroom resources folder.
        clubroomItemObj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Clubroom/" + item.SpriteName);

		Vector2 pos = new Vector2();
		// Picks a random point in the frame's rect, shifted by half its size so the range is
		// centred: a width of 400 gives x from -200 to 200.
		pos.x = ClubroomFrame.gameObject.GetComponent<RectTransform>().rect.width * UnityEngine.Random.value - ClubroomFrame.gameObject.GetComponent<RectTransform>().rect.width / 2;
		pos.y = ClubroomFrame.gameObject.GetComponent<RectTransform>().rect.height * UnityEngine.Random.value - ClubroomFrame.gameObject.GetComponent<RectTransform>().rect.height / 2;
        clubroomItemObj.GetComponent<RectTransform>().anchoredPosition = pos;
        clubroomItemObj.GetComponent<RectTransform>().sizeDelta = new Vector2(item.Width, item.Height);
        clubroomItemObj.transform.localScale = new Vector3(1f, 1f, 1f);

        ClubroomItem clubroomItem = clubroomItemObj.GetComponent<ClubroomItem>();
        clubroomItem.ItemGetSE = item.SeName;
        clubroomItem.AliveTime = item.AliveTime;
        // The login bonus scales the points and the result is floored: 15 points at rate 1.5 gives
        // 22.
        clubroomItem.Point = Mathf.FloorToInt((float)(item.Point * bonusRate));
        clubroomItem.Freshness = item.Freshness;
		clubroomItem.Facility = item.Facility;

		// Update also sets this right after the call; both mark the spawn time used for the
		// interval check.
		lastPopupTime = DateTime.Now;

		// These handlers are removed in onDestroyObject when the item destroys itself.
		clubroomItemObj.GetComponent<ClubroomItem>().OnGetPoint += onGetPoint;
		clubroomItemObj.GetComponent<ClubroomItem>().OnGetFreshness += onGetFreshness;
		clubroomItemObj.GetComponent<ClubroomItem>().OnGetFacility += onGetFacility;
		clubroomItemObj.GetComponent<ClubroomItem>().OnDestroyObject += onDestroyObject;
	}

	void onGetPoint(int point)
	{
		getPoint += point;
		PointText.text = "+" + getPoint.ToString();
	}

	void onGetFreshness(int freshness)
	{
		getFreshness += freshness;
		FreshnessText.text = "+" + getFreshness.ToString();
	}

	/// <summary>
	/// Copies element by element, so changes to the copy leave GameData's list untouched until the
	/// commit.
	/// </summary>
	void CopyFacilityList()
	{
		copyTrainingLevelList = new List<int>();
		foreach (int level in SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList)
		{
			copyTrainingLevelList.Add(level);
		}
	}

	/// <summary>
	/// Once every training level has reached 16, facility pickups add nothing.
	/// </summary>
	void onGetFacility(int facility)
	{
		if (CanFacilityLevelUp())
		{
			int value = FacilityLevelUp(facility);
			getFacility += value;
			FacilityText.text = "+" + getFacility.ToString();
		}
	}

	void onDestroyObject(GameObject clubroomItemObj)
	{
		clubroomItemObj.GetComponent<ClubroomItem>().OnGetPoint -= onGetPoint;
		clubroomItemObj.GetComponent<ClubroomItem>().OnGetFreshness -= onGetFreshness;
		clubroomItemObj.GetComponent<ClubroomItem>().OnGetFacility -= onGetFacility;
		clubroomItemObj.GetComponent<ClubroomItem>().OnDestroyObject -= onDestroyObject;
	}

	/// <summary>
	/// Records when the pause began, so that onRestart can add its length to pauseSpan.
	/// </summary>
	void onPause()
	{
		SingletonMonoBehaviour<AdGenerationManager>.Instance.HideRectangle(1);
		isPause = true;
		pauseTime = DateTime.Now;
		PointText.text = getPoint.ToString();
	}
	void onResume ()
	{
		FreshnessText.text = getFreshness.ToString();
	}
	/// <summary>
	/// Paused time is counted, and the ad shown again, only during a running round; a pause before
	/// the start or after the end just clears isPause.
	/// </summary>
	void onRestart()
	{
		isPause = false;
		if (isStart && !isEnd)
		{
			pauseSpan = pauseSpan + (DateTime.Now - pauseTime);
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowRectangle(1);
		}
	}

	/// <summary>
	/// Returns true while any training level in the copy is below 16.
	/// </summary>
	bool CanFacilityLevelUp()
	{
		foreach (int trainingLevel in copyTrainingLevelList)
		{
			if (trainingLevel < 16)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Raises one randomly chosen training below 16 by value, clamped at 16, and returns the actual
	/// gain: level 14 with value 5 gains 2. CanFacilityLevelUp must return true first, otherwise
	/// the candidate list is empty.
	/// </summary>
	int FacilityLevelUp(int value)
	{
		List<int> upgradeTrainingIdList = new List<int>();
		int index = 0;
		foreach (int trainingLevel in copyTrainingLevelList)
		{
			if (trainingLevel < 16)
			{
				upgradeTrainingIdList.Add(index);
			}
			index++;
		}

		int upgradeValue = UnityEngine.Random.Range(0, upgradeTrainingIdList.Count);
		int beforeValue = copyTrainingLevelList[upgradeTrainingIdList[upgradeValue]];

		int levelUpValue;
		if (beforeValue + value <= 16)
		{
			levelUpValue = value;
		}
		else
		{
			levelUpValue = 16 - beforeValue;
		}

		copyTrainingLevelList[upgradeTrainingIdList[upgradeValue]] += levelUpValue;
		return levelUpValue;
	}

	/// <summary>
	/// Lists each training whose copied level differs from the saved one, then commits the copy to
	/// GameData and saves it. It then writes the points, freshness and level lines to ResultText,
	/// putting newlines only between parts that are present.
	/// </summary>
	void SetResultComment()
	{
		string addComment = string.Empty;
		for (int i = 0; i < copyTrainingLevelList.Count; i++)
		{
			if (copyTrainingLevelList[i] != SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[i])
			{
				// Training ids start at 1, so list index i maps to id i + 1.
				TrainingEntity data = SingletonMonoBehaviour<DbData>.Instance.getTrainigData(i + 1, copyTrainingLevelList[i]);
				addComment += data.Name + "の練習レベルが" + SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[i] + "→" + copyTrainingLevelList[i] + "にアップ！";
                if (i < copyTrainingLevelList.Count - 1)
                {
                    addComment += "\n";
                }
			}
		}
		// This must come after the comparison loop, which reads the old levels from this list.
		SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList = copyTrainingLevelList;
		SingletonMonoBehaviour<GameData>.Instance.Save();

		if (getPoint != 0)
		{
			// ResultText is appended to, not replaced.
			ResultText.text += getPoint.ToString() + "ポイント獲得！";
			if (getFreshness != 0 || addComment != string.Empty)
			{
                ResultText.text += "\n";
            }
		}

		if (getFreshness != 0)
		{
			ResultText.text += "鮮度が" + getFreshness.ToString() + "回復！";
            if (addComment != string.Empty)
            {
                ResultText.text += "\n";
            }
		}

		if (addComment != string.Empty)
		{
			ResultText.text += addComment;
		}
	}

	IEnumerator ResultDelay()
	{
		yield return new WaitForSeconds(0.5f);

		SetResultComment();
		ResultPanel.SetActive(true);
	}

	/// <summary>
	/// Starts the round; both timestamps are set to now, so the first item appears after half a
	/// second.
	/// </summary>
	public void OnClick_StartButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		TutorialPanel.SetActive(false);
        SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowRectangle(1);
		firstEnterTime = DateTime.Now;
		lastPopupTime = DateTime.Now;
		isStart = true;
	}

	public void OnClick_ResultButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);
		SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
	}
}
