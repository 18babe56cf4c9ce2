/*
 * Runs the settings and links screen. Start syncs the BGM and SE toggle buttons with the saved
 * flags. Outside a visit from the title screen, it also shows the header and stamina panel,
 * requests an interstitial and records this scene as current. The sound handlers change
 * SoundManager volume, store the flag in GameData, save and re-sync the buttons. Most other
 * handlers share isButtonPressed to ignore repeat taps while they open an external page or change
 * scene. A reward event subscribed in OnEnable refreshes the header's points.
 */
using UnityEngine;
using UnityEngine.UI;

public class OthersController : MonoBehaviour {

    public GameObject Head;
    public GameObject StaminaPanel;
    public GameObject TitleButton;
    public Button BgmOnButton;
    public Button BgmOffButton;
    public Button SeOnButton;
    public Button SeOffButton;
    public Button TutorialButton;

    public TapjoyManager tapjoyManager;
    public HeaderController headerController;

	/// <summary>
	/// Guards against repeat taps. Link handlers clear it after OpenURL returns, while
	/// scene-changing handlers leave it set, so later taps are ignored until the scene is replaced.
	/// </summary>
	private bool isButtonPressed;

    // Use this for initialization
    void Start()
    {
        // ボタンのinteractableを設定
        SetBgmSeButtonInteractable();
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId != (int)SceneUtil.SceneId.S1_Title)
        {
            // インタースティシャルの再生
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
            Head.SetActive(true);
            StaminaPanel.SetActive(true);
			// Only inside a run: opened from the title, the run's scene id stays, so Continue
			// resumes where the run was left.
			SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = (int)SceneUtil.SceneId.S16_Others;
        } else {
            // From the title, OnClick_BackButton already leads back to the title, so a separate
            // title button is not shown.
            TitleButton.SetActive(false);
        }

        // 広告の再生
        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);

    }

    /// <summary>
    /// Subscribed in OnEnable and removed in OnDisable, so the handler runs only while this object
    /// is enabled and is not left attached once the object is disabled or destroyed.
    /// </summary>
    void OnEnable()
    {
        tapjoyManager.OnGetTapjoyReward += onGetTapjoyReward;
    }

    void OnDisable()
    {
        tapjoyManager.OnGetTapjoyReward -= onGetTapjoyReward;
    }

    /// <summary>
    /// ボタンのinteractableを設定する
    /// </summary>
    private void SetBgmSeButtonInteractable()
    {
        // BgmOnButton について設定
        if (SingletonMonoBehaviour<GameData>.Instance.PlayBGM)
        {
            // BGMがオンになっているなら disable にしておく
            if (BgmOnButton.interactable) { BgmOnButton.interactable = false; }

            // Each On/Off pair works as a switch: the button for the current state is disabled and
            // the other is enabled. The checks write interactable only when it differs.
            if (!BgmOffButton.interactable) { BgmOffButton.interactable = true; } 
        }
        // BGMがオフになっているなら enable にしておく
        else
        {
            if (!BgmOnButton.interactable) { BgmOnButton.interactable = true; }

            if (BgmOffButton.interactable) { BgmOffButton.interactable = false; } 
        }


        // SeOnButton, SeOffButtonについて設定

        // SEがオンになっているなら disable にしておく
        if (SingletonMonoBehaviour<GameData>.Instance.PlaySE)
        {
            if (SeOnButton.interactable) { SeOnButton.interactable = false; }

            if (!SeOffButton.interactable) { SeOffButton.interactable = true; } 
        }
        // SEがオフになっているなら enable にしておく
        else
        {
            if (!SeOnButton.interactable) { SeOnButton.interactable = true; }

            if (SeOffButton.interactable) { SeOffButton.interactable = false; } 
        }
    }

    /// <summary>
    /// BgmOnButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_BgmOnButton()
    {
        // SE の再生
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        // BGMがオフになっているなら、オンにする
        if (!SingletonMonoBehaviour<GameData>.Instance.PlayBGM)
        {
            // Turning BGM on sets volume 0.8, and turning it off sets 0. The flag is saved so the
            // choice outlasts the session, and the buttons are re-synced. A press while already on
            // only plays the click.
            SingletonMonoBehaviour<SoundManager>.Instance.ChangeBGMVolume(0.8f);
            SingletonMonoBehaviour<GameData>.Instance.PlayBGM = true;

            // ボリューム情報を保存
            SingletonMonoBehaviour<GameData>.Instance.Save();

            // ボタンのinteractableを設定
            SetBgmSeButtonInteractable();
        }
    }

    /// <summary>
    /// BgmOffButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_BgmOffButton()
    {
        // SEの再生
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CANCEL);

        // BGMがオンになっているなら、オフにする
        if (SingletonMonoBehaviour<GameData>.Instance.PlayBGM)
        {
			// Volume 0 silences BGM without stopping it, so turning it back on only needs the
			// volume raised.
			SingletonMonoBehaviour<SoundManager>.Instance.ChangeBGMVolume(0.0f);
            SingletonMonoBehaviour<GameData>.Instance.PlayBGM = false;

            // ボリューム情報を保存
            SingletonMonoBehaviour<GameData>.Instance.Save();

            // ボタンのinteractableを設定
            SetBgmSeButtonInteractable();
        }
    }

    /// <summary>
    /// SeOnButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_SeOnButton()
    {
        // Volume and flag change before the click plays, so enabling SE is confirmed by a sound at
        // 1.0. When SE is already on, only the click plays.
        if (!SingletonMonoBehaviour<GameData>.Instance.PlaySE)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.seVolume = 1.0f;
            SingletonMonoBehaviour<GameData>.Instance.PlaySE = true;

            // ボリューム情報を保存
            SingletonMonoBehaviour<GameData>.Instance.Save();

            // ボタンのinteractableを設定
            SetBgmSeButtonInteractable();

        }

        // SEの再生,ほかのやつとは順番注意
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);
    }

    /// <summary>
    /// SeOffButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_SeOffButton()
    {

        // The cancel sound plays first while volume is still up, then volume drops to 0. When SE
        // is already off nothing happens, not even a sound.
        if (SingletonMonoBehaviour<GameData>.Instance.PlaySE)
        {
            // SEの再生,ほかのやつとは順番注意
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CANCEL);

            // 音量を0にすることでSEをならなくする（PlayOneShotは再生中止できないので）
            SingletonMonoBehaviour<SoundManager>.Instance.seVolume = 0.0f;
            SingletonMonoBehaviour<GameData>.Instance.PlaySE = false;

            // ボリューム情報を保存
            SingletonMonoBehaviour<GameData>.Instance.Save();

            // ボタンのinteractableを設定
            SetBgmSeButtonInteractable();
        }
    }

    /// <summary>
    /// HelpButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_HelpButton()
    {
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;

		// SEの再生
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        // OpenURL hands the link to the system and the scene stays loaded, so the flag is cleared
        // right after and the button works again on return.
        Application.OpenURL("http://apps.gamestudio.example/okazu/help/");

		isButtonPressed = false;
	}

    /// <summary>
    /// WikiButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_WikiButton()
    {
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;

		// SEの再生
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        Application.OpenURL("http://apps.gamestudio.example/okazu/wiki/");

		isButtonPressed = false;
	}

    /// <summary>
    /// CollectionButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_CollectionButton()
    {
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;

		// SEの再生
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

		// 他の写真の画面に移動する
        SceneUtil.SceneChange(SceneUtil.SCENE_NAME_COLLECTION);
	}

    /// <summary>
    /// GodApp1Button をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_GodApp1Button()
    {
        // Passes content id 2 to the reward manager. Unlike the other handlers, this plays no
        // sound and does not touch isButtonPressed.
        tapjoyManager.ShowContent(2);

	}

    /// <summary>
    /// GodApp2Button をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_GodApp2Button()
    {
        if (isButtonPressed)
        {
            return;
        }
        isButtonPressed = true;

        // SEの再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        Application.OpenURL("http://apps.gamestudio.example/");

        isButtonPressed = false;
    }

    /// <summary>
    /// WriteReviewButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_WriteReviewButton()
    {
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;

		// SEの再生
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

		Application.OpenURL("market://details?id=com.example.okazukoshien");

		isButtonPressed = false;
	}

    /// <summary>
    /// QuestionnairesButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_QuestionnairesButton()
    {
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;

		// SEの再生
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);
        
        Application.OpenURL("https://docs.google.com/forms/d/FORM_ID_PLACEHOLDER/viewform?usp=send_form");

		isButtonPressed = false;
	}

    /// <summary>
    /// TitleButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_TitleButton()
    {
		if (isButtonPressed) {
			return;
		}
		// The flag stays set because this handler ends in a scene change.
		isButtonPressed = true;

        // SEの再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CANCEL);

        // 広告の非表示
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        
        // BGMの再生を止める
		SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();

        // Title画面に切り替える
        SceneUtil.SceneChange(SceneUtil.SCENE_NAME_TITLE);
	}

    /// <summary>
    /// BackButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_BackButton()
    {
		// The return target depends on PreviousScenesId. A visit from the title stops BGM, hides
		// the bottom ad and goes to the title, and any other visit goes to S4_Main. Both branches
		// change scene, so the flag is never cleared.
		if (isButtonPressed) {
			return;
		}
		isButtonPressed = true;

        // SEの再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CANCEL);

        // TitleからきたならTitleに戻る
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)SceneUtil.SceneId.S1_Title)
        {
            // BGMの再生を止める
			SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();

            // 広告の非表示
            if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
                SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);

            // Title画面に切り替える
            SceneUtil.SceneChange(SceneUtil.SCENE_NAME_TITLE);
        }
        else
        {
            // S4 Mainに切り替える
            SceneUtil.SceneChange("S4_Main");
        }
	}

    /// <summary>
    /// TutorialButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_TutorialButton() 
    {
        if (isButtonPressed)
        {
            return;
        }
        isButtonPressed = true;

        // SEの再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

		// The button is disabled as well as flagged, so it also looks inactive while the tutorial
		// list loads.
		TutorialButton.interactable = false;
        //　Tutorialの一覧に行く
        SceneUtil.SceneChange(SceneUtil.SCENE_NAME_TUTORIAL_LIST);
    }

    /// <summary>
    /// Tapjoyの報酬を受け取ったら、ポイント表示を更新する
    /// </summary>
    /// <param name="point">New point.</param>
    /// <param name="ticket">New ticket.</param>
    /// <param name="addStamina">New add stamina.</param>
    private void onGetTapjoyReward(int point, int ticket, int addStamina)
    {
		// A reward of all zeros changes nothing, so the header is not redrawn. Any non-zero part
		// calls DisplayPoint, which refreshes only the header's points; ticket and stamina values
		// are not used here.
		if (point == 0 && ticket == 0 && addStamina == 0) {
			return;
		}
        headerController.DisplayPoint();
    }
}
