/*
 * Drives the own-team management screen. Start records scene ids, shows the bottom banner and an
 * interstitial, then either shows the tutorial or fills in growth results. Arrivals from the match
 * scene instead get the secret-training header and some disabled buttons. The button handlers
 * share one isButtonPressed flag so that a second tap is ignored while a handler runs; handlers
 * that change scene leave it set, so the screen stays locked until it unloads. The order-change
 * handlers move between the header, the tactics panel and the confirmation panel, calling
 * OrderChangeButtonInteractable to grey out the button of the active mode, and video rewards
 * arrive through onGetTapjoyReward.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// 自チーム管理画面のコントローラー
/// </summary>
public class MainController : MonoBehaviour
{
	// 成長結果報告ウィンドウ
	public GameObject InfomationPanel;

	// 偵察動画リワードウィンドウ
	public GameObject MoviePanel;

	// 偵察動画リワードウィンドウメッセージ
	public Text MovieText;

	// 鮮度回復動画リワードウィンドウ
	public GameObject MoviePanel2;

	// 鮮度回復動画リワードウィンドウメッセージ
	public Text MovieText2;

	// オーダー自動編成確認画面
	public GameObject AutoSortInfomationPanel;

	// オーダー変更用ボタンウィンドウ
	public GameObject TacticsPanel;

	// オーダー変更確認用ボタンウィンドウ
	public GameObject TacticsPanel2;

	// オーダー変更用ヘッダーウィンドウ
	public GameObject MenuPanel;

	// オーダー変更用ボタンリスト
	public List<Button> TacticsOrderChangerButtonList;

	// 動画リワード視聴成功結果ウィンドウ
	public GameObject MovieRewardResultPanel;

	// 秘密トレーニング用ヘッダーウィンドウ
	public GameObject Menu2Pacel;

	// 秘密トレーニング時、非活性にするオブジェクトリスト
	public List<GameObject> MatchDeactiveObjectList;

	// 秘密トレーニング時、活性にするオブジェクトリスト
	public List<GameObject> MatchActiveObjectList;

	// 習得情報表示テキスト
	public Text InfomationText;

	// 現在鮮度表示テキスト
	public Text CurrentStaminaText;

	// 新入部員加入情報表示オブジェクト
	public GameObject NewMember;

	// Tips
	/// Tipsタイトル表示オブジェクト
	public GameObject TipsTitle;

	/// Tips詳細表示オブジェクト
	public GameObject TipsDetail;

	// チュートリアルパネルコントローラ
	public TutorialPanelController _TutorialPanelController;

	// メンバーフィールドコントローラ
	public MemberFieldController _MemberfieldController;

	// チーム戦力コントローラ
	public TeamPowerController _TeamPowerController;

	// tapjoyマネージャ
	public TapjoyManager _TapjoyManager;

	// ヘッダーコントローラ
	public HeaderController _HeaderController;

	// 鮮度回復オファー表示パネルコントローラ
	public StaminaPanelController _StaminaPanelController;

	// ボタン押下フラグ
	private bool isButtonPressed;

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps both handlers attached only while this
	/// object is active, so a disabled screen is not called back by the tutorial panel or the
	/// reward manager.
	/// </summary>
	private void OnEnable()
	{
		// チュートリアルスキップのイベントに登録
		this._TutorialPanelController.OnClick_TutorialCloseButton += OnClick_TutorialCloseButton;
		this._TapjoyManager.OnGetTapjoyReward += onGetTapjoyReward;
	}

	private void OnDisable()
	{
		// Puts all four banner margins back to zero, undoing the bottom margin of 50 that Update
		// applies while this screen is shown.
		ADGBottom.changeMarginADG(new int[4]{0, 0, 0, 0});
		// チュートリアルスキップのイベントから解除
		this._TutorialPanelController.OnClick_TutorialCloseButton -= OnClick_TutorialCloseButton;
		this._TapjoyManager.OnGetTapjoyReward -= onGetTapjoyReward;
	}

	private void Start()
	{
		// The ids are overwritten only when not coming from the match scene. For example, arriving
		// from S5_Training sets PreviousScenesId to S4, so the tutorial branch below runs.
		// Arriving from S12_Match keeps that id, and the order-change handlers later test it to
		// choose Menu2Pacel over MenuPanel.
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId != (int)Constants.Scene.S12_Match)
		{
			// 前のシーンを自チーム管理画面に設定
			SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId = (int)Constants.Scene.S4_OwnTeam_Management;
			// 現在のシーンを自チーム管理画面に設定
			SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = (int)Constants.Scene.S4_OwnTeam_Management;
		}

		// Requests the bottom banner only when it is not already visible, so entering the screen
		// again does not show it twice.
		if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
		}

		SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial();

		//////////////////////////////////////////////////////////////////////////
		// チュートリアル表示確認(前のシーンが自チーム管理の場合のみ)
		// 最初から(ターン０、ターン１は汎用チュートリアル)
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)Constants.Scene.S4_OwnTeam_Management)
		{
			// When the tutorial for the current Turn is shown, setMainData and the team power
			// display are skipped here; OnClick_TutorialCloseButton runs them once the tutorial is
			// closed.
			if (SingletonMonoBehaviour<GameData>.Instance.ShowTutorial
			    && this._TutorialPanelController.IsDisplayTutorial(SingletonMonoBehaviour<GameData>.Instance.Turn))
			{
				this._TutorialPanelController.DisplayTutorial(SingletonMonoBehaviour<GameData>.Instance.Turn);
			}
			else
			{
				//////////////////////////////////////////////////////////////////////////
				// main初回表示
				// main初期データセット
				this.setMainData();

				// チーム戦力
				this._TeamPowerController.DisplayTeamPower(0);
			}
		}
		// After the assignment above, PreviousScenesId is either S4 or S12_Match, so exactly one
		// of the two branches runs.
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)Constants.Scene.S12_Match)
		{
			// 鮮度回復オファー画面を消しておく
			this._StaminaPanelController.StaminaOfferPanel = null;
			this.setMatchObjects();

			// チーム戦力
			this._TeamPowerController.DisplayTeamPower(0);
		}

		// 現在鮮度表示
		this.CurrentStaminaText.text = SingletonMonoBehaviour<GameData>.Instance.CurrentStamina.ToString();

		//////////////////////////////////////////////////////////////////////////
		// メンバーフィールド初期表示
		this._MemberfieldController.DisplayStart();

		// 成長成績キープ処理
		SingletonMonoBehaviour<GameData>.Instance.RotKeep();

		// 各種データ履歴を保持
		SingletonMonoBehaviour<GameData>.Instance.Save();
	}

	/// <summary>
	/// Polled every frame: whenever canCallADG reports true, the banner margins are set again with
	/// 50 at the last position.
	/// </summary>
	private void Update()
	{
		if (ADGBottom.canCallADG())
		{
			int[] margins = new int[4] { 0, 0, 0, 50 };
			ADGBottom.changeMarginADG(margins);
		}
	}

	/// <summary>
	/// Every object in MatchDeactiveObjectList must carry a Button component, because GetComponent
	/// returning null would make the assignment below throw and stop the loop.
	/// </summary>
	private void setMatchObjects()
	{
		/* headerをのぞいてすけすけにするかどうか when 秘密特訓チケット効果中*/
		this.MenuPanel.SetActive(false);
		this.Menu2Pacel.SetActive(true);

		foreach (var go in this.MatchDeactiveObjectList)
		{
			go.GetComponent<Button>().interactable = false;
		}
	}

	/// <summary>
	/// Raised by the tutorial panel's close event. It does the work Start skipped while the
	/// tutorial was up: it fills in growth results and team power and makes sure the banner is
	/// visible. The flag is cleared at the end, so the other buttons respond again.
	/// </summary>
	public void OnClick_TutorialCloseButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		this.setMainData();

		// チーム戦力
		this._TeamPowerController.DisplayTeamPower(0);

		if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
		}

		this.isButtonPressed = false;
	}

	/// <summary>
	/// Does nothing unless PreviousScenesId is S4. Lines are appended to InfomationText rather than
	/// replacing it, in list order: RotInfomationList, RotInfomation2List,
	/// NewMemberAndStaffInfomationList, then LimitBreakImfomationList, each ended by CRLF.
	/// </summary>
	private void setMainData()
	{
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)Constants.Scene.S4_OwnTeam_Management)
		{
			// トレーニング成功時、強化した能力を光らせる
			if (SingletonMonoBehaviour<GameData>.Instance.TrainingSuccess)
			{
				// Runs before the results panel opens. setEffect clears TrainingSuccess itself, so
				// the highlight plays only once per success.
				this.setEffect();
			}

			// 成長結果表示処理（一つでも結果があった場合）
			if (0 < SingletonMonoBehaviour<GameData>.Instance.RotInfomationList.Count
			    || 0 < SingletonMonoBehaviour<GameData>.Instance.RotInfomation2List.Count
			    || 0 < SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList.Count
                || 0 < SingletonMonoBehaviour<GameData>.Instance.LimitBreakImfomationList.Count)
			{
				// 成長成績表記
				this.InfomationPanel.SetActive(true);
				foreach (var x in SingletonMonoBehaviour<GameData>.Instance.RotInfomationList)
				{
					this.InfomationText.text += x + "\r\n";
				}
				foreach (var x in SingletonMonoBehaviour<GameData>.Instance.RotInfomation2List)
				{
					this.InfomationText.text += x + "\r\n";
				}
				foreach (var x in SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList)
				{
					this.InfomationText.text += x + "\r\n";
				}

				// A blank line separates the limit-break lines only when both sides have entries.
				// One growth line A and one limit-break line B give "A\r\n\r\nB\r\n", while only B
				// gives "B\r\n".
				if (SingletonMonoBehaviour<GameData>.Instance.RotInfomationList.Count > 0
				    || SingletonMonoBehaviour<GameData>.Instance.RotInfomation2List.Count > 0
				    || SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList.Count > 0)
				{

					if (SingletonMonoBehaviour<GameData>.Instance.LimitBreakImfomationList.Count > 0)
					{
						this.InfomationText.text += "\r\n";
					}

				}
				foreach (var x in SingletonMonoBehaviour<GameData>.Instance.LimitBreakImfomationList)
				{
					this.InfomationText.text += x + "\r\n";
				}
			}
			else
			{
				// With no results the success flag is still cleared here. The lists themselves are
				// only replaced by OnClick_RotInfomationButton.
				SingletonMonoBehaviour<GameData>.Instance.TrainingSuccess = false;
			}

			// 新入部員通知表示処理
			if (SingletonMonoBehaviour<GameData>.Instance.CanNewMemberScout)
			{
				this.NewMember.SetActive(true);
				// Clearing the flag makes the new-member notice appear once, not on every entry to
				// the screen.
				SingletonMonoBehaviour<GameData>.Instance.CanNewMemberScout = false;
			}
		}
	}

	// トレーニングチケット効果が有効になった、強化内容のみ光る(演出がかっこ悪い)
	private void setEffect()
	{
		// Covers three groups (fielder, pitcher, bench) and slots 1 to 9. A target is only looked
		// up when its type equals GameData.DisplayType. For example, fielder slot 3 with
		// TrainingUpStatus1Index 2 gives
		// "Canvas/MemberField/Member/Fielder/FielderStatus/3/Data2". Paths that GameObject.Find
		// cannot resolve, including inactive objects, are skipped by the null checks.
		for (int type = 0; type < 3; type++)
		{
			string pass = string.Empty;

			switch (type)
			{
				// 野手
				case 0:
					pass = "Canvas/MemberField/Member/Fielder/FielderStatus/";
					break;
				// 投手
				case 1:
					pass = "Canvas/MemberField/Member/Pitcher/PitcherStatus/";
					break;
				// ベンチ
				case 2:
					pass = "Canvas/MemberField/Member/Sub/SubStatus/";
					break;
			}

			// 背番号ループ
			for (int i = 1; i < 10; i++)
			{
				GameObject data;

				// 強化対象1
				if (SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus1Type == (int)SingletonMonoBehaviour<GameData>.Instance.DisplayType)
				{
					data = GameObject.Find(pass + i + "/Data" + SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus1Index);

					if (data != null)
					{
						Effect(data);
					}
				}

				// 強化対象2
				if (SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus2Type == (int)SingletonMonoBehaviour<GameData>.Instance.DisplayType)
				{
					data = GameObject.Find(pass + i + "/Data" + SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus2Index);

					if (data != null)
					{
						Effect(data);
					}
				}

				// 強化対象3
				if (SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus3Type == (int)SingletonMonoBehaviour<GameData>.Instance.DisplayType)
				{
					data = GameObject.Find(pass + i + "/Data" + SingletonMonoBehaviour<GameData>.Instance.TrainingUpStatus3Index);

					if (data != null)
					{
						Effect(data);
					}
				}
			}
		}

		// Cleared after the loops so a later entry to the screen does not replay the highlight.
		SingletonMonoBehaviour<GameData>.Instance.TrainingSuccess = false;
	}

	/// <summary>
	/// data must have a Text component. The text turns red and bold and is scaled to 1.5 over one
	/// second. iTween then calls OnCompleteHandler by name on this.gameObject with data as its
	/// argument, so renaming that method silently breaks the return step.
	/// </summary>
	private void Effect(GameObject data)
	{
		UnityEngine.UI.Text text = data.GetComponent<UnityEngine.UI.Text>();
		text.color = Color.red;
		text.fontStyle = FontStyle.Bold;

		// 目立たせる演出を開始
		iTween.ScaleTo(data, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 0f), "time", 1f, "oncomplete", "OnCompleteHandler", "oncompleteparams", data, "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Scales back to 1 over one second and restores the normal font style; the red colour set in
	/// Effect stays.
	/// </summary>
	private void OnCompleteHandler(GameObject data)
	{
		iTween.ScaleTo(data, iTween.Hash("scale", new Vector3(1f, 1f, 0f), "time", 1f));
		UnityEngine.UI.Text text = data.GetComponent<UnityEngine.UI.Text>();
		text.fontStyle = FontStyle.Normal;
	}

	// オーダー変更用ボタン関係
	private void OrderChangeButtonInteractable(int index)
	{
		// Disables the button at position index and enables all others, so the counter is advanced
		// on every path to keep i equal to the element's position. For example, index 1 on three
		// buttons gives on, off, on. Callers pass 3 or 4 to restore; when the list has no element
		// at index, every button ends up interactable.
		int i = 0;

		foreach (var x in this.TacticsOrderChangerButtonList)
		{
			if (index == i)
			{
				// 処理中に押せないようにする
				if (x.interactable)
				{
					x.interactable = false;
					i++;
					continue;
				}
			}
			else
			{
				// 押せないボタンを押せるように戻す
				if (!x.interactable)
				{
					x.interactable = true;
					i++;
					continue;
				}
			}

			i++;
		}
	}

	/// <summary>
	/// Replacing all four lists with empty ones keeps setMainData from showing the same results
	/// again on the next entry to the screen.
	/// </summary>
	public void OnClick_RotInfomationButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		// トレーニング成功フラグをオフにしておく
		SingletonMonoBehaviour<GameData>.Instance.TrainingSuccess = false;

		this.InfomationPanel.SetActive(false);

		//成長フラグリセット
		SingletonMonoBehaviour<GameData>.Instance.RotInfomationList = new List<string>();
		SingletonMonoBehaviour<GameData>.Instance.RotInfomation2List = new List<string>();
		SingletonMonoBehaviour<GameData>.Instance.NewMemberAndStaffInfomationList = new List<string>();
		SingletonMonoBehaviour<GameData>.Instance.LimitBreakImfomationList = new List<string>();

		this.isButtonPressed = false;
	}

	/// <summary>
	/// Handlers that change scene never clear isButtonPressed, so every guarded button stays inert
	/// until the scene is replaced.
	/// </summary>
	public void OnClick_CoachSelectButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		SceneUtil.SceneChange("S8_CoachSelect", 0.2f, Color.black);
	}

	public void OnClick_ManagerSelectButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		// Unlike the literal name used for the coach scene, this relies on the enum member's name
		// matching the scene name exactly.
		SceneUtil.SceneChange(Constants.Scene.S9_ManagerSelect.ToString(), 0.2f, Color.black);
	}

	public void OnClick_TrainingButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		// Uses the SceneChange overload without a fade time and colour.
		SceneUtil.SceneChange(Constants.Scene.S5_Training.ToString());
	}

	public void OnClick_ScoutButton()
	{
		if (this.isButtonPressed)
			return;
		
		this.isButtonPressed = true;
		
		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		SceneUtil.SceneChange(Constants.Scene.S10_Scout.ToString(), 0.2f, Color.black);
	}

	public void OnClick_ContributeButton()
	{
		if (this.isButtonPressed)
			return;
		
		this.isButtonPressed = true;
		
		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		SceneUtil.SceneChange(Constants.Scene.S11_Contribute.ToString(), 0.2f, Color.black);
	}

	public void OnClick_OthersButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		SceneUtil.SceneChange(Constants.Scene.S16_Others.ToString(), 0.2f, Color.black);
	}

	/// <summary>
	/// Only opens the confirmation panel; the sort itself runs in OnClick_AutoSortInfomationYes.
	/// </summary>
	public void OnClick_AutoSortButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		this.AutoSortInfomationPanel.SetActive(true);

		this.isButtonPressed = false;
	}

	public void OnClick_AutoSortInfomationYes()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		this.AutoSortInfomationPanel.SetActive(false);

		// 自動編成
		AutoSortMembers Sort = new AutoSortMembers();
		// The order is needed: members are sorted first, then the buttons are restored, and the
		// member field and team power are redrawn from the new order.
		Sort.AutoSortStart(0);

		// オーダー変更ボタンの挙動を戻す
		this.OrderChangeButtonInteractable(3);

		// メンバー表示
		this._MemberfieldController.SetMemberData();

		// チーム戦力
		this._TeamPowerController.DisplayTeamPower(0);

		this.isButtonPressed = false;
	}

	public void OnClick_AutoSortInfomationNo()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		this.AutoSortInfomationPanel.SetActive(false);

		this.isButtonPressed = false;
	}

	// オーダー変更用ボタンパネル表示
	public void OnClick_TacticsButton()
	{
		// Only shows the tactics panel; the individual mode buttons on it pick the mode.
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		this.TacticsPanel.SetActive(true);

		this.isButtonPressed = false;
	}

	// オーダー変更用ボタンパネル非表示
	public void OnClick_TacticsBackButton()
	{
		if (this.isButtonPressed)
			return;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		this.isButtonPressed = true;

		this.TacticsPanel.SetActive(false);

		this.isButtonPressed = false;
	}

	// オーダー変更用パネル表示
	public void OnClick_OrderChangeButton()
	{
		// Enters order-change mode. It hides the banner, the header in use, the tactics panel and
		// the tips, shows the confirmation panel and disables button 2.
		// OnClick_OrderChangeBackButton and OnClick_MemberChangeAcceptButton undo each of these
		// steps and restore the buttons with index 4.
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			// 広告停止
			SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
		}
		// After a match the secret-training header replaces the normal one (see setMatchObjects),
		// so that header is the one hidden.
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)Constants.Scene.S12_Match)
		{
			this.Menu2Pacel.SetActive(false);
		}
		else
		{
			// ヘッダーを非表示
			this.MenuPanel.SetActive(false);
		}

		// オーダー変更ボタンパネル非表示
		this.TacticsPanel.SetActive(false);

		// Tips非表示
		this.TipsTitle.SetActive(false);
		this.TipsDetail.SetActive(false);

		// オーダー変更用確認パネル表示
		this.TacticsPanel2.SetActive(true);

		this.isButtonPressed = false;

		// オーダー変更ボタンの挙動を変更（チェンジ）
		this.OrderChangeButtonInteractable(2);
	}

	// オーダー変更用パネル非表示
	public void OnClick_OrderChangeBackButton()
	{
		// Mirror of OnClick_OrderChangeButton. It must restore the same header that was hidden,
		// which is why it repeats the S12_Match test.
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			// 広告稼働
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
		}
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)Constants.Scene.S12_Match)
		{
			this.Menu2Pacel.SetActive(true);
		}
		else
		{
			// ヘッダー再表示
			this.MenuPanel.SetActive(true);
		}

		// オーダー変更ボタンパネル再表示
		this.TacticsPanel.SetActive(true);

		// Tips再表示
		this.TipsTitle.SetActive(true);
		this.TipsDetail.SetActive(true);

		// オーダー変更用確認パネル非表示
		this.TacticsPanel2.SetActive(false);

		// オーダー変更ボタンの挙動を戻す
		this.OrderChangeButtonInteractable(4);

		this.isButtonPressed = false;
	}

	public void OnClick_BattingOrderChangeButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// オーダー変更ボタンパネル非表示
		if (this.TacticsPanel.activeInHierarchy)
		{
			this.TacticsPanel.SetActive(false);
		}

		// オーダー変更ボタンの挙動を変更（打順）
		this.OrderChangeButtonInteractable(0);

		this.isButtonPressed = false;
	}

	public void OnClick_DefenseChangeButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// オーダー変更ボタンパネル非表示
		if (this.TacticsPanel.activeInHierarchy)
		{
			this.TacticsPanel.SetActive(false);
		}

		// オーダー変更ボタンの挙動を変更（守備）
		this.OrderChangeButtonInteractable(1);

		this.isButtonPressed = false;
	}

	public void OnClick_MemberChangeButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// オーダー変更ボタンパネル非表示
		if (this.TacticsPanel.activeInHierarchy)
		{
			this.TacticsPanel.SetActive(false);
		}

		// オーダー変更ボタンの挙動を変更（メンバー）
		this.OrderChangeButtonInteractable(2);

		this.isButtonPressed = false;
	}

	// メンバーフィールド表示
	public void OnClick_MemberChangeAcceptButton()
	{
		// Same restore steps as OnClick_OrderChangeBackButton, used when accepting the member
		// change.
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			// 広告稼働
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
		}
		if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)Constants.Scene.S12_Match)
		{
			this.Menu2Pacel.SetActive(true);
		}
		else
		{
			// ヘッダー再表示
			this.MenuPanel.SetActive(true);
		}

		// オーダー変更ボタンパネル再表示
		this.TacticsPanel.SetActive(true);

		// Tips再表示
		this.TipsTitle.SetActive(true);
		this.TipsDetail.SetActive(true);

		// オーダー変更用確認パネル非表示
		this.TacticsPanel2.SetActive(false);

		// オーダー変更ボタンの挙動を戻す
		this.OrderChangeButtonInteractable(4);

		this.isButtonPressed = false;
	}

	/// <summary>
	/// Has no isButtonPressed guard, so it works even while another handler holds the flag.
	/// </summary>
	public void OnClick_ResetMemberChangeButton()
	{
		// オーダー変更ボタンの挙動を戻す
		this.OrderChangeButtonInteractable(3);
	}

	public void OnClick_BackButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

        // Leaves for the match scene, so the next Start here sees PreviousScenesId as S12_Match
        // only if that scene keeps it set.
        SceneUtil.SceneChange(Constants.Scene.S12_Match.ToString(), 0.2f, Color.black);
	}

	public void OnClick_ClubroomButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		// The entry time and remaining turn count are saved before the scene change, so they
		// persist even if the app stops in the new scene.
		SingletonMonoBehaviour<GameData>.Instance.FirstEnterClubroomTime = DateTime.Now;
		SingletonMonoBehaviour<GameData>.Instance.EnterClubroomRemainTurn = -1;
		SingletonMonoBehaviour<GameData>.Instance.Save();

		if (!SingletonMonoBehaviour<GameData>.Instance.IsSetFirstClubroomCount)
		{
			SingletonMonoBehaviour<GameData>.Instance.IsSetFirstClubroomCount = true;
		}

		SceneUtil.SceneChange(Constants.Scene.S18_Clubroom.ToString(), 0.2f, Color.black);
	}

	public void OnClick_MovieButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		// The prompt is rewritten on every tap, and the reward itself arrives later through
		// onGetTapjoyReward.
		this.MovieText.text = "偵察（動画広告視聴）をしてポイントを獲得しますか？\nおまけで鮮度も30回復します！";
		this.MoviePanel.SetActive(true);

		this.isButtonPressed = false;
	}

	public void OnClick_MovieButtonYes()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		// The time is recorded and saved before the video starts. The flag is cleared before
		// ShowContent, so the screen does not stay locked while the reward callback is pending.
		SingletonMonoBehaviour<GameData>.Instance.PreShowMovieTime = DateTime.Now;
		SingletonMonoBehaviour<GameData>.Instance.ShowMovieRemainTurn = -1;
		SingletonMonoBehaviour<GameData>.Instance.Save();

		this.MoviePanel.SetActive(false);

		this.isButtonPressed = false;

		this._TapjoyManager.ShowContent((int)Constants.TapjoyType.RECON);
	}

	public void OnClick_MovieButtonNo()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		this.MoviePanel.SetActive(false);

		this.isButtonPressed = false;
	}

	public void OnClick_MovieRewardResultCloseButton()
	{
		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		this.MovieRewardResultPanel.SetActive(false);
	}

	public void OnClick_StaminaMovieButton()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		// Unlike the recon video, the stamina video records no time or remaining turn before
		// playing.
		this.MovieText2.text = "偵察（動画広告視聴）をして鮮度を30回復しますか？";
		this.MoviePanel2.SetActive(true);

		this.isButtonPressed = false;
	}

	public void OnClick_StaminaMovieButtonYes()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		this.MoviePanel2.SetActive(false);

		this.isButtonPressed = false;

		this._TapjoyManager.ShowContent((int)Constants.TapjoyType.STAMINA);
	}

	public void OnClick_StaminaMovieButtonNo()
	{
		if (this.isButtonPressed)
			return;

		this.isButtonPressed = true;

		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

		this.MoviePanel2.SetActive(false);

		this.isButtonPressed = false;
	}

	// tapjoy（動画視聴）
	private void onGetTapjoyReward(int point, int ticket, int addStamina)
	{
		// 報酬の指定がなかったら遷移しない
		if (point == 0 && ticket == 0 && addStamina == 0)
			return;

		// Reached only through the OnGetTapjoyReward event, after the early return for an all-zero
		// reward. Sentences are appended per non-zero value. For example, point 100, ticket 0 and
		// stamina 30 give the point sentence ending in a full stop, then the stamina sentence.
		// With a ticket, the point part ends in a comma and the ticket sentence completes it.
		this.MoviePanel.SetActive(false);
		this.MovieRewardResultPanel.SetActive(true);

		string message = string.Empty;
		message += "動画を視聴して";
		if (point != 0)
		{
			if (ticket == 0 && ticket == 0)
			{
				message += point + "ポイントを獲得しました。";
			}
			else
			{
				message += point + "ポイント、";
			}
		}

		if (ticket != 0)
		{
			message += ticket + "枚のちゅうせん券を獲得しました。";
		}

		if (addStamina != 0)
		{
			message += "鮮度が" + addStamina + "回復しました。";
		}

		// The result panel must contain a child at Frame/Text holding a Text component, or this
		// lookup fails.
		this.MovieRewardResultPanel.transform.FindChild("Frame/Text").GetComponent<Text>().text = message;

		// ポイント表示用ヘッダーメニュー更新
		this._HeaderController.DisplayPoint();
		// 現在鮮度表示更新
		this.CurrentStaminaText.text = SingletonMonoBehaviour<GameData>.Instance.CurrentStamina.ToString();
	}

	/// <summary>
	/// A coroutine, so it runs only when started with StartCoroutine. It waits three seconds, then
	/// builds the same message as onGetTapjoyReward, but it does not hide MoviePanel or refresh the
	/// stamina text.
	/// </summary>
	private IEnumerator movieRewardDelay(int point, int ticket, int addStamina)
	{
		// 広告表示終了から、暗転から解除までの時間待つ
		yield return new WaitForSeconds(3f);

		this.MovieRewardResultPanel.SetActive(true);

		string message = string.Empty;
		message += "動画を視聴して";
		if (point != 0)
		{
			if (ticket == 0 && ticket == 0)
			{
				message += point + "ポイントを獲得しました。";
			}
			else
			{
				message += point + "ポイント、";
			}
		}
	
		if (ticket != 0)
		{
			message += ticket + "枚のちゅうせん券を獲得しました。";
		}

		if (addStamina != 0)
		{
			message += "鮮度が"  + addStamina + "回復しました。";
		}
		
		this.MovieRewardResultPanel.transform.FindChild("Frame/Text").GetComponent<Text>().text = message;

		// ポイント表示用ヘッダーメニュー更新
		this._HeaderController.DisplayPoint();
	}

	/// <summary>
	/// Has no isButtonPressed guard, so it can start a scene change even while the flag is set.
	/// </summary>
	public void OnClick_HintButton()
	{
		// SE
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

		SceneUtil.SceneChange(Constants.Scene.S19_TutorialList.ToString(), 0.2f, Color.black);
	}
}
