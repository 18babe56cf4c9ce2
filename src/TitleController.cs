/*
 * Runs the title screen. On start it adjusts the saved game state, asks for policy consent if it
 * has not been given, and then runs a chain of pop-ups: login bonus, today's campaign, then the
 * collection-complete reward. Menu buttons send the player on to other scenes. All persistent
 * state lives in the GameData and DbData singletons; this controller reads and writes them and
 * switches panels on and off. Each confirm handler moves the chain to its next step, so what
 * appears next depends on which panel the user closes. Most handlers share isButtonPressed to drop
 * repeated taps, and handlers that change scene leave it set.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Text;
using GooglePlayGames;

public class TitleController : MonoBehaviour {
	/// <summary>
	/// Shown by New Game when a save already exists; its Yes button resets progress before starting
	/// over.
	/// </summary>
	public GameObject Confirm;
	public GameObject PolicyPanel;
	public GameObject NeedAgreePanel;
	public GameObject TitleCompleteRewardPanel;
	public GameObject LoginBonusPanel;
	public GameObject CampaignPanel;
	public GameObject NewMember;
	/// <summary>
	/// Disabled in Start when there is no continuable save, and again on the first tap so a second
	/// Continue cannot start.
	/// </summary>
	public Button ContinueButton;
	/// <summary>
	/// Becomes interactable only after Google Play Games sign-in succeeds, either in this Start's
	/// callback or on an earlier visit in the same session.
	/// </summary>
	public Button RankingButton;
	public Image BackGround;
	public Sprite BackGroung1;
	public Text CampaignText;
	public RectTransform CampaignScrollView;
	/// <summary>
	/// Its hits are dispatched before the GAv3 object is destroyed on the New Game, Continue and
	/// reset paths.
	/// </summary>
	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Shared guard for most button handlers. Handlers that load a new scene never clear it; the
	/// ones that stay on this screen reset it before returning.
	/// </summary>
	private bool isButtonPressed;
	/// <summary>
	/// Cached the first time a campaign pop-up is shown, so onUpdatePopUp is subscribed once, and
	/// unsubscribed in OnDisable.
	/// </summary>
	private PanelController campaignPanelController;

	/// <summary>
	/// Compared with GameData.CurrentScenesId and PreviousMatchScene, so these values must match
	/// what saved data already holds.
	/// </summary>
	private const int SCENE_ID_TITLE = 1;
	private const int SCENE_ID_OPENING = 2;
	private const int SCENE_ID_DEFAULT = 3;
	private const int SCENE_ID_MAIN = 4;
	private const int SCENE_ID_TRAINING = 5;
	private const int SCENE_ID_EVENT = 6;
	private const int SCENE_ID_MATCH = 12;
	private const int SCENE_ID_DRAFT = 14;
	private const int SCENE_ID_ENDING = 21;
	/// <summary>
	/// Saves at or beyond this turn are pulled back to it and routed to the draft scene in Start.
	/// </summary>
	private const int TURN_COMMENCE_DRAFT = 276;
	/// <summary>
	/// Split the turn into three BGM bands for Continue: turns below 112 use bgm_main_1, 112 to 222
	/// use bgm_main_2, and 223 and above use bgm_main_3.
	/// </summary>
	private const int TURN2 = 112;
	private const int TURN3 = 223;
	/// <summary>
	/// Campaign day numbers are one more than ElapsedDay. With ElapsedDay 0, a campaign with
	/// DayStart 1 is active, and its date is StartTime plus 0 days.
	/// </summary>
	private const int CAMPAIGN_START_DAY = 1;
	/// <summary>
	/// Below this ElapsedDay a missing campaign gets an open-ended default that shows no pop-up. At
	/// or above it, the last listed campaign is used and is always displayed.
	/// </summary>
	private const int NORMAL_CAMPAIGN_DAY_LIMIT = 364;
	private const int REWARD_MEMBER_ID = 1752;
	/// <summary>
	/// Reward members get this position and go onto the second sub-member list, which holds at most
	/// BENCH_MEMBER_MAX entries.
	/// </summary>
	private const int SUB_MEMBER2_POSITION = 11;
	private const int BENCH_MEMBER_MAX = 9;
	/// <summary>
	/// Loop counts that must match the number of switch cases in isCollectionComplete and
	/// checkMyTeamTeamId.
	/// </summary>
	private const int COLLECTION_LIST_COUNT = 3;
	private const int MY_TEAM_LIST_COUNT = 5;
	/// <summary>
	/// Selectors for displayCampaignData's switch.
	/// </summary>
	private const int DISPLAY_CAMPAIGN_TODAY = 0;
	private const int DISPLAY_CAMPAIGN_PAST = 1;
	
//----------------------------------------
// 初期設定
//----------------------------------------
	private void OnEnable() {
		SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
		// Activation runs only until Start sets IsCallGooglePlayGamesLoginLogic, so later returns
		// to the title skip both activation and authentication.
		if (!SingletonMonoBehaviour<GameData>.Instance.IsCallGooglePlayGamesLoginLogic) {
			PlayGamesPlatform.Activate();
		}
    }

	private void OnDisable() {
		// ポップアップ処理を外しておく
		if (campaignPanelController != null) {
			// The null check covers visits where no campaign pop-up was shown, because only then
			// was a handler attached.
			campaignPanelController.OnUpdatePopUp -= onUpdatePopUp;
		}
    }

	/// <summary>
	/// Order matters here: scene and turn fixes, first-time data and tips come before the consent
	/// gate, and the pop-up chain runs only once consent exists.
	/// </summary>
	private void Start() {
		// ロゴシーンを破棄する
		Destroy(FindObjectOfType(typeof(LogoController)));

		// 現在のシーンを保存
		SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId = SCENE_ID_TITLE;

		// Example: Turn 280 with scene Main becomes scene Draft with Turn 276. A save on the
		// ending scene keeps its turn, so Continue still reaches the ending.
		if (TURN_COMMENCE_DRAFT <= SingletonMonoBehaviour<GameData>.Instance.Turn && SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId != SCENE_ID_ENDING) {
			SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = SCENE_ID_DRAFT;
			SingletonMonoBehaviour<GameData>.Instance.Turn = TURN_COMMENCE_DRAFT;
		}

		// 広告管理プレハブ
		SingletonMonoBehaviour<AdGenerationManager>.Instance.Disable = SingletonMonoBehaviour<GameData>.Instance.Sponser;

		// 最初のプレイのみ
		if (SingletonMonoBehaviour<GameData>.Instance.IsFirstPlay == true) {
			// 初期データ設定
			GameDataUpdate.SetFirstTimeData();
		}

		// コンティニューのチェック
		if (SingletonMonoBehaviour<GameData>.Instance.IsContinue != true) {
			// Without a continuable save, only New Game can start play.
			ContinueButton.interactable = false;
		}

		// チップスリスト生成
		setTipsList();

		// 規約アプリ認識時
		if (!SingletonMonoBehaviour<GameData>.Instance.ConsentPolicy) {
			// 同意画面出力
			PolicyPanel.SetActive(true);
		} else {
			// 再起動直後でもキャンペーンを表示できるよう先に設定
			setTodayCampaign();

			// ログインボーナスのチェック
			checkLoginBonus();

			// 今日のキャンペーン設定
			setTodayCampaign();
		}

		// 新メンバー加入
        if (SingletonMonoBehaviour<GameData>.Instance.IsDisplayNewMyTeamMemberInfomation == true) {
			// The flag is cleared in memory only, so the notice is not shown again this session
			// unless something sets the flag once more.
			NewMember.SetActive(true);
            SingletonMonoBehaviour<GameData>.Instance.IsDisplayNewMyTeamMemberInfomation = false;
		}

		// GoogleのログインロジックをCallしているかどうか
		if (!SingletonMonoBehaviour<GameData>.Instance.IsCallGooglePlayGamesLoginLogic) {
			// Set before Authenticate is called, so a title visit that happens before the callback
			// returns does not authenticate a second time.
			SingletonMonoBehaviour<GameData>.Instance.IsCallGooglePlayGamesLoginLogic = true;
			// The callback can run after Start has returned. Success enables ranking now and on
			// later visits; failure records false, which keeps the button disabled until the next
			// app launch.
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					SingletonMonoBehaviour<GameData>.Instance.IsGooglePlayGamesLoginSuccess = true;
					RankingButton.interactable = true;
				} else {
					SingletonMonoBehaviour<GameData>.Instance.IsGooglePlayGamesLoginSuccess = false;
				}
			});
		} else if(SingletonMonoBehaviour<GameData>.Instance.IsGooglePlayGamesLoginSuccess) {
			RankingButton.interactable = true;
		}
		// Requested at the end of every Start, after AdGenerationManager.Disable was set from the
		// Sponser flag above.
		SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial();
    }

	/// <summary>
	/// Opens the terms page in the external browser; nothing is saved.
	/// </summary>
	public void OnClick_PolicyButton() {
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
		// 規約ページを出力
		Application.OpenURL ("http://apps.game-studio.example/kiyaku/");
    }
//----------------------------------------
// 規約アプリ認識
//----------------------------------------
	public void OnClick_AgreeButton() {
		// Consent is saved before the pop-up chain runs, so it persists even if the user leaves
		// the app from a later pop-up. The login bonus and campaign steps that Start skipped run
		// here instead.
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// 同意画面消去
		PolicyPanel.SetActive(false);

		// 規約アプリ認識
		SingletonMonoBehaviour<GameData>.Instance.ConsentPolicy = true;

		// 保存
		SingletonMonoBehaviour<GameData>.Instance.Save();

		// ログインボーナスのチェック
		checkLoginBonus();

	    // 今日のキャンペーン設定
		setTodayCampaign();
    }

	/// <summary>
	/// Consent stays false and is not saved, so the next launch shows the policy panel again.
	/// </summary>
	public void OnClick_DisagreeButton() {
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");

		// 同意画面消去
		PolicyPanel.SetActive(false);

		// 規約同意画面表示
		NeedAgreePanel.SetActive(true);
    }

	/// <summary>
	/// Returns from the refusal notice to the policy panel; it is the only way back to Agree.
	/// </summary>
	public void OnClick_BackButton() {
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");

		// 規約アプリ未認識画面消去
		NeedAgreePanel.SetActive(false);

		// 同意画面表示
		PolicyPanel.SetActive(true);
    }
//----------------------------------------
// メニュー
//----------------------------------------
	public void OnClick_NewGameButton() {
		// A new game starts directly only when Turn is 0 and there is no continuable save.
		// Otherwise the Confirm panel asks before resetting, and that path does not touch
		// isButtonPressed.
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// 新規の場合
		if ((SingletonMonoBehaviour<GameData>.Instance.Turn == 0) && !SingletonMonoBehaviour<GameData>.Instance.IsContinue) {
			// 2重操作対策
			if (isButtonPressed) {
				return;
			}
			// Never cleared, because the scene change below leaves this screen.
			isButtonPressed = true;

			// コンティニューの許可
			SingletonMonoBehaviour<GameData>.Instance.IsContinue = true;

			// Google Analyticsの計測情報を送信(もしくは計測情報のパケットが破棄される)
			googleAnalytics.DispatchHits();

			// 古い解析情報を捨てるためにオブジェクトを破壊
			DestroyObject(GameObject.Find("GAv3"));

			// オープニングシーンへ
			SceneUtil.SceneChange("S2_Opening", "bgm_main_1", 0.2f, Color.black);
		} else {
			// 確認部分表示
			Confirm.SetActive(true);
		}
    }

	/// <summary>
	/// Restores the player to the scene stored in the save. The fade BGM is picked from Turn,
	/// except for branches that hand off or return early.
	/// </summary>
	public void OnClick_ContinueButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// ボタン制御
		ContinueButton.interactable = false;

		// Google Analyticsの計測情報を送信(もしくは計測情報のパケットが破棄される)
		googleAnalytics.DispatchHits();

		// 古い解析情報を捨てるためにオブジェクトを破壊
		DestroyObject(GameObject.Find("GAv3"));

		// A missing continue flag falls back to a fresh opening with Turn forced to 0.
		if (!SingletonMonoBehaviour<GameData>.Instance.IsContinue) {
			// ターンを設定していないと、Startメソッドが弾かれてしまい、画面遷移しない
			SingletonMonoBehaviour<GameData>.Instance.Turn = 0;

			// オープニングシーンへ
			SceneUtil.SceneChange("S2_Opening", "bgm_main_1", 0.2f, Color.black);
			return;
		}

		// CPUのキャンペーン加入待ち処理
		GameDataUpdate.AddCampaignMember();

		// シーンの初期化
		string sceneName = string.Empty;

		// Continue時は再生メンバー候補処理を行わない
		if (0 >= SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Count) {
			// This path runs only when DeleteMemberList is empty. Example: CurrentScenesId 12 with
			// IsEndMatch false resumes S12_Match; scene 5 with IsEndTraining false goes back to
			// S4_Main.
			switch(SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId) {
			case SCENE_ID_OPENING:
				sceneName = "S2_Opening";
				break;
			case SCENE_ID_DEFAULT:
				sceneName = "S3_DefaultMember";
				break;
			case SCENE_ID_MAIN:
				sceneName = "S4_Main";
				break;
			// A training that had already ended is finished by TrainingNextScenesProcess on this
			// same GameObject. The return skips the BGM choice below, so that component must start
			// any scene change itself.
			case SCENE_ID_TRAINING:
				// 練習トレーニング中にキャンセルを行った場合、
				if (SingletonMonoBehaviour<GameData>.Instance.IsEndTraining) {
					// 練習試合終了状態を解除し、トレーニング結果画面を表示
					SingletonMonoBehaviour<GameData>.Instance.IsEndTraining = false;
					// The end flag is cleared and IsContinueScene is set and saved before handing
					// off, so the result screen sees a continued session.
					SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = true;
					SingletonMonoBehaviour<GameData>.Instance.Save();
					gameObject.GetComponent<TrainingNextScenesProcess>().NextScenesProcess();
					return;
				} else {
					// メインシーンに戻し、記録を抹消
					sceneName = "S4_Main";
				}
				break;
			// Mirrors the training case, handing a finished event to EventNextScenesProcess.
			case SCENE_ID_EVENT:
				// イベント中にキャンセルを行った場合、
				if (SingletonMonoBehaviour<GameData>.Instance.IsEndEvent) {
					// イベント終了状態を解除し、イベント結果画面を表示
					SingletonMonoBehaviour<GameData>.Instance.IsEndEvent = false;
					SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = true;
					SingletonMonoBehaviour<GameData>.Instance.Save();
					gameObject.GetComponent<EventNextScenesProcess>().NextScenesProcess();
					return;
				} else {
					// メインシーンに戻し、記録を抹消
					sceneName = "S4_Main";
				}
				break;
			// A match in progress resumes the match scene; a finished one is completed by
			// MatchNextScenesProcess.
			case SCENE_ID_MATCH:
				// 試合中にキャンセルを行った場合
				if (SingletonMonoBehaviour<GameData>.Instance.IsEndMatch) {
					// 試合終了状態を解除
					SingletonMonoBehaviour<GameData>.Instance.IsEndMatch = false;
					SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = true;
					SingletonMonoBehaviour<GameData>.Instance.Save();
					gameObject.GetComponent<MatchNextScenesProcess>().NextScenesPocess();
					return;
				} else {
					// 試合シーンに戻す
					sceneName = "S12_Match";
				}
				break;
			case SCENE_ID_DRAFT:
				sceneName = "S14_Draft";
				break;
			// The ending has its own BGM and a one-second fade, so it returns before the
			// turn-based BGM choice.
			case SCENE_ID_ENDING:
				SceneUtil.SceneChange("S21_Ending", "bgm_ending", 1f, Color.black);
				return;
			// Any other id, including SCENE_ID_TITLE, falls back to the main scene.
			default:
				sceneName = "S4_Main";
				break;
			}
		} else {
			// Pending deletions take priority over the saved scene.
			sceneName = "S15_DeleteMember";
		}

		// Example: Turn 150 is not below 112 but is below 223, so the scene loads with bgm_main_2.
		if (SingletonMonoBehaviour<GameData>.Instance.Turn < TURN2) {
			SceneUtil.SceneChange(sceneName, "bgm_main_1", 0.2f, Color.black);
		} else if (SingletonMonoBehaviour<GameData>.Instance.Turn < TURN3) {
			SceneUtil.SceneChange(sceneName, "bgm_main_2", 0.2f, Color.black);
		} else {
			SceneUtil.SceneChange(sceneName, "bgm_main_3", 0.2f, Color.black);
		}
	}
//----------------------------------------
// その他のリンク
//----------------------------------------
	public void OnClick_AppPolicyButton() {
		// Same as OnClick_PolicyButton, for the link in the other-links area.
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");
		// 規約ページを出力
		Application.OpenURL ("http://apps.game-studio.example/kiyaku/");
	}
//----------------------------------------
// 対人メニュー
//----------------------------------------
	public void OnClick_MatchButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		// Never cleared, because the scene changes below.
		isButtonPressed = true;
		// PreviousMatchScene tells the match flow to return to the title scene.
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// 戻りシーンの指定
		SingletonMonoBehaviour<GameData>.Instance.PreviousMatchScene = SCENE_ID_TITLE;

		// 古い解析情報を捨てるためにオブジェクトを破壊
		DestroyObject(GameObject.Find("GAv3"));

		// チーム選択シーンへ
		SceneUtil.SceneChange("S24_CpuTeamSelect", 0.2f, Color.black);
    }

	public void OnClick_MyTeamButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		// Never cleared, because the My Team scene loads below.
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// 古い解析情報を捨てるためにオブジェクトを破壊
		DestroyObject(GameObject.Find("GAv3"));

		// マイチームシーンへ
		SceneUtil.SceneChange("S20_MyTeam", 0.2f, Color.black);
    }

	public void OnClick_RankingButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		// Set and then cleared in the same call, because the leaderboard opens over this screen
		// without a scene change.
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// リーダーボードを表示する
		GameCenterUtil.ShowLeaderboad();

		// Android端末もしくはGameCenterの処理が失敗した場合は、ボタンを押せるようにしておく
		isButtonPressed = false;
	}
//----------------------------------------
// その他メニュー
//----------------------------------------
	public void OnClick_OthersButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		// Never cleared, because the Others scene loads below.
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// 古い解析情報を捨てるためにオブジェクトを破壊
		DestroyObject(GameObject.Find("GAv3"));

		// 「その他」シーンへ
		SceneUtil.SceneChange("S16_Others", 0.2f, Color.black);
    }
//----------------------------------------
// 確認ボタン
//----------------------------------------
	public void OnClick_YesButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		// Never cleared: the reset leads straight into the opening scene.
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// Google Analyticsの計測情報を送信(もしくは計測情報のパケットが破棄される)
		googleAnalytics.DispatchHits();

		// 確認画面を消す
		Confirm.SetActive(false);

		// 初期化データセット
		GameDataUpdate.TakeOverData(GameDataUpdate.TakeOverType.Reset);

		// コンティニューの許可
		SingletonMonoBehaviour<GameData>.Instance.IsContinue = true;

		// 古い解析情報を捨てるためにオブジェクトを破壊
		DestroyObject(GameObject.Find("GAv3"));

		// オープニングシーンへ
		SceneUtil.SceneChange("S2_Opening", "bgm_main_1", 0.2f, Color.black);
	}

	public void OnClick_NoButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		// Set and cleared in one call, because closing the dialog keeps the title screen usable.
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");

		// 確認画面を消す
		Confirm.SetActive(false);
		isButtonPressed = false;
	}
//----------------------------------------
// コンプリート報酬制御
//----------------------------------------
	private bool isCollectionComplete() {
		// デバッグ
		if (SingletonMonoBehaviour<GameData>.Instance.Debug_CollectionCompleteReward) {
			// A debug flag makes the reward count as complete without checking any lists.
			return true;
		}

		// 全ての図鑑データを獲得しているかどうか
		for (int i = 0; i < COLLECTION_LIST_COUNT; i++) {
			// Pass 0 checks members, pass 1 coaches and the default pass managers. The first false
			// entry returns false at once. Empty lists pass, so three empty lists count as
			// complete.
			List<bool> collectionList;
			switch(i) {
			case 0:
				collectionList = SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList;
				break;
			case 1:
				collectionList = SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList;
				break;
			default:
				collectionList = SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList;
				break;
			}

			// 未獲得が出た時点で処理中止
			foreach (bool flg in collectionList) {
				if (!flg) {
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Only shows the panel; the reward is granted when its button calls
	/// OnClick_GetCollectionCompleteReward.
	/// </summary>
	private void setCollectionCompleteRewardData() {
		TitleCompleteRewardPanel.SetActive(true);
	}

	/// <summary>
	/// Gives the reward member, or records it as a duplicate when it is already in any of the My
	/// Team lists.
	/// </summary>
	private void getCollectionCompleteReward() {
		// 報酬メンバーの取得制御
        MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(REWARD_MEMBER_ID);

		// マイチーム登録しようとしているメンバーが、既に登録されているかどうか
		if (!checkMyTeamTeamId(member)) {
			// The new entry joins any entries left in the reward list from earlier grants, and all
			// of them are then moved to the bench while it has room.
			SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Add(new MemberData(member, 0));

			// ポジションの変更及び、交代メンバーへの設定
			int index = 0;
			// Every entry gets position 11 even when it is not moved. Example: a bench of 8 takes
			// one entry and index becomes 1; a full bench of 9 takes none, so the entry stays for
			// the deletion scene.
			foreach (MemberData md in SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList) {
				md.Position = SUB_MEMBER2_POSITION;
				if (BENCH_MEMBER_MAX > SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count) {
					SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Add(md);
					index++;
				}
			}

			// 移動したメンバーを削除
			for (int i = 0; i < index; i++) {
				// The bench count only grows during the loop, so the moved entries are always the
				// first index entries of the list. Removing from the front index times removes
				// exactly those.
				SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Remove(SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList[0]);
			}
		} else {
			// 被りメンバーとして登録
			SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList.Add(new MemberData(member, 0));
		}
	}

	/// <summary>
	/// Scans the fielder, pitcher, both sub-member and reward lists. Each entry is resolved through
	/// getMember by SerialId and compared by MemberId, so any copy of the same member counts as
	/// owned. Returns true at the first match.
	/// </summary>
	private bool checkMyTeamTeamId(MemberEntity rewardMember) {
		for (int i = 0; i < MY_TEAM_LIST_COUNT; i++) {
			List<MemberData> memberList = new List<MemberData>();
			switch(i) {
			case 0:
				memberList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
				break;
			case 1:
				memberList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
				break;
			case 2:
				memberList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
				break;
			case 3:
				memberList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
				break;
			case 4:
				memberList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
				break;
			}

			// 確認メンバーがいるかどうかの確認
			if (0 < memberList.Count) {
				int count = 0;
				foreach (MemberData md in memberList) {
                    MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(md.SerialId);
					if (member.MemberId == rewardMember.MemberId) {
						return true;
					}
					count++;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// The reward flag is saved at once, so the reward cannot be granted twice even if the user
	/// leaves during member deletion.
	/// </summary>
	public void OnClick_GetCollectionCompleteReward() {
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// 報酬メンバーの取得制御
		getCollectionCompleteReward ();

		// 報酬獲得済みに設定
		SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward = true;

		// 保存
		SingletonMonoBehaviour<GameData>.Instance.Save();

		// 新メンバー加入
        NewMember.SetActive(true);

		// 不要メンバー処理があるかどうかチェック
		if (0 < SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Count) {
			// 前回シーンを設定し、解雇者の選択へ
			SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene = SCENE_ID_TITLE;
            // Reward entries that did not fit on the bench must be resolved in the deletion scene,
            // which returns to the title.
            SceneUtil.SceneChange("S15_DeleteMember", 0.2f, Color.black);
		} else {
			// CompletePanelを非表示
			TitleCompleteRewardPanel.GetComponent<PanelController>().Deactivate();
		}
	}
//----------------------------------------
// ログインボーナス制御
//----------------------------------------
	private void checkLoginBonus() {
		// The first step of the pop-up chain. When a bonus panel appears, the campaign and reward
		// steps wait for OnClick_LoginBonusConfirmButton.
		LoginBonus lb = new LoginBonus ();
        // The normal path awards a bonus only when LoginBonus allows it; the debug path below
        // picks a table entry directly.
        if (!SingletonMonoBehaviour<GameData>.Instance.Debug_LoginBonus) {
            // ログインダイアログ表示を確認し、デイリー終了後のログインダイアログ表示のみ
            if (lb.CanGetLoginBonus()) {
                // ログイン画面表示
                LoginBonusPanel.SetActive(true);
                // The first two returned strings fill the panel's two text fields, so at least two
                // are expected.
                List<string> text = lb.AddLoginBonus();
                LoginBonusPanel.transform.FindChild("Frame/Text1").GetComponent<Text>().text = text[0];
                LoginBonusPanel.transform.FindChild("Frame/Text2").GetComponent<Text>().text = text[1];
            }
          else {
                // 離脱などで元に戻すケースのくぐり
                if (SingletonMonoBehaviour<GameData>.Instance.Debug_Campaign) {
                    // The debug campaign flag forces today's campaign to be shown again.
                    SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = false;
                }

                // 今日のキャンペーンを確認したかどうか
                if (!SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign) {
                    // 今日のキャンペーンの出力
                    displayCampaignData(DISPLAY_CAMPAIGN_TODAY);
                } else if (!SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward && isCollectionComplete()) {
                    // 全図鑑コンプリートを受け取っているかどうか
                    setCollectionCompleteRewardData();
                }
            }
		} else {
			// Debug path: today's campaign is marked unread and the entry is chosen by ElapsedDay,
			// clamped to the last entry. Example: seven entries and ElapsedDay 10 select index 6.
			// The list must not be empty.
			SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = false;
			LoginBonusEntity entityLoginBonus;
			if (SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count) {
				entityLoginBonus = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay];
			} else {
				entityLoginBonus = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1];
			}
			// A bonus entry with zero points, tickets and training level shows no bonus panel.
			if (0 != entityLoginBonus.AddPoint || 0 != entityLoginBonus.AddTicket || 0 != entityLoginBonus.Facility) {
				// ログイン画面表示
				LoginBonusPanel.SetActive(true);
				// On this path AddLoginBonus runs whenever the entry is non-zero, without asking
				// CanGetLoginBonus.
				List<string> text = lb.AddLoginBonus();
				LoginBonusPanel.transform.FindChild("Frame/Text1").GetComponent<Text>().text = text[0];
				LoginBonusPanel.transform.FindChild("Frame/Text2").GetComponent<Text>().text = text[1];
			}
			else {
				// 離脱などで元に戻すケースのくぐり
				if (SingletonMonoBehaviour<GameData>.Instance.Debug_Campaign) {
					SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = false;
				}

				// 今日のキャンペーンを確認したかどうか
				if (!SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign) {
					// 今日のキャンペーンの出力
					displayCampaignData(DISPLAY_CAMPAIGN_TODAY);
				} else if (!SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward && isCollectionComplete()) {
					// 全図鑑コンプリートを受け取っているかどうか
					setCollectionCompleteRewardData();
				}
			}
		}
	}

	/// <summary>
	/// Closing the bonus continues the chain: an unread campaign comes first, then the collection
	/// reward if it is unclaimed.
	/// </summary>
	public void OnClick_LoginBonusConfirmButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");

		// ログイン画面を非表示
		LoginBonusPanel.GetComponent<PanelController>().Deactivate();

		// 離脱などで元に戻すケースのくぐり
		if (SingletonMonoBehaviour<GameData>.Instance.Debug_Campaign) {
			SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = false;
		}

		// 今日のキャンペーンを確認したかどうか
		if (!SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign) {
			// 今日のキャンペーンの出力
			displayCampaignData(DISPLAY_CAMPAIGN_TODAY);
		} else if (!SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward && isCollectionComplete()) {
			// 全図鑑コンプリートを受け取っているかどうか
			setCollectionCompleteRewardData();
		}
		// Cleared because the panels open over this screen without a scene change.
		isButtonPressed = false;
	}
//----------------------------------------
// キャンペーン制御
//----------------------------------------
	public void OnClick_PastCampaignButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;
		// se Click
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_click");

		// 過去のキャンペーンの確認
		displayCampaignData(DISPLAY_CAMPAIGN_PAST);
		// Cleared at once because the pop-up opens without leaving this screen.
		isButtonPressed = false;
    }

	/// <summary>
	/// Stores the campaign and member ids for today. The DbData campaign is used if there is one;
	/// otherwise an open-ended default is used before day 364, and the last listed campaign after
	/// that, which requires a non-empty list.
	/// </summary>
	private void setTodayCampaign() {
		// 今日のキャンペーンを設定
		SingletonMonoBehaviour<GameData>.Instance.TodayCampaign = SingletonMonoBehaviour<DbData>.Instance.GetTodayCampaign();

		// 今日のキャンペーンがない場合で、364日未満の場合は通常キャンペーン
		if (SingletonMonoBehaviour<GameData>.Instance.TodayCampaign == null && SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < NORMAL_CAMPAIGN_DAY_LIMIT) {
			// The default has DayEnd null, so displayCampaignData shows no pop-up for it before
			// the day limit.
			CampaignEntity campaign = new CampaignEntity();
			campaign.DayStart = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay;
			campaign.DayEnd = null;
			campaign.FirstMemberId = 1;
			campaign.ScoutId = 31;
			campaign.TicketId = 61;
            campaign.PaymentId = 91;
			SingletonMonoBehaviour<GameData>.Instance.TodayCampaign = campaign;
		} else if (SingletonMonoBehaviour<GameData>.Instance.TodayCampaign == null){
			// 最後のキャンペーン
			SingletonMonoBehaviour<GameData>.Instance.TodayCampaign = SingletonMonoBehaviour<DbData>.Instance.CampaignList[SingletonMonoBehaviour<DbData>.Instance.CampaignList.Count - 1];
		}
		// Example: ElapsedDay 9 gives campaign day 10. A member with DayStart 5 and DayEnd 12 is
		// included, and DayEnd 0 or null counts as open-ended.
		List<int> campaignMemberIdList = new List<int>();
		foreach (CampaignMemberEntity cm in SingletonMonoBehaviour<DbData>.Instance.CampaignMemberList) {
			if (cm.DayEnd == 0 || cm.DayEnd == null) {
				if (cm.DayStart <= SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + CAMPAIGN_START_DAY) {
					campaignMemberIdList.Add(cm.MemberId);
				}
			} else {
				if (cm.DayStart <= SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + CAMPAIGN_START_DAY && SingletonMonoBehaviour<GameData>.Instance.ElapsedDay + CAMPAIGN_START_DAY <= cm.DayEnd) {
					campaignMemberIdList.Add(cm.MemberId);
				}
			}
		}
		// Replaces the previous list instead of appending to it.
		SingletonMonoBehaviour<GameData>.Instance.TodayCampaignMemberIdList = campaignMemberIdList;
	}

	/// <summary>
	/// Formats campaign periods as dates counted from StartTime and shows them in the shared
	/// campaign pop-up.
	/// </summary>
	private void displayCampaignData(int type) {
		StringBuilder sb = new StringBuilder();
		switch (type) {
		// An open-ended default campaign before the day limit shows nothing, but it is still
		// marked read so the chain moves on.
		case DISPLAY_CAMPAIGN_TODAY:
			// 今日のキャンペーン確認
			if (SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.DayEnd != null || NORMAL_CAMPAIGN_DAY_LIMIT <= SingletonMonoBehaviour<GameData>.Instance.ElapsedDay) {
				// ポップアップ処理を設定
				if (campaignPanelController == null) {
					// Subscribed only once; the null check stops duplicate handlers when the
					// pop-up opens again.
					campaignPanelController = CampaignPanel.GetComponent<PanelController>();
					campaignPanelController.OnUpdatePopUp += onUpdatePopUp;
				}
				// The start date is StartTime plus DayStart minus 1 days. For example, DayStart 5
				// shows the date four days after StartTime, at 00:00.
				sb.Append ("\t\t\t\t" + SingletonMonoBehaviour<GameData>.Instance.StartTime.Value.AddDays(SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.DayStart - CAMPAIGN_START_DAY).ToString ("yyyy/MM/dd") + " 00:00 ～ ");
				if (SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.DayEnd != null) {
					sb.Append(SingletonMonoBehaviour<GameData>.Instance.StartTime.Value.AddDays(SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.DayEnd.Value - CAMPAIGN_START_DAY).ToString ("yyyy/MM/dd") + " 23: 59");
				} else {
					sb.Append(string.Empty);
				}
				// An open-ended campaign shows only its start, followed by a blank line and the
				// comment.
				sb.Append ("\n\n");
				sb.Append (SingletonMonoBehaviour<GameData>.Instance.TodayCampaign.Comment);
				CampaignPanel.SetActive(true);
				CampaignText.text = sb.ToString();
			}
			// 確認済みに設定
			SingletonMonoBehaviour<GameData>.Instance.ReadTodayCampaign = true;
			break;
		// Past campaigns are shown newest first. Example: with three entries, separators follow
		// indexes 0 and 1 but not the last one. An empty list shows nothing.
		case DISPLAY_CAMPAIGN_PAST:
			// 過去のキャンペーンの確認
			List<CampaignEntity> campaignList = SingletonMonoBehaviour<DbData>.Instance.getPastCampaignList();
			if (0 < campaignList.Count) {
				// ポップアップ処理を設定
				if (campaignPanelController == null) {
					campaignPanelController = CampaignPanel.GetComponent<PanelController>();
					campaignPanelController.OnUpdatePopUp += onUpdatePopUp;
				}
				// 逆順へ変更
				campaignList.Reverse ();
				int index = 0;
				foreach (CampaignEntity ce in campaignList) {					
					sb.Append("\t\t\t  " + SingletonMonoBehaviour<GameData>.Instance.StartTime.Value.AddDays(ce.DayStart - CAMPAIGN_START_DAY).ToString ("yyyy/MM/dd") + " 00:00 ～ ");
					if (ce.DayEnd != null) {
						sb.Append(SingletonMonoBehaviour<GameData>.Instance.StartTime.Value.AddDays(ce.DayEnd.Value - CAMPAIGN_START_DAY).ToString ("yyyy/MM/dd") + " 23: 59");
					} else {
						sb.Append(string.Empty);
					}
					sb.Append ("\n\n");
					sb.Append (ce.Comment);
					if (index < campaignList.Count - 1) {
						sb.Append ("\n\n\t\t\t--------------------------------------------------------------\n\n");
					}
					index++;
				}
				CampaignPanel.SetActive(true);
				CampaignText.text = sb.ToString();
			}
			break;
		}
	}

	/// <summary>
	/// The save persists ReadTodayCampaign, which was set when the pop-up opened, so today's
	/// campaign is not shown again after a restart.
	/// </summary>
	public void OnClick_CampaignConfirmButton() {
		// 2重操作対策
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE ("se_cancel");

		// 確認したキャンペーンを保存
		SingletonMonoBehaviour<GameData>.Instance.Save();

		// キャンペーン画面を非表示
		CampaignPanel.GetComponent<PanelController>().Deactivate();

		// 全図鑑コンプリートを受け取っているかどうか
		if (!SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward && isCollectionComplete()) {
			setCollectionCompleteRewardData();
		}
		isButtonPressed = false;
	}

	/// <summary>
	/// Scrolls the campaign text back to the top whenever the panel signals a pop-up update.
	/// </summary>
	private void onUpdatePopUp() {
		CampaignScrollView.anchoredPosition = new Vector2 (0f, 0f); 
	}
//----------------------------------------
// その他
//----------------------------------------
	private void setTipsList(){
		// 指定されたラウンドのチップスだけについをする
		SingletonMonoBehaviour<GameData>.Instance.UseTipsList = new List<TipsEntity>();
		// Example: with RoundCount 2, tips with UnlockRound 0, 1 or 2 are kept and tips with 3 are
		// dropped. The list is rebuilt on each Start.
		foreach (TipsEntity t in SingletonMonoBehaviour<DbData>.Instance.TipsList) {
			if (t.UnlockRound <= SingletonMonoBehaviour<GameData>.Instance.RoundCount) {
				SingletonMonoBehaviour<GameData>.Instance.UseTipsList.Add(t);
			}
		}
	}
}
