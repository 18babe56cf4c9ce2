/*
 * Lists nine CPU opponents, sets up a match against the one chosen, and also sells or grants a
 * full stamina refill. InstantiateContentPrefab builds one entry per team and wires each unlocked
 * entry to OnClick_CpuSelectButton. That handler copies the chosen team's members into the CPU
 * lists of GameData, then loads the team scene. The refill either starts a store purchase, whose
 * result arrives later through the Soomla events subscribed in OnEnable, or runs
 * useFreezingTechnology at once. isButtonPressed blocks repeated taps; handlers that change scene
 * leave it set, so the screen stays locked until it unloads.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class CpuTeamSelectController : MonoBehaviour
{
	[SerializeField] public GameObject CpuParent = null;
	[SerializeField] public GameObject CpuPrefab = null;

	[SerializeField] public GameObject ResultPanel = null;
	[SerializeField] public Text ResultText = null;

	[SerializeField] public Button StaminaMaxButton = null;

	/// <summary>
	/// Found in Start. OnMarketPurchase maps a bought item to a position through its
	/// CurrencyPackIdList, so it must be present before any purchase completes.
	/// </summary>
	private StoreController storeController;
	
	/// <summary>
	/// Set by the first tap on any guarded handler; only the refill handler and the result-panel
	/// handler clear it again.
	/// </summary>
	bool isButtonPressed = false;	
	
	/// <summary>
	/// Subscribed here and removed in OnDisable, so purchase events never reach a disabled
	/// controller.
	/// </summary>
	void OnEnable() {
		Soomla.Store.StoreEvents.OnMarketPurchase += OnMarketPurchase;
		Soomla.Store.StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
	}
	
	void OnDisable() {
		Soomla.Store.StoreEvents.OnMarketPurchase -= OnMarketPurchase;
		Soomla.Store.StoreEvents.OnMarketPurchaseCancelled -= OnMarketPurchaseCancelled;
	}

	void Start()
	{
		storeController = FindObjectOfType<StoreController>();

        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }

		InstantiateContentPrefab();
	}
	
	private void Update()
	{
		// Polled every frame so the refill button follows stamina changes from any source.
		if(SingletonMonoBehaviour<StaminaController>.Instance.canAddStamina())
		{
			StaminaMaxButton.interactable = true;
		}
		else
		{
			StaminaMaxButton.interactable = false;
		}
	}
	
	public void OnMarketPurchase(Soomla.Store.PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
	{
		// IndexOf yields -1 for an ID not in the list. Only position 4 grants the refill, while
		// every case still re-enables pause and saves.
		int index = storeController.CurrencyPackIdList.IndexOf(pvi.ID);

		switch(index)
		{
			case 4:
                SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
				useFreezingTechnology();
                break;
		}
		// Undoes the SetInvalid(true) made when the purchase started in OnClick_StaminaMaxButton.
		SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}
	
	public void OnMarketPurchaseCancelled(Soomla.Store.PurchasableVirtualItem pvi)
	{
		SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);
	}
	
	void InstantiateContentPrefab() {
		// Entry i reads CpuTeamDetailList[i] and CpuMatchUnlockList[i], so both need at least nine
		// items.
		for(var loop = 0; loop < 9; loop++) {
			//ContentPrefabを生成してContentの子要素にする
			GameObject newObj = (GameObject)Instantiate(CpuPrefab);
			newObj.transform.SetParent(CpuParent.transform);
			// SetParent keeps world scale by default, which can alter localScale under a scaled
			// parent; this restores 1.
			newObj.transform.localScale = new Vector3(1, 1, 1);

            newObj.name = "Cpu" + (loop + 1).ToString();
            // A fresh local per iteration gives each listener its own index; capturing loop itself
            // would hand every listener the value left after the loop ends.
            int index = loop;
            var cpuTeam = SingletonMonoBehaviour<DbData>.Instance.CpuTeamDetailList[loop];

            if (SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList[loop])
            {
                newObj.transform.FindChild("Frame/Title").GetComponent<Text>().text = "レベル " + (loop + 1).ToString() + " ：" + cpuTeam.Name;
                newObj.transform.FindChild("Frame").GetComponent<Button>().onClick.AddListener(() => { OnClick_CpuSelectButton(index); });
            }
            else
            {
                newObj.transform.FindChild("Frame/Title").GetComponent<Text>().text = "レベル " + (loop + 1).ToString() + " ：？？？？？？";
                newObj.transform.FindChild("Frame").GetComponent<Button>().interactable = false;
            }

			// Frame/Text keeps its prefab text only on entries 5 and 9 (loop 4 and 8).
			if(loop != 4 && loop != 8) {
				newObj.transform.FindChild("Frame/Text").GetComponent<Text>().text = String.Empty;
			}
		}
	}
	
	void OnClick_CpuSelectButton(int index) {
        if (isButtonPressed) return;
        isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

        // Team rows are fetched by 101 + index, so the first entry (index 0) asks for 101 and the
        // ninth asks for 109.
        SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamList = SingletonMonoBehaviour<DbData>.Instance.getEnemyTeamList(101 + index);
        SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail = SingletonMonoBehaviour<DbData>.Instance.CpuTeamDetailList[index];
        SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamIndex = index;

        // Fresh lists each time, so members from an earlier selection are dropped.
        SingletonMonoBehaviour<GameData>.Instance.CpuFielderList = new List<MemberData>();
        SingletonMonoBehaviour<GameData>.Instance.CpuPitcherList = new List<MemberData>();
        SingletonMonoBehaviour<GameData>.Instance.CpuSubList = new List<MemberData>();
        SingletonMonoBehaviour<GameData>.Instance.CpuSub2List = new List<MemberData>();

        int memberCount = 0;

        // For batting orders 1 to 17, the first member with that order is taken: orders 1–9 fill
        // the fielders, 10–12 the pitchers and 13–17 the subs. For example, BattingOrder 11
        // matches at i = 10 and lands in the pitcher list. Later members that share an order, and
        // orders outside 1–17, are skipped.
        for (int i = 0; i < 17; i++)
        {
            foreach (var memberData in SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamList)
            {
                if (memberData.BattingOrder == i + 1)
                {
                    if (i < 9)
                        SingletonMonoBehaviour<GameData>.Instance.CpuFielderList.Add(new MemberData(memberData));
                    else if (i < 12)
                        SingletonMonoBehaviour<GameData>.Instance.CpuPitcherList.Add(new MemberData(memberData));
                    else
                        SingletonMonoBehaviour<GameData>.Instance.CpuSubList.Add(new MemberData(memberData));

                    memberCount++;

                    break;
                }
            }
        }
		
		SceneUtil.SceneChange("S25_CpuTeam", 0.2f, Color.black);
	}
	
	public void OnClick_BackButton() {
        if (isButtonPressed) return;
        isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

        // A value of 1 returns to the title with the bottom ad hidden; any other value goes back
        // to the team screen.
        int matchScene = SingletonMonoBehaviour<GameData>.Instance.PreviousMatchScene;
        // メイン画面に戻る場合
        if (matchScene == 1)
        {
            if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
            {
                SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
            }

            SceneUtil.SceneChange("S1_Title", 0.2f, Color.black);
        }
        else
        {
		    SceneUtil.SceneChange("S20_MyTeam", 0.2f, Color.black);
        }
	}

    public void OnClick_TitleButton()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        }

        SceneUtil.SceneChange("S1_Title", 0.2f, Color.black);
    }
	
	public void OnClick_MyTeamButton() {
        if (isButtonPressed) return;
        isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		SceneUtil.SceneChange("S20_MyTeam", 0.2f, Color.black);
	}

	/// <summary>
	/// With payment enabled, the refill waits for the purchase event; otherwise it is granted at
	/// once. The guard is cleared at the end because this screen stays open.
	/// </summary>
	public void OnClick_StaminaMaxButton(int index)
	{
        if (isButtonPressed) return;
        isButtonPressed = true;

		if(ConstValue.isEnablePayment)
		{
			// Pause is blocked while the store flow runs; both purchase handlers lift it again.
			SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(true);
			storeController.GetComponent<StoreController>().BuyItem(index);
		}
		else
		{
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
			useFreezingTechnology();
		}
		isButtonPressed = false;
	}
	
	/// <summary>
	/// Sets stamina to GameData.MaxStamina, saves, then shows the result panel. It is reached from
	/// a purchase at position 4, or directly when payment is disabled.
	/// </summary>
	private void useFreezingTechnology()
	{
        SingletonMonoBehaviour<StaminaController>.Instance.SetStamina(SingletonMonoBehaviour<GameData>.Instance.MaxStamina);
        SingletonMonoBehaviour<GameData>.Instance.Save();
        
		ResultPanel.SetActive(true);
		ResultText.text = string.Empty;
		ResultText.text = "鮮度が全回復しました。";
	}
	
	/// <summary>
	/// Closes the result panel and clears the guard so the other buttons work again.
	/// </summary>
	public void OnClick_ResultButon() {

        if (isButtonPressed) return;
        isButtonPressed = true;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
		ResultPanel.SetActive(false);
        isButtonPressed = false;
	}
}
