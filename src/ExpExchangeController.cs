/*
 * Shows one team member's abilities and lets the player spend points to raise that member's
 * limit-break caps or defense values, restore a spoiling member with a preservative, or buy a
 * seasoning item that breaks every cap by one step. The static UpdateMemberPosition picks the
 * member from one of four GameData lists. SetUpdateMember loads that member, SetData redraws the
 * rows for the current displayType, and checkRotStatus and checkCanUseSeasoning then decide which
 * buttons can be used. On success, each spending handler changes the member or the point balance,
 * saves GameData and redraws. The buttonPressed flag stops navigation and the item handlers from
 * running on top of each other.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Soomla.Store;

/// <summary>
/// The public fields are scene objects that the handlers fill, show, hide or enable. The public
/// OnClick_ methods are button handlers, and OnMarketPurchase and the two methods after it are
/// store callbacks.
/// </summary>
public class ExpExchangeController : MonoBehaviour {

	/// <summary>
	/// 育成対象メンバー情報の位置
	/// InputListの位置[0]を上につかう
	/// SelectMember上は[1]-1をつかう
	///
	///[0]
	///■野手対象リスト:FielderList
	///■投手対象リスト:PitcherList
	///■サブ野手1対象リスト:SubMember1List
	///■サブ野手2対象リスト:SubMember2List
	///
	/// </summary>

	public static List<int> UpdateMemberPosition;
	/// <summary>
	/// Row count of the fielder view. SetData uses it to bound the rows it prepares and the bars it
	/// draws, and checkCanLimitBreak and setInteractable loop over the same five fielder statuses.
	/// </summary>
	private const int SET_LIMIT_BREAK_FIELD_VALUE = 5; // 更新する野手能力限界突破値
	/// <summary>
	/// Row count of the pitcher view. It matches the eight pitcher statuses that checkCanLimitBreak
	/// and OnClick_ExpExchangeButton map from row numbers.
	/// </summary>
	private const int SET_LIMIT_BREAK_PITCHER_VALUE = 8; // 更新する投手能力限界突破値
	/// <summary>
	/// Row count of the defense view. Row i of this view is checked and raised through
	/// StatusList[13 + i] by the defense exchange methods.
	/// </summary>
	private const int SET_LIMIT_BREAK_DEFENSE_VALUE = 7; // 更新する守備能力限界突破値

	/// <summary>
	/// Parent object of the action buttons. Start deactivates the whole group when the previous
	/// scene was the title scene, which leaves only viewing and navigation.
	/// </summary>
	public GameObject UseButtonsObj; // ボタン制御用オブジェクト

	public Image MemberImage;  // 対象メンバー顔画像
	public Image MemberRareImage; // 対象メンバーレア画像
	public Text MemberName; // 対象メンバー名
	public Text Grade; // 対象メンバー学年
	public Text DominantArm; // 対象メンバー利き腕
	public GameObject Abilitys; // 対象メンバー能力表示オブジェクト
	/// <summary>
	/// Rows shared by all three views. Each row needs children at the paths Button, Bar/Cover,
	/// Bar/Max, AbilityName, Sg and Value, because SetData looks them up by path. The pitcher view
	/// indexes rows 0 to 7, so the list needs at least eight entries.
	/// </summary>
	public List<GameObject> FieldList; // フィールドリスト
	public Image FielderPowerImage; // 野手パワー画像
	public Image PitcherPowerImage; // 投手パワー画像
	/// <summary>
	/// Confirmation panel for the seasoning purchase. OnClick_UseSeasoningButton opens it, and
	/// OnClick_BuyItem and OnClick_SeasoningNoButton close it.
	/// </summary>
	public GameObject ConfirmSeasoningObj; // 調味料は？オブジェクト
	/// <summary>
	/// Confirmation panel for the preservative. OnClick_UsePreservativeButton opens it, and the yes
	/// and no handlers close it.
	/// </summary>
	public GameObject ConfirmPreservativeObj; // 保存料は？オブジェクト
	/// <summary>
	/// checkCanUseSeasoning and Rot decide whether its Button is interactable; the check reruns
	/// after every member change and after every exchange.
	/// </summary>
	public GameObject UseSeasoningButtonObj; // 調味料使用ボタンオブジェクト
	/// <summary>
	/// checkRotStatus makes this button interactable only while Rot is 1.
	/// </summary>
	public GameObject UsePreservativeButtonObj; // 保存料使用ボタンオブジェクト
	/// <summary>
	/// Rot icon. It is hidden at Rot 0, and its sprite is swapped between two images for Rot 1 and
	/// Rot 2.
	/// </summary>
	public GameObject RotObj; // 過熟オブジェクト
	/// <summary>
	/// Shared message panel. Several handlers write into InfomationTextObj and then show it, and
	/// OnClick_InfomationOKButton hides it again.
	/// </summary>
	public GameObject Infomation; // お知らせオブジェクト
	public GameObject InfomationTextObj; // お知らせテキストオブジェクト
	public Text FielderPowerAbilityValueText; // 野手パワー能力テキスト
	public Text PitcherPowerAbilityValueText; // 投手パワー能力テキスト
	/// <summary>
	/// Shows the preservative price from getPreservativePoint; it is rewritten at the end of every
	/// SetData call.
	/// </summary>
	public Text PreservativePointText; // 保存料ポイントテキスト
	public Text MemberDetail; // メンバー詳細テキスト
	public Image Skill1Image; // スキル１画像
	public Image Skill2Image; // スキル２画像
	public Image Skill3Image; // スキル３画像
    public List<MemberData> AllMemberList; // 現所持選手すべて
	/// <summary>
	/// Shown when OnClick_ExpExchangeButton finds that the chosen exchange can't be paid for;
	/// OnClick_NoPointInfomationPanelOk hides it.
	/// </summary>
	public GameObject NoPointInfomationPanel; // ポイントがたりませんパネル
	public Text NoPointInfomationText; // ポイントがたりませんテキスト

	/// <summary>
	/// Used in SetData to draw the rank image for the fielder and pitcher total power.
	/// </summary>
	public TeamPowerController _TeamPowerController; // チームパワー制御クラス
	/// <summary>
	/// DisplayPoint redraws the point balance in the header after points are spent.
	/// </summary>
	public HeaderController _HeaderController; //ヘッダークラス

	/// <summary>
	/// 直接参照でオブジェクトが見つからない場合に使用
	/// </summary>
	private StoreController storeController;

	/// <summary>
	/// Member being edited, read from the GameData list chosen by UpdateMemberPosition. Handlers
	/// change its Rot, LimitterStatusList and StatusList directly, then save GameData.
	/// </summary>
	private MemberData updateMember; // 育成対象メンバー情報
	/// <summary>
	/// Master record found by the member's SerialId. It is used only for the picture, rarity, name,
	/// dominant arm, skills and personality.
	/// </summary>
	private MemberEntity originalMember; // 育成対象メンバー情報

	/// <summary>
	/// View selector: 0 shows fielder caps, 1 shows pitcher caps and 2 shows defense values. It
	/// keeps its value when the player moves to another member.
	/// </summary>
	private int displayType;  // 現在表示タイプ
	private bool readFlg; // フォルダから読み込みフラグ
	private string signature; // サイン

	/// <summary>
	/// Base local position of the cover bar. It is taken from the first row on the first SetData
	/// call, and every row's bar is then placed relative to its x.
	/// </summary>
	private Vector3 currentBarPosition; // バー初期表示位置
	private Vector3 maxBarPosition; // 限界バー初期表示位置
	/// <summary>
	/// Bar widths, read again for each row. A bar moved right by its full width stands for a value
	/// of 100.
	/// </summary>
	private float currentBarSize; // バー表示サイズ
	private float maxBarSize; // 限界バー表示サイズ
	/// <summary>
	/// Makes sure the base positions are captured only once. Later calls would otherwise read a bar
	/// that has already been moved and add their offset on top.
	/// </summary>
	private bool setDefaltBarPositionFlg; // バー初期表示位置取得済みフラグ

	// Use this for initialization
	void Start ()
	{
		// Looked up at run time. OnClick_BuyItem starts purchases through it, and OnMarketPurchase
		// maps the purchased ID through its CurrencyPackIdList.
		storeController = UnityEngine.Object.FindObjectOfType<StoreController>();

		// The screen always opens on the fielder view.
		displayType = 0;
		// Must run before SetData, checkRotStatus and the seasoning check, because all of them
		// read updateMember.
		SetUpdateMember ();  // 編集対象メンバーをセットする
        SetData(0); // データを表示のためセットする

		//　スーパーキャンセル時は経験値交換ボタン非表示
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)Constants.Scene.S1_Title) {
			// Coming from the title scene, the action buttons are hidden and the screen is only
			// for viewing.
			UseButtonsObj.SetActive (false); 
		}

		// 育成対象のRotの状態について（Rot=1(くさりかけ)でUsePreservativeButtonObj活性化／Rot=2(くさった)で全ボタン非活性化およびUseSeasoningButtonObj非活性化
		checkRotStatus();

		//経験値交換ボタンを無効化するチェック（限界突破力の調味料が無い時と、不味いの時）
		if (!checkCanUseSeasoning() || updateMember.Rot == 2) {
			// Start only disables this button; otherwise it keeps the state it has in the scene.
			UseSeasoningButtonObj.GetComponent<Button>().interactable = false;
		}

		//Adgeneration out
	    if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
	    {
	        // The bottom banner is requested only when it isn't already visible. An interstitial
	        // request with argument 0 follows either way.
	        SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
	    }
	    SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
	}

    /// <summary>
    /// These subscriptions are paired with the removals in OnDisable, so a disabled screen gets no
    /// purchase callbacks.
    /// </summary>
    private void OnEnable(){
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
		StoreEvents.OnUnexpectedStoreError += OnUnexpectedStoreError;
    }

	private void OnDisable(){
		StoreEvents.OnMarketPurchase -= OnMarketPurchase;
		StoreEvents.OnMarketPurchaseCancelled -= OnMarketPurchaseCancelled;
		StoreEvents.OnUnexpectedStoreError -= OnUnexpectedStoreError;
    }

	// 課金成功時のイベント処理
	public void OnMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string,string> extra)
	{
        // The position of the purchased ID in the store's pack list chooses the effect; only
        // position 3, the seasoning pack, changes anything here.
        int index = storeController.CurrencyPackIdList.IndexOf(pvi.ID);
        switch (index) {
	    case 3: // 調味料
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_use_item");
			if (updateMember.Rot == 1) {
					updateMember.Rot = 0; // 保存料使用時にUsePreservativeButtonObjはアクティブでUseSeasoningButtonObj非アクティブになるのでもどしとく
			}
			// UseSesoning returns at once if buttonPressed is set, so a purchase that completes
			// while another handler is running applies no seasoning.
			UseSesoning ();
			checkRotStatus (); // ボタン状態表示チェック
			Infomation.SetActive (true);//お知らせパネル
			Text InfomationText = InfomationTextObj.GetComponent<Text> ();
			InfomationText.text = "野手能力と投手能力全ての能力が１段階限界突破しました";
			break;
        }
        // Runs for every purchased ID. It releases the pause lock taken in OnClick_BuyItem and
        // then saves GameData.
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);
        SingletonMonoBehaviour<GameData>.Instance.Save(); // GameDataをローカル保存
	}

	// 課金キャンセル時のイベント処理
	public void OnMarketPurchaseCancelled(PurchasableVirtualItem pvi)
	{
        // Releases the pause lock taken before the purchase so that the screen responds again.
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);
    }

    // 課金処理でエラーが起きた時のイベント処理
    public void OnUnexpectedStoreError(int errorCode)
	{
		Debug.Log ("error : " + errorCode);
	}

	/// <summary>
	/// 過熟へんのチェック
	/// </summary>
	private void checkRotStatus(){
		// 過熟変状態チェック
		Button PreservativeButton = UsePreservativeButtonObj.GetComponent<Button> ();
		// Sets the rot icon and the buttons from Rot. At 0 the icon is hidden and the preservative
		// is disabled. At 1 the spoiling icon shows and the preservative is enabled. At 2 the
		// rotten icon shows and the preservative and the current view's field buttons are
		// disabled. Any other value changes nothing.
		Image RotImage = RotObj.GetComponent<Image> ();

		switch (updateMember.Rot) {
		// くされてない状態
		case 0:
			if(RotImage.isActiveAndEnabled)
				RotObj.SetActive (false); // くさり画像非表示化
			PreservativeButton.interactable = false; // 保存料ボタン非活性化
			break;

		// くさりかけ
		case 1:
			if(!RotObj.activeInHierarchy)
				RotObj.SetActive (true); // くさり画像表示化
			PreservativeButton.interactable = true; // 保存料ボタン再活性化
			RotImage.sprite = Resources.Load<Sprite> ("Sprites/Common/Infomation/icon_rot_1"); // 画像の切り替え
			break;

		// くさってた場合
		case 2:
			if(!RotObj.activeInHierarchy)
				RotObj.SetActive (true); // くさり画像表示化
			PreservativeButton.interactable = false; // 保存料ボタン非活性化
			RotImage.sprite = Resources.Load<Sprite> ("Sprites/Common/Infomation/icon_rot_2"); // 画像の切り替え
			// setInteractable covers only views 0 and 1. In the defense view, SetData itself keeps
			// every row disabled while Rot is 2.
			setInteractable (false); // ボタン全部を非活性化
			break;
		}
	}

	/// <summary>
	/// 編集対象をセットする
	/// </summary>
	private void SetUpdateMember (){
		// Preconditions: UpdateMemberPosition[0] must be one of the four TrainingMember values and
		// [1] a 1-based position in that list. Any other first value leaves InputList as this
		// empty list, and the lookup below then has no element to read.
		List<MemberData> InputList = new List<MemberData> ();
		switch (UpdateMemberPosition[0]) {
        case (int)ConstValue.TrainingMember.Fielder:       // 野手リスト
            InputList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
			break;
        case (int)ConstValue.TrainingMember.Pitcher:       // 投手リスト
            InputList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
			break;
        case (int)ConstValue.TrainingMember.SubFielder1:   // サブ野手1リスト
            InputList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
			break;
        case (int)ConstValue.TrainingMember.SubFielder2:   // サブ野手2リスト
            InputList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
			break;
		}

		// とってきたメンバーをセットする
		updateMember = InputList [UpdateMemberPosition [1] - 1];
		// Looks up the master data by SerialId; the display fields below come from it.
		originalMember = SingletonMonoBehaviour<DbData>.Instance.getMember (updateMember.SerialId);

		//　編集対象メンバー画像をセット
		MemberImage.sprite = Resources.Load<Sprite> ("Sprites/Common/Member/" + originalMember.PicturePath);

		//　編集対象メンバーレア画像をセット
		MemberRareImage.sprite = Resources.Load<Sprite> (originalMember.GetRareImagePath ());

		//　編集対象メンバー名をセット
		MemberName.text = originalMember.Name;

		//　編集対象メンバー学年をセット
		Grade.text = updateMember.Grade + "年生";

		//　編集対象メンバー利き腕をセット
		DominantArm.text = SingletonMonoBehaviour<DbData>.Instance.DominantArmList [originalMember.DominantArm-1].DominantArm;

		//　スキルをセットする
		var MemberSkillList = SingletonMonoBehaviour<DbData>.Instance.getMemberSkills (originalMember.MemberId);
		// After the loop, i holds the number of skills. Only the first three have an icon slot.
		int i    = 0;

		// Fills the slots in order. A fourth or later skill still increases i but has no slot.
		foreach (MemberSkillEntity val in MemberSkillList) {
			switch (i) {
			// スキル1
			case 0:
				if (Skill1Image.gameObject.activeInHierarchy == false) {
					Skill1Image.gameObject.SetActive (true);
				}
				Skill1Image.sprite = Resources.Load<Sprite> ("Sprites/Common/Skill/icon_skill_" + val.SkillId);
				break;

			// スキル2
			case 1:
				if (Skill2Image.gameObject.activeInHierarchy == false) {
					Skill2Image.gameObject.SetActive (true);
				}
				Skill2Image.sprite = Resources.Load<Sprite> ("Sprites/Common/Skill/icon_skill_" + val.SkillId);
				break;

			// スキル3
			case 2:
				if (Skill3Image.gameObject.activeInHierarchy == false) {
					Skill3Image.gameObject.SetActive (true);
				}
				Skill3Image.sprite = Resources.Load<Sprite> ("Sprites/Common/Skill/icon_skill_" + val.SkillId);
				break;
			}
			i++;
		}

		// Hides every slot from i up to the third. This clears icons left by the previous member;
		// a member with one skill shows slot 1 and hides slots 2 and 3.
		for (int j = i; j < 3; j++) {
			switch (j) {
				// スキル1
			case 0:
				if (Skill1Image.gameObject.activeInHierarchy == true) {
					Skill1Image.gameObject.SetActive (false);
				}
				break;

				// スキル2
			case 1:
				if (Skill2Image.gameObject.activeInHierarchy == true) {
					Skill2Image.gameObject.SetActive (false);
				}
				break;

				// スキル3
			case 2:
				if (Skill3Image.gameObject.activeInHierarchy == true) {
					Skill3Image.gameObject.SetActive (false);
				}
				break;
			}
		}

		//　編集対象メンバー性格をセット
		MemberDetail.text = originalMember.Personality;
	}

	/// <summary>
	/// 機能：戻るボタンをおすとメイン画面に戻る
	/// </summary>
	public void OnClick_BackButton(){
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");
		// Leaves the screen without saving; every earlier change was already saved when it was
		// made.
		SceneUtil.SceneChange("S4_Main");
	}

	/// <summary>
	/// 機能：編集表示切り替え変更ボタン
	/// 0=野手列限界突破力 1=投手列限界突破力 2=守備力
	/// </summary>
	public void OnClick_DisplayStatusChangeButton(){
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
		// Cycles 0 → 1 → 2 → 0; any other value also goes back to 0.
		switch (displayType) {
		case 0:
			displayType = 1;
			break;

        case 1:
			displayType = 2;
			break;

        default:
			displayType = 0;
			break;
		}

		SetData(displayType);
	}

    /// <summary>
    /// Re-entry flag shared by both navigation handlers, UseSesoning and
    /// OnClick_PreservativeYesButton. Each sets it on entry and clears it at its normal end.
    /// </summary>
    private bool buttonPressed = false;

    /// <summary>
    /// 機能：前の選手を見るボタンをおしたとき
    /// </summary>
    public void OnClick_PreviousMemberButton(){
        // Ignores a second tap while an earlier handler is still running.
        if (buttonPressed) return;
        buttonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// Steps back one member. From position 1 it moves to the last member of the previous
		// non-empty list, going backward through the cycle Fielder, Pitcher, SubFielder1,
		// SubFielder2. If every other list is empty, it wraps to the last member of the same list.
		// Example: at Pitcher 1 with 6 fielders the result is Fielder 6.
		switch (UpdateMemberPosition[0]) {
		case (int)ConstValue.TrainingMember.Fielder :
			// [1] - 1 < 1 holds when the current position is 1, which is the first member of the
			// list.
			if (UpdateMemberPosition [1] - 1 < 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder2;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder1;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Pitcher;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count;
				} else {
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.FielderList.Count;
				}
			} else {
				UpdateMemberPosition [1]--;
			}
            break;
        case (int)ConstValue.TrainingMember.Pitcher :
			if (UpdateMemberPosition [1] - 1 < 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.FielderList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Fielder;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.FielderList.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder2;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder1;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count;
				} else {
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count;
				}
			} else {
				UpdateMemberPosition [1]--;
			}
            break;
        case (int)ConstValue.TrainingMember.SubFielder1 :
			if (UpdateMemberPosition [1] - 1 < 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Pitcher;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.FielderList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Fielder;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.FielderList.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder2;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count;
				} else {
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count;
				}
			} else {
				UpdateMemberPosition [1]--;
			}
            break;
        case (int)ConstValue.TrainingMember.SubFielder2 :
			if (UpdateMemberPosition [1] - 1 < 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder1;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Pitcher;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count;
				} else if (SingletonMonoBehaviour<GameData>.Instance.FielderList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Fielder;
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.FielderList.Count;
				} else {
					UpdateMemberPosition [1] = SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count;
				}
			} else {
				UpdateMemberPosition [1]--;
			}
            break;
		}
		// Same redraw order as Start. Here the seasoning button is also turned back on when the
		// new member allows it, because the previous member may have left it disabled.
		SetUpdateMember (); // 編集対象メンバーをセットする
		SetData(displayType); // データを表示のためセットする
		checkRotStatus(); // ボタン状態表示チェック
		//経験値交換ボタンを無効化するチェック（限界突破力の調味料が無い時と、不味いの時）
		if (!checkCanUseSeasoning () || updateMember.Rot == 2) {
			UseSeasoningButtonObj.GetComponent<Button> ().interactable = false;
		} else {
			UseSeasoningButtonObj.GetComponent<Button> ().interactable = true;
		}

        buttonPressed = false;
	}

	/// <summary>
	/// 次の選手を見る
	/// </summary>
	public void OnClick_NextMemberButton(){
        if (buttonPressed) return;
        buttonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
		// Steps forward one member. After the last member it moves to position 1 of the next
		// non-empty list in the order Fielder, Pitcher, SubFielder1, SubFielder2, or back to
		// position 1 of the same list. Example: 9 fielders at position 9 gives 9 < 10, so the view
		// moves to Pitcher 1 when there are pitchers.
		switch (UpdateMemberPosition[0]) {
		case (int)ConstValue.TrainingMember.Fielder :
			// Count < position + 1 holds when the current position is the last one in the list.
			if (SingletonMonoBehaviour<GameData>.Instance.FielderList.Count < UpdateMemberPosition [1] + 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Pitcher;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder1;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder2;
					UpdateMemberPosition [1] = 1;
				} else {
					UpdateMemberPosition [1] = 1;
				}
			} else {
				UpdateMemberPosition [1]++;
			}
            break;
        case (int)ConstValue.TrainingMember.Pitcher:
			if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count < UpdateMemberPosition [1] + 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder1;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder2;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.FielderList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Fielder;
					UpdateMemberPosition [1] = 1;
				} else {
					UpdateMemberPosition [1] = 1;
				}
			} else {
				UpdateMemberPosition [1]++;
			}
            break;
        case (int)ConstValue.TrainingMember.SubFielder1 :
			if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count < UpdateMemberPosition [1] + 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder2;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.FielderList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Fielder;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Pitcher;
					UpdateMemberPosition [1] = 1;
				} else {
					UpdateMemberPosition [1] = 1;
				}
			} else {
				UpdateMemberPosition [1]++;
			}
            break;
        case (int)ConstValue.TrainingMember.SubFielder2:
			if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count < UpdateMemberPosition [1] + 1) {
				if (SingletonMonoBehaviour<GameData>.Instance.FielderList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Fielder;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.Pitcher;
					UpdateMemberPosition [1] = 1;
				} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count > 0) {
					UpdateMemberPosition [0] = (int)ConstValue.TrainingMember.SubFielder1;
					UpdateMemberPosition [1] = 1;
				} else {
					UpdateMemberPosition [1] = 1;
				}
			} else {
				UpdateMemberPosition [1]++;
			}
            break;
		}
		// Reloads the member before SetData and checkRotStatus, because both read updateMember.
		SetUpdateMember (); // 編集対象メンバーをセットする
		SetData(displayType); // データを表示のためセットする
		checkRotStatus();// ボタン状態表示チェック
		//経験値交換ボタンを無効化するチェック（限界突破力の調味料が無い時と、不味いの時）
		if (!checkCanUseSeasoning () || updateMember.Rot == 2) {
			UseSeasoningButtonObj.GetComponent<Button> ().interactable = false;
		} else {
			UseSeasoningButtonObj.GetComponent<Button> ().interactable = true;
		}

        buttonPressed = false;
    }

    /// <summary>
    /// フィールドボタンの状態をリセットする
    /// </summary>
    private void ResetButtons(){
		// Reactivates every row, so each view starts with all rows shown; SetData then hides the
		// rows past its own row count.
		foreach (GameObject obj in FieldList){
			if (obj.activeInHierarchy == false) {
				obj.SetActive (true);
			}
			
		}
	}

	/// <summary>
	/// 機能：フィールド上に編集対象の情報を表示する
	/// </summary>
	/// <param name="type">Display type.</param>
	private void SetData(int type){


		// First redraws both total powers, rounded down, as text and rank images. This doesn't
		// depend on type.
		for (int i = 0; i < 2; i++) {
			double totalpower;
			switch (i) {
			 case 0:
                 totalpower = System.Math.Floor(GameDataCalculate.getFielderTotalPower(updateMember));
                 FielderPowerAbilityValueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.TotalPower, System.Math.Floor(GameDataCalculate.getFielderTotalPower (updateMember)));
				_TeamPowerController.SetTotalPowerImage (FielderPowerImage, totalpower, 1);
				break;
			case 1:
                 totalpower = System.Math.Floor(GameDataCalculate.getPitcherTotalPower(updateMember));
                 PitcherPowerAbilityValueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.TotalPower, totalpower);
				_TeamPowerController.SetTotalPowerImage (PitcherPowerImage, totalpower, 1);
				break;
			}
		}

		// max becomes the chosen view's row count and limits the bar loop below; an unknown type
		// leaves it at 0, so no bars are drawn.
		int max = 0;
		ResetButtons ();
		switch (type) {
		case 0:
			max = SET_LIMIT_BREAK_FIELD_VALUE;
			for (int i = 0; i < max; i++) {
				GameObject targetItem = FieldList [i].transform.FindChild ("Button").gameObject;
				Button button = targetItem.GetComponent<Button> ();
				button.interactable = false; // 全部ボタンを非活性化しといて
				Image img = targetItem.GetComponent<Image> ();
				img.sprite = Resources.Load<Sprite> ("Sprites/S7/S7_btn_4");
			}
			// くさってない状態なら経験値交換できるかチェックする
			if(updateMember.Rot != 2){
				// Turns back on only the rows whose cap can still be broken. For a rotten member
				// this is skipped, so every row stays disabled.
				checkCanLimitBreak ();
			}
			// 使わない項目は非表示
			for (int i = max; i < FieldList.Count; i++) {
				if (FieldList [i].activeInHierarchy) {
					FieldList [i].SetActive (false);
				}
			}
			break;
		case 1:
			// The pitcher view hides no rows here, so every row reactivated by ResetButtons stays
			// shown.
			max = SET_LIMIT_BREAK_PITCHER_VALUE;
			for (int i = 0; i < max; i++) {
				GameObject targetItem = FieldList [i].transform.FindChild ("Button").gameObject;
				Button button = targetItem.GetComponent<Button> ();
				button.interactable = false;
				Image img = targetItem.GetComponent<Image> ();
				img.sprite = Resources.Load<Sprite> ("Sprites/S7/S7_btn_4");
			}
			// くさってない状態なら経験値交換できるかチェックする
			if(updateMember.Rot != 2){
				checkCanLimitBreak ();
			}
			break;
		case 2:
			max = SET_LIMIT_BREAK_DEFENSE_VALUE;
			for (int i = 0; i < max; i++) {
				GameObject targetItem = FieldList [i].transform.FindChild ("Button").gameObject;
				Button button = targetItem.GetComponent<Button> ();
				Image img = targetItem.GetComponent<Image> ();
				// Defense rows use a different button sprite and decide each row on its own. A row
				// is enabled when Rot isn't 2 and its value is still under 100.
				img.sprite = Resources.Load<Sprite> ("Sprites/S7/S7_btn_3");
				// ボタン非活性化くさってない状態かつできるかチェック
				if (updateMember.Rot != 2) {
					if (checkCanDefenseAbilityExpExchange (i) == true) {
						button.interactable = true;
					} else {
						button.interactable = false;
					}
				} else {
					button.interactable = false;
				}
			}
			// 使わない項目は非表示
			for (int i = max; i < FieldList.Count; i++) {
				if (FieldList [i].activeInHierarchy) {
					FieldList [i].SetActive (false);
				}
			}
			break;
		}

		// バー表示設定
		for (int i = 0; i<max ; i ++){
			// バー表示
			Image BarCover = FieldList [i].transform.FindChild ("Bar/Cover").GetComponent<Image> ();
			// Looked up again for every row and every call.
			Image BarMax = FieldList [i].transform.FindChild ("Bar/Max").GetComponent<Image> ();
			// 能力名
			Text AbilityName = FieldList [i].transform.FindChild ("AbilityName").GetComponent<Text>();
			// Sg
			Text Sg = FieldList [i].transform.FindChild ("Sg").GetComponent<Text>();
			// 数値表示
			Text status = FieldList [i].transform.FindChild ("Value").GetComponent<Text>();

			// バー初期表示位置を取得
			if (!setDefaltBarPositionFlg) {
				// Taken before any bar has moved; reusing it on later calls keeps the offsets from
				// adding up between redraws.
				currentBarPosition = BarCover.rectTransform.localPosition;
				maxBarPosition = BarMax.rectTransform.localPosition;

				setDefaltBarPositionFlg = true;
			}
			// バー表示サイズ取得
			currentBarSize = BarCover.gameObject.GetComponent<RectTransform>().rect.width;
			maxBarSize = BarMax.gameObject.GetComponent<RectTransform>().rect.width;
			// In the defense view limitStatus stays 0, so the cap bar sits at its base position.
			double memberStatus = 0;
			double limitStatus = 0;

			switch (type) {
			case 0:
				// 能力値取得
				memberStatus = updateMember.StatusList [(int)MemberEntity.StatusType.Meet + i];
				limitStatus = updateMember.GetLimitStatusValue ((MemberEntity.StatusType)((int)MemberEntity.StatusType.Meet + i), 1);
				AbilityName.text = ConstValue.FielderAbilityNames [i];
				Sg.text = GameDataDisplay.ValueToSg (System.Math.Floor (updateMember.StatusList [(int)MemberEntity.StatusType.Meet + i]));
                status.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, System.Math.Floor(memberStatus));
				break;
			case 1:
				// 能力値取得
				memberStatus = updateMember.StatusList [(int)MemberEntity.StatusType.Speed + i];
				limitStatus = updateMember.GetLimitStatusValue ((MemberEntity.StatusType)((int)MemberEntity.StatusType.Speed + i), 1);
				AbilityName.text = ConstValue.PitcherAbilityNames [i];
				if (i == 0) {
					Sg.text = GameDataDisplay.ValueToSg (System.Math.Floor (GameDataDisplay.SpeedToSgValue (memberStatus)));
                    status.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Speed, System.Math.Floor(memberStatus));
				} else {
					Sg.text = GameDataDisplay.ValueToSg (System.Math.Floor (memberStatus));
					status.text = GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, System.Math.Floor (memberStatus));
				}
				// 球速と球速バーは７０引く
				if (i == 0) {
					// Shifts speed down by 70 for the bars. A speed of 150 with a cap of 160
					// becomes 80 and 90, which puts the bars at 80% and 90% of their widths.
					memberStatus = memberStatus - 70;
					limitStatus = limitStatus - 70;
				}
				break;
			case 2:
				// 能力値取得
				memberStatus = updateMember.StatusList [(int)MemberEntity.StatusType.Pitcher + i];
				AbilityName.text = ConstValue.DefenceAbilityNames [i];
				Sg.text = GameDataDisplay.ValueToSg(System.Math.Floor (memberStatus));
                status.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, System.Math.Floor(memberStatus));
				break;
			}

			//　各バーの表示位置をセットする
			BarCover.transform.localPosition = new Vector3 (currentBarPosition.x + currentBarSize * ((float)memberStatus / 100.0f), 0.0f, 0.0f);
			BarMax.transform.localPosition = new Vector3 (maxBarPosition.x + maxBarSize * ((float)limitStatus / 100.0f), 0.0f, 0.0f);
		}

		// 保存料の値札を表示する
		PreservativePointText.text = "1回" + getPreservativePoint () + "ポイント";
	}

	// Use_Seasoningを押したとき
	public void OnClick_UseSeasoningButton(){
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
		// Only opens the confirmation panel; OnClick_BuyItem carries out the purchase.
		ConfirmSeasoningObj.SetActive (true);
	}

	// 調味料購入ボタンをおしたとき
	public void OnClick_BuyItem(int index){
		// Closes the confirmation panel before either path runs.
		ConfirmSeasoningObj.SetActive (false);

		// 本番時は課金用処理
		if (ConstValue.isEnablePayment) {
			// Locks pausing until a store callback releases it.
			SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(true);
			// index is passed unchanged to StoreController.BuyItem.
			storeController.GetComponent<StoreController> ().BuyItem (index);
		} else {//テスト用処理
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_use_item");
			if (updateMember.Rot == 1) {
				updateMember.Rot = 0; // 保存料使用時にUsePreservativeButtonObjはアクティブでUseSeasoningButtonObj非アクティブになるのでもどしとく
			}
			UseSesoning ();
			checkRotStatus (); // ボタン状態表示チェック
			Infomation.SetActive (true);//お知らせパネル
			Text InfomationText = InfomationTextObj.GetComponent<Text> ();
			InfomationText.text = "野手能力と投手能力全ての能力が１段階限界突破しました";
		}
	}

	/// <summary>
	/// 機能：お知らせボタン消去
	/// </summary>
	public void OnClick_InfomationOKButton(){
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
		Infomation.SetActive (false);
	}

	/// <summary>
	/// 機能：調味料を使用するボタンをおしたとき
	/// 能力が全てCになるまで増やす
	/// </summary>
	public void UseSesoning(){
        if (buttonPressed) return;
        buttonPressed = true;

		// CompulsoryExpExchange returns the updated member, which is written back into its slot in
		// the GameData list chosen by position[0], at the 1-based position [1].
		LimitBreak lm = new LimitBreak ();
		switch (UpdateMemberPosition [0]) {
		case (int)ConstValue.TrainingMember.Fielder:
			SingletonMonoBehaviour<GameData>.Instance.FielderList [UpdateMemberPosition[1]-1] = lm.CompulsoryExpExchange (updateMember);
			break;
		case (int)ConstValue.TrainingMember.Pitcher:
			SingletonMonoBehaviour<GameData>.Instance.PitcherList [UpdateMemberPosition[1]-1] = lm.CompulsoryExpExchange (updateMember);
			break;
		case (int)ConstValue.TrainingMember.SubFielder1:
			SingletonMonoBehaviour<GameData>.Instance.SubMember1List [UpdateMemberPosition[1]-1] = lm.CompulsoryExpExchange (updateMember);
			break;
		case (int)ConstValue.TrainingMember.SubFielder2:
			SingletonMonoBehaviour<GameData>.Instance.SubMember2List [UpdateMemberPosition[1]-1] = lm.CompulsoryExpExchange (updateMember);
			break;
		}
	    // データを保存
	    SingletonMonoBehaviour<GameData>.Instance.Save ();

		SetData(displayType);

		//経験値交換ボタンを無効化するチェック（限界突破力の調味料が無い時と、Rotで不味いの時）
		if (!checkCanUseSeasoning () || updateMember.Rot == 2) {
			// Only disables the button here and never turns it back on.
			UseSeasoningButtonObj.GetComponent<Button> ().interactable = false;
		}

        buttonPressed = false;
	}

	//　●調味料は？パネル非表示
	public void OnClick_SeasoningNoButton(){
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");
		ConfirmSeasoningObj.SetActive (false);
	}

	/// <summary>
	/// 保存料を使用するボタンをおしたとき確認パネル表示
	/// </summary>
	public void OnClick_UsePreservativeButton(){
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
		ConfirmPreservativeObj.SetActive (true);
	}

	/// <summary>
	/// ポイントが足りていれば保存料を使う
	/// </summary>
	public void OnClick_PreservativeYesButton(){
        if (buttonPressed) return;
        buttonPressed = true;

		ConfirmPreservativeObj.SetActive (false);

		// The price depends on the member's current total power. If the balance is below it, only
		// a message is shown and nothing else changes. Example: 60 points against a price of 75
		// gives -15, so the preservative is refused.
		if (SingletonMonoBehaviour<GameData>.Instance.Point - getPreservativePoint() < 0) {
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
			Infomation.SetActive (true);

			//　インフォパネルに共通メッセージを表示する
			Text InfomationText = InfomationTextObj.GetComponent<Text> ();
			InfomationText.text = "ポイントが足りません";
		} else {

			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_use_item");
			// Clearing Rot to 0 lets checkRotStatus hide the icon and disable the preservative
			// button.
			updateMember.Rot = 0;
			checkRotStatus ();
			// getPreservativePoint reads only total power, so this charge equals the price checked
			// above.
			SingletonMonoBehaviour<GameData>.Instance.Point -= getPreservativePoint();
			SingletonMonoBehaviour<GameData>.Instance.Save ();
			// Redraws the balance in the header after the charge.
			_HeaderController.DisplayPoint ();
            Infomation.SetActive(true);

		    //　インフォパネルに共通メッセージを表示する
		    Text InfomationText = InfomationTextObj.GetComponent<Text> ();
            InfomationText.text = "くさりかけから回復しました";
            // The redraw reruns checkCanLimitBreak for the rows now that Rot is 0.
            SetData(displayType);
		}

        buttonPressed = false;
	}

	//　●保存料は？パネル非表示
	public void OnClick_PreservativeNoButton(){
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");
		ConfirmPreservativeObj.SetActive (false);
	}

	/// <summary>
	/// 機能：育成対象が限界突破分のパワーがあるのかチェック
	/// </summary>
	/// <returns></returns>
	private bool checkCanUseSeasoning(){
		// Returns true as soon as any of the thirteen statuses, fielder ones first and then
		// pitcher ones, reports IsCanUseSeasoning; it returns false only when none does.
		for (int i = 0; i < 13; i++) {
			switch (i) {
			case 0:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Meet))
					return true;
				break;
			case 1:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Power))
					return true;
				break;
			case 2:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Run))
					return true;
				break;
			case 3:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Throw))
					return true;
				break;
			case 4:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Defense))
					return true;
				break;
			case 5:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Speed))
					return true;
				break;
			case 6:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Control))
					return true;
				break;
			case 7:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Stamina))
					return true;
				break;
			case 8:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Slider))
					return true;
				break;
			case 9:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Curve))
					return true;
				break;
			case 10:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Fork))
					return true;
				break;
			case 11:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Sinker))
					return true;
				break;
			case 12:
				if (updateMember.IsCanUseSeasoning (MemberEntity.StatusType.Shoot))
					return true;
				break;
			}
		}
		return false;
	}

    /// <summary>
    ///価値計算方式
	///0=野手限界突破力
	///1=投手限界突破力
	///2=守備力
    /// <paramref name="index"/>インデックス（1始まり）
	/// </summary>
	public void OnClick_ExpExchangeButton(int index){
		// ポイントチェック能力突破してるならチェックしない条件式入れていく
		switch (displayType) {
		case 0:// 野手
			// index is the 1-based row number. In this first step the row is mapped to a
			// StatusType, and the no-points panel is shown when IsCanLimitBreakWithPoint is false.
			// An index past the view's rows falls to the last status, Defense or Shoot.
			MemberEntity.StatusType LimitBreakStatusType;
			switch (index) {
			case 1:
				LimitBreakStatusType = MemberEntity.StatusType.Meet;
				break;
			case 2:
				LimitBreakStatusType = MemberEntity.StatusType.Power;
				break;
			case 3:
				LimitBreakStatusType = MemberEntity.StatusType.Run;
				break;
			case 4:
				LimitBreakStatusType = MemberEntity.StatusType.Throw;
				break;
			default:
				LimitBreakStatusType = MemberEntity.StatusType.Defense;
				break;
			}
			if (updateMember.IsCanLimitBreakWithPoint(LimitBreakStatusType) == false) {
				// ポイントパネル表示
				NoPointInfomationPanel.SetActive(true);
				return ;
			}
            break;
		case 1:// 投手
			switch (index) {
			case 1:
				LimitBreakStatusType = MemberEntity.StatusType.Speed;
				break;
			case 2:
				LimitBreakStatusType = MemberEntity.StatusType.Control;
				break;
			case 3:
				LimitBreakStatusType = MemberEntity.StatusType.Stamina;
				break;
			case 4:
				LimitBreakStatusType = MemberEntity.StatusType.Slider;
				break;
			case 5:
				LimitBreakStatusType = MemberEntity.StatusType.Curve;
				break;
			case 6:
				LimitBreakStatusType = MemberEntity.StatusType.Fork;
				break;
			case 7:
				LimitBreakStatusType = MemberEntity.StatusType.Sinker;
				break;
			default:
				LimitBreakStatusType = MemberEntity.StatusType.Shoot;
				break;
			}
			if (updateMember.IsCanLimitBreakWithPoint(LimitBreakStatusType) == false) {
				// ポイントパネル表示
				NoPointInfomationPanel.SetActive(true);
				return ;
			}
			break;
		default:// 守備
			// Defense rows are checked with the 0-based row index - 1.
			if (checkCanDefenseAbilityExpExchangeWithPoint (index - 1) == false)
			{
				// ポイントパネル表示
				NoPointInfomationPanel.SetActive(true);
				return ;
			}
			break;
		}

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_use_item");

		//　守備は各能力ごとに値を上げていく
		//　投手野手系は限界突破を段階ごとに順次上げていく
		if (displayType != 2) {
			// Second step for caps. Each status owns a block of four flags in LimitterStatusList,
			// and startNum is the status's enum value times four.
			int startNum = 0;
			// スタート地点
			switch (displayType) {
			case 0:
				switch (index) {
				case 1:
					startNum = 0;
					break;
				case 2:
					startNum = (int)MemberEntity.StatusType.Power * 4;
					break;
				case 3:
					startNum = (int)MemberEntity.StatusType.Run * 4;
					break;
				case 4:
					startNum = (int)MemberEntity.StatusType.Throw * 4;
					break;
				case 5:
					startNum = (int)MemberEntity.StatusType.Defense * 4;
					break;
				}
				break;
			case 1:
				switch (index) {
				case 1:
					startNum = (int)MemberEntity.StatusType.Speed * 4;
					break;
				case 2:
					startNum = (int)MemberEntity.StatusType.Control * 4;
					break;
				case 3:
					startNum = (int)MemberEntity.StatusType.Stamina * 4;
					break;
				case 4:
					startNum = (int)MemberEntity.StatusType.Slider * 4;
					break;
				case 5:
					startNum = (int)MemberEntity.StatusType.Curve * 4;
					break;
				case 6:
					startNum = (int)MemberEntity.StatusType.Fork * 4;
					break;
				case 7:
					startNum = (int)MemberEntity.StatusType.Sinker * 4;
					break;
				case 8:
					startNum = (int)MemberEntity.StatusType.Shoot * 4;
					break;
				}
				break;
			}
			int count = 0;
			// Counts the leading true flags in that block: flags true, true, false, false give a
			// count of 2.
			for (int i = startNum; i < startNum + 4; i ++) {
				if (updateMember.LimitterStatusList [i] == true) {
					count++;
				} else {
					break;
				}
			}

			// Sets the next flag in the row's fixed block and takes its cost from
			// LimitBreakPointList. The cost row is index - 1 for fielders and index + 4 for
			// pitchers, and the column First to Fourth is chosen by count. Example: fielder row 2
			// with count 1 sets flag 5 and costs LimitBreakPointList[1].Second. With a count of 4
			// no case matches and point stays 0.
			int point = 0; // ポイントを保存しておく
			switch (displayType) {
			case 0:
				switch (index) {
				case 1:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [0] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [0].First;
						break;
					case 1:
						updateMember.LimitterStatusList [1] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [0].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [2] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [0].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [3] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [0].Fourth;
						break;
					}
					break;
				case 2:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [4] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [1].First;
						break;
					case 1:
						updateMember.LimitterStatusList [5] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [1].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [6] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [1].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [7] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [1].Fourth;
						break;
					}
					break;
				case 3:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [8] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [2].First;
						break;
					case 1:
						updateMember.LimitterStatusList [9] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [2].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [10] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [2].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [11] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [2].Fourth;
						break;
					}
					break;
				case 4:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [12] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [3].First;
						break;
					case 1:
						updateMember.LimitterStatusList [13] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [3].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [14] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [3].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [15] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [3].Fourth;
						break;
					}
					break;
				case 5:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [16] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [4].First;
						break;
					case 1:
						updateMember.LimitterStatusList [17] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [4].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [18] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [4].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [19] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [4].Fourth;
						break;
					}
					break;
				}
				break;
			case 1:
				switch (index) {
				case 1:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [20] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [5].First;
						break;
					case 1:
						updateMember.LimitterStatusList [21] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [5].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [22] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [5].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [23] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [5].Fourth;
						break;
					}
					break;
				case 2:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [24] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [6].First;
						break;
					case 1:
						updateMember.LimitterStatusList [25] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [6].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [26] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [6].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [27] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [6].Fourth;
						break;
					}
					break;
				case 3:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [28] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [7].First;
						break;
					case 1:
						updateMember.LimitterStatusList [29] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [7].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [30] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [7].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [31] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [7].Fourth;
						break;
					}
					break;
				case 4:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [32] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [8].First;
						break;
					case 1:
						updateMember.LimitterStatusList [33] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [8].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [34] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [8].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [35] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [8].Fourth;
						break;
					}
					break;
				case 5:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [36] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [9].First;
						break;
					case 1:
						updateMember.LimitterStatusList [37] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [9].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [38] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [9].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [39] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [9].Fourth;
						break;
					}
					break;
				case 6:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [40] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [10].First;
						break;
					case 1:
						updateMember.LimitterStatusList [41] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [10].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [42] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [10].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [43] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [10].Fourth;
						break;
					}
					break;
				case 7:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [44] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [11].First;
						break;
					case 1:
						updateMember.LimitterStatusList [45] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [11].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [46] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [11].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [47] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [11].Fourth;
						break;
					}
					break;
				case 8:
					switch (count) {
					case 0:
						updateMember.LimitterStatusList [48] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [12].First;
						break;
					case 1:
						updateMember.LimitterStatusList [49] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [12].Second;
						break;
					case 2:
						updateMember.LimitterStatusList [50] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [12].Third;
						break;
					case 3:
						updateMember.LimitterStatusList [51] = true;
						point = SingletonMonoBehaviour<DbData>.Instance.LimitBreakPointList [12].Fourth;
						break;
					}
					break;
				}
				break;
			}
			// 使用したポイントを減らす
			SingletonMonoBehaviour<GameData>.Instance.Point -= point;

			//　調味料が使えるかとRotをチェック
			if (!checkCanUseSeasoning () || updateMember.Rot == 2) {
				// After a cap is broken, the seasoning may have nothing left to raise, so the
				// button is disabled in that case.
				UseSeasoningButtonObj.GetComponent<Button> ().interactable = false;
			}

		} else {
			// 守備力は、ポイントを使って能力値を上げる
			int point = 0; // ポイントを保存しておく

			// Defense row index - 1 raises StatusList[13 + row] by exactly 1, after the balance is
			// checked again against the tier cost of the current value. Returning here skips the
			// save and the redraw.
			switch (index - 1) {
			case 0:
				point = getDefenceExchangePoint (updateMember.StatusList [13], index - 1);
				if (point != 0) {
					if (SingletonMonoBehaviour<GameData>.Instance.Point - point < 0) {
						return;
					}
				}
				// The cost is taken at the value before the increment: 39 is charged the E price
				// and then becomes 40.
				updateMember.StatusList [13]++;
				break;
			case 1:
				point = getDefenceExchangePoint (updateMember.StatusList [14], index - 1);
				if (point != 0) {
					if (SingletonMonoBehaviour<GameData>.Instance.Point - point < 0) {
						return;
					}
				}
				updateMember.StatusList [14]++;
				break;
			case 2:
				point = getDefenceExchangePoint (updateMember.StatusList [15], index - 1);
				if (point != 0) {
					if (SingletonMonoBehaviour<GameData>.Instance.Point - point < 0) {
						return;
					}
				}
				updateMember.StatusList [15]++;
				break;
			case 3:
				point = getDefenceExchangePoint (updateMember.StatusList [16], index - 1);
				if (point != 0) {
					if (SingletonMonoBehaviour<GameData>.Instance.Point - point < 0) {
						return;
					}
				}
				updateMember.StatusList [16]++;
				break;
			case 4:
				point = getDefenceExchangePoint (updateMember.StatusList [17], index - 1);
				if (point != 0) {
					if (SingletonMonoBehaviour<GameData>.Instance.Point - point < 0) {
						return;
					}
				}
				updateMember.StatusList [17]++;
				break;
			case 5:
				point = getDefenceExchangePoint (updateMember.StatusList [18], index - 1);
				if (point != 0) {
					if (SingletonMonoBehaviour<GameData>.Instance.Point - point < 0) {
						return;
					}
				}
				updateMember.StatusList [18]++;
				break;
			case 6:
				point = getDefenceExchangePoint (updateMember.StatusList [19], index - 1);
				if (point != 0) {
					if (SingletonMonoBehaviour<GameData>.Instance.Point - point < 0) {
						return;
					}
				}
				updateMember.StatusList [19]++;
				break;
			}

			// Subtracts the tier cost found above.
			SingletonMonoBehaviour<GameData>.Instance.Point -= point;
		}
	    // データを保存
	    SingletonMonoBehaviour<GameData>.Instance.Save ();

		// The header and the rows are redrawn after the save, so the bars show the new values.
		_HeaderController.DisplayPoint ();
		SetData (displayType);
	}

	/// <summary>
	/// ポイントがたりませんパネル
	/// </summary>
	public void OnClick_NoPointInfomationPanelOk(){
		NoPointInfomationPanel.SetActive(false);
	}

	/// <summary>
	/// 機能：守備力交換のポイントを取得する
	/// </summary>
	/// <param name="status">Status.</param>
	/// <param name="statusType">Status type.</param>
	private int getDefenceExchangePoint(double status, int statusType){
		// Picks a column of DefenseLevelupPointList row statusType from the value's tier: under 20
		// is F, 20–39 E, 40–49 D, 50–59 C, 60–69 B, 70–79 A and 80–99 S. A value of 100 or more
		// costs 0. Example: 45 picks D.
		if (status < 20.0) {
			return SingletonMonoBehaviour<DbData>.Instance.DefenseLevelupPointList [statusType].F;
		} else if (status < 40) {
			return SingletonMonoBehaviour<DbData>.Instance.DefenseLevelupPointList [statusType].E;
		} else if (status < 50) {
			return SingletonMonoBehaviour<DbData>.Instance.DefenseLevelupPointList [statusType].D;
		} else if (status < 60) {
			return SingletonMonoBehaviour<DbData>.Instance.DefenseLevelupPointList [statusType].C;
		} else if (status < 70) {
			return SingletonMonoBehaviour<DbData>.Instance.DefenseLevelupPointList [statusType].B;
		} else if (status < 80) {
			return SingletonMonoBehaviour<DbData>.Instance.DefenseLevelupPointList [statusType].A;
		} else if (status < 100) {
			return SingletonMonoBehaviour<DbData>.Instance.DefenseLevelupPointList [statusType].S;
		} else {
			return 0;
		}
	}

	/// <summary>
	/// 機能：能力値限界突破ができるなら、ボタンを活性化する
	/// </summary>
	private void checkCanLimitBreak(){

		// Only enables buttons and relies on SetData to have disabled them all first. The defense
		// view changes nothing here, because SetData sets those rows itself. flg is reset after
		// each row so a true result can't carry over to the next row.
		bool flg = false;
		switch (displayType) {
		case 0:
			for (int i = 0; i < 5; i++) {
				switch (i) {
				case 0:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Meet);
					break;
				case 1:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Power);
					break;
				case 2:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Run);
					break;
				case 3:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Throw);
					break;
				case 4:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Defense);
					break;
				}
				if (flg) {
					Button button = FieldList [i].transform.FindChild ("Button").GetComponent<Button> ();
					button.interactable = true; // ボタンを活性化しといて
				}
				flg = false;
			}
			break;
		case 1:
			for (int i = 0; i < 8; i++) {
				switch (i) {
				case 0:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Speed);
					break;
				case 1:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Control);
					break;
				case 2:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Stamina);
					break;
				case 3:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Slider);
					break;
				case 4:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Curve);
					break;
				case 5:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Fork);
					break;
				case 6:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Sinker);
					break;
				case 7:
					flg = updateMember.IsCanLimitBreak (MemberEntity.StatusType.Shoot);
					break;
				}
				if (flg) {
					Button button = FieldList [i].transform.FindChild ("Button").GetComponent<Button> ();
					button.interactable = true; // ボタンを活性化しといて
				}
				flg = false;
			}
			break;
		}
	}

	/// <summary>
	/// ポイント残っている場合のみ守備力交換できるかチェックする
	/// </summary>
	private bool checkCanDefenseAbilityExpExchangeWithPoint(int index){

		// Row 0–6 maps to StatusList[13 + index]. The result is true when the value is under 100
		// and the balance minus the tier cost is zero or more; for example, 200 points against a
		// cost of 150 leaves 50, so it is true. Any other index gives false.
		switch (index) {
		case 0:
			if (updateMember.StatusList [13] < 100.0) {
				if (SingletonMonoBehaviour<GameData>.Instance.Point - getDefenceExchangePoint (updateMember.StatusList [13], index) >= 0) {
					return true;
				}
			}
			break;
		case 1:
			if (updateMember.StatusList [14] < 100.0) {
				if (SingletonMonoBehaviour<GameData>.Instance.Point - getDefenceExchangePoint (updateMember.StatusList[14], index) >= 0) {
					return true;
				}
			}
			break;
		case 2:
			if (updateMember.StatusList [15] < 100.0) {
				if (SingletonMonoBehaviour<GameData>.Instance.Point - getDefenceExchangePoint (updateMember.StatusList[15], index) >= 0) {
					return true;
				}
			}
			break;
		case 3:
			if (updateMember.StatusList [16] < 100.0) {
				if (SingletonMonoBehaviour<GameData>.Instance.Point - getDefenceExchangePoint (updateMember.StatusList[16], index) >= 0) {
					return true;
				}
			}
			break;
		case 4:
			if (updateMember.StatusList [17] < 100.0) {
				if (SingletonMonoBehaviour<GameData>.Instance.Point - getDefenceExchangePoint (updateMember.StatusList[17], index) >= 0) {
					return true;
				}
			}
			break;
		case 5:
			if (updateMember.StatusList [18] < 100.0) {
				if (SingletonMonoBehaviour<GameData>.Instance.Point - getDefenceExchangePoint (updateMember.StatusList[18], index) >= 0) {
					return true;
				}
			}
			break;
		case 6:
			if (updateMember.StatusList [19] < 100.0) {
				if (SingletonMonoBehaviour<GameData>.Instance.Point - getDefenceExchangePoint (updateMember.StatusList[19], index) >= 0) {
					return true;
				}
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// 守備力がまだ上げられるかチェックする
	/// </summary>
	/// <param name="index">順番</param>
	private bool checkCanDefenseAbilityExpExchange(int index){

		// Same row mapping without the point check; SetData uses it to enable defense rows.
		switch (index) {
		case 0:
			if (updateMember.StatusList [13] < 100.0) {
				return true;
			}
			break;
		case 1:
			if (updateMember.StatusList [14] < 100.0) {
				return true;
			}
			break;
		case 2:
			if (updateMember.StatusList [15] < 100.0) {
				return true;
			}
			break;
		case 3:
			if (updateMember.StatusList [16] < 100.0) {
				return true;
			}
			break;
		case 4:
			if (updateMember.StatusList [17] < 100.0) {
				return true;
			}
			break;
		case 5:
			if (updateMember.StatusList [18] < 100.0) {
				return true;
			}
			break;
		case 6:
			if (updateMember.StatusList [19] < 100.0) {
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// フィールドボタンのactiveを設定する
	/// </summary>
	private void setInteractable(bool flg){
		// Only views 0 and 1 set a row count; in the defense view max stays 0 and no button
		// changes.
		int max= 0;
		switch (displayType) {
		case 0:// 野手
			max = 5;
			break;
		case 1:// 投手
			max = 8;
			break;
		}
		for (int i = 0; i < max; i++) {
			Button button = FieldList [i].transform.FindChild ("Button").GetComponent<Button> ();
			button.interactable = flg; // ボタンを活性化しといて
		}
	}

	/// <summary>
	/// 保存料の使用代金を取得する計算式
	/// </summary>
	private int getPreservativePoint(){
        // Takes the higher of the fielder and pitcher total power after FloorToDouble, using
        // pitcher power on a tie, and maps it to a price: under 50 costs 50, the 50s 75, the 60s
        // 100, the 70s 150, the 80s 200 and 90 or more 300. Example: fielder 72 and pitcher 58
        // give 72, so the price is 150.
        double Fpower = GameDataCalculate.FloorToDouble(GameDataCalculate.getFielderTotalPower(updateMember), 0);
        double Ppower = GameDataCalculate.FloorToDouble(GameDataCalculate.getPitcherTotalPower(updateMember), 0);
		double maxPower;
		// 野手の方が高い
		if (Ppower < Fpower) {
			maxPower = Fpower;
		} else { // 投手の方が高い
			maxPower = Ppower;
		}

		if (maxPower < 20.0) {
			return 50;
		} else if (maxPower < 40) {
			return 50;
		} else if (maxPower < 50) {
			return 50;
		} else if (maxPower < 60) {
			return 75;
		} else if (maxPower < 70) {
			return 100;
		} else if (maxPower < 80) {
			return 150;
		} else if (maxPower < 90) {
			return 200;
		} else {
			return 300;
		}
	}
}
