/*
 * Drives the screen shown before a CPU match: Start finds the scene's StoreController and draws
 * the player's team, header points and team power, then shows the bottom banner ad. The button
 * handlers share the isButtonPressed flag to drop overlapping taps, play a sound, and then either
 * toggle a dialog panel or change scene. Starting a match takes two taps: the start button checks
 * the cooldown and whether stamina is at least 10 before opening the confirm panel, and its Yes
 * handler spends 10 stamina, records the time, saves and loads the match scene. The stamina refill
 * goes through a store purchase when payment is enabled, with touch input locked until a purchase
 * or cancel event arrives; otherwise it refills directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// <para>CPUチームのコントローラクラス</para>
/// </summary>
public class CpuTeamController : MonoBehaviour
{
    /// <summary>
    /// Dialog panels that the button handlers show or hide; none of them is shown from Start.
    /// </summary>
    public GameObject MatchConfirmPanel;
    public GameObject NoStaminaPanel;
    public GameObject ResultPanel;
    public GameObject CantMatchPanel;
    public Text ResultText;//ResultPanelの説明文
    /// <summary>
    /// Update sets this button's interactable state every frame from the stamina controller.
    /// </summary>
    public Button StaminaMaxButton;//使ってたら画像をインスペクターで設定する

    //UI画像のコンポーネント
    public MemberFieldController _MemberFieldController;
    public HeaderController _HeaderController;
    public TeamPowerController _TeamPowerController;
    public MatchTimer _MatchTimer;

    private List<MemberData> cpuFielderList; //CPUチームの野手リスト
    private List<MemberData> cpuPitcherList; //CPUチームの投手リスト
    private List<MemberData> cpuSubList; //CPUチームのサブリスト

    /// <summary>
    /// Tap guard shared by every button handler. The handlers that change scene never clear it, so
    /// further taps on this screen are ignored while the transition runs.
    /// </summary>
    private bool isButtonPressed;

    /// <summary>
    /// Assigned in Start. OnMarketPurchase and OnClick_StaminaMaxButton both use it, so a
    /// StoreController must exist in the scene.
    /// </summary>
    private StoreController storeController;  //StoreControllerを初期化したくないのでprivateで宣言

    /// <summary>
    /// ( ,,｀・ω・)Φ( ,,ﾟДﾟ)з <OnEnableメソッド(StoreControllerで間違えてStartメソッド内で書いてたのでこっちに移設)
    /// </summary>
    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable means the static store events only reach
        // this controller while it is enabled.
        Soomla.Store.StoreEvents.OnMarketPurchase += OnMarketPurchase;
        Soomla.Store.StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
    }

    /// <summary>
    /// ( ,,｀・ω・)Φ( ,,ﾟДﾟ)з <OnDisableメソッド(StoreControllerで間違えてStartメソッド内で書いてたのでこっちに移設)
    /// </summary>
    void OnDisable()
    {
        Soomla.Store.StoreEvents.OnMarketPurchase -= OnMarketPurchase;
        Soomla.Store.StoreEvents.OnMarketPurchaseCancelled -= OnMarketPurchaseCancelled;
    }

    /// <summary>
    /// Startメソッド
    /// </summary>
    private void Start()
    {
        storeController = FindObjectOfType<StoreController>();

        // 自分のチームを表示
        _MemberFieldController.DisplayStart();

        //ヘッダーの表示
        _HeaderController.DisplayPoint();

        //チームの能力値の総合力表示
        _TeamPowerController.DisplayTeamPower(3);

        //広告表示
        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            // The bottom ad is requested only when it is not already visible, so coming back to
            // this screen does not request it twice.
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }
    }

    /// <summary>
    /// Updateメソッド
    /// </summary>
    void Update()
    {
        // Polling every frame keeps the refill button in step with the current stamina state
        // without any explicit refresh call.
        if (SingletonMonoBehaviour<StaminaController>.Instance.canAddStamina())
        {
            StaminaMaxButton.interactable = true;
        }
        else
        {
            StaminaMaxButton.interactable = false;
        }
    }

    /// <summary>
    /// ( ,,｀・ω・)Φ( ,,ﾟДﾟ)з <消費アイテム購入完了時の処理
    /// </summary>
    /// <param name="pvi">消費アイテムのPurchasableVirtualItem</param>
    /// <param name="payload">開発者が指定したデータ</param>
    /// <param name="extra">トランザクション情報の辞書型配列</param>
    public void OnMarketPurchase(Soomla.Store.PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
    {
        // The purchased item's ID is turned into its position in the store's pack ID list. Only
        // position 4 refills stamina, and an ID that is not in the list gives -1.
        int record_index = storeController.CurrencyPackIdList.IndexOf(pvi.ID);
        switch (record_index)
        {
            /// 4(0-index) : 鮮度
            case 4:
                SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);

                //満タンにする
                useFreezingTechnology();

                break;
            // Any other position, -1 included, changes nothing here, but the code below still
            // releases the touch lock and saves.
            default:
                break;
        }

        //タッチ制限を解除
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);

        //セーブし直し
        SingletonMonoBehaviour<GameData>.Instance.Save();
    }

    /// <summary>
    /// ( ,,｀・ω・)Φ( ,,ﾟДﾟ)з <消費アイテム購入キャンセル時の処理
    /// </summary>
    /// <param name="pvi"></param>
    public void OnMarketPurchaseCancelled(Soomla.Store.PurchasableVirtualItem pvi)
    {
        //タッチ制限を解除
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);
    }

    /// <summary>
    /// 「対戦相手とのマッチを始めるボタン」押下時の処理
    /// </summary>
    public void OnClick_MatchStartButton()
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);

        // The cooldown is checked before stamina, so when both checks fail only the cant-match
        // panel appears.
        if (!_MatchTimer.CanMatch())//マッチのクールタイム存在チェック
        {//対戦を始められない場合
            CantMatchPanel.SetActive(true);
        }
        else if (SingletonMonoBehaviour<GameData>.Instance.CurrentStamina < 10)//所持スタミナ量チェック
        {//対戦を始められない場合
            // The threshold of 10 is the same amount the Yes handler deducts, so a match never
            // starts with less stamina than it costs.
            NoStaminaPanel.SetActive(true);
        }
        else
        {
            //対戦を始める場合
            MatchConfirmPanel.SetActive(true);
        }

        //タップ制御
        isButtonPressed = false;
    }

    /// <summary>
    /// 「対戦を始めるかの確認パネルのはいボタン」押下時の処理
    /// </summary>
    public void OnClick_MatchConfirmButtonYes()
    {
        //タップ制御
        if (isButtonPressed) return;
        // The flag is not cleared in this handler because it ends with a scene change.
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);

        //スタミナを消費する
        SingletonMonoBehaviour<StaminaController>.Instance.MinusStamina(10);

        //対戦可能時間を記録
        SingletonMonoBehaviour<GameData>.Instance.FirstMatchTime = DateTime.Now;
        // Saving before the scene change keeps the deducted stamina and the recorded match time.
        SingletonMonoBehaviour<GameData>.Instance.Save();

        // This overload also passes a BGM name, unlike the other scene changes on this screen.
        SceneUtil.SceneChange("S26_CpuMatch", "bgm_main_3", 0.2f, Color.black);
    }

    /// <summary>
    /// 「対戦を始めるかの確認パネルのいいえボタン」押下時の処理
    /// </summary>
    public void OnClick_MatchConfirmButtonNo()
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        //対戦を始めるかの確認パネルを非表示
        MatchConfirmPanel.SetActive(false);

        //タップ制御
        isButtonPressed = false;
    }

    /// <summary>
    /// 「体力不足ダイアログのOKボタン」押下時の処理
    /// </summary>
    public void OnClick_NoStaminaPanelButton() 
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        //体力不足ダイアログを非表示
        NoStaminaPanel.SetActive(false);

        //タップ制御
        isButtonPressed = false;
    }

    /// <summary>
    /// 「マッチできないときのダイアログのOKボタン」押下時の処理
    /// </summary>
    public void OnClick_CantMatchPanelButton()
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        //マッチできないときのダイアログを非表示
        CantMatchPanel.SetActive(false);

        //タップ制御
        isButtonPressed = false;
    }

    /// <summary>
    /// 「戻るボタン」押下時の処理
    /// </summary>
    public void OnClick_BackButton()
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        // The back path leaves the bottom ad as it is; only the title path hides it.
        SceneUtil.SceneChange("S24_CpuTeamSelect", 0.2f, Color.black);
    }

    /// <summary>
    /// 「ホームへ戻るボタン」押下時の処理
    /// </summary>
    public void OnClick_TitleButton()
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        //広告非表示
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            // The ad is hidden only when it is visible, which mirrors the check in Start.
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        }
        SceneUtil.SceneChange("S1_Title", 0.2f, Color.black);
    }

    /// <summary>
    /// 「マイチームへボタン」押下時の処理
    /// </summary>
    public void OnClick_MyTeamButton()
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        SceneUtil.SceneChange("S20_MyTeam", 0.2f, Color.black);
    }

    /// <summary>
    /// ( ,,｀・ω・)Φ( ,,ﾟДﾟ)з <<鮮度回復ボタン>> タップ時の処理
    /// </summary>
    /// <param name="index">購入するアイテムの番号</param>
    public void OnClick_StaminaMaxButton(int index)
    {
        if (isButtonPressed) return;
        isButtonPressed = true;

        // When payment is enabled, the refill happens later in OnMarketPurchase; when it is
        // disabled, it happens at once.
        if (ConstValue.isEnablePayment) ///課金処理有効
        {
            // タッチ制限開始
            SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(true);

            // Touch stays locked until OnMarketPurchase or OnMarketPurchaseCancelled releases it.
            storeController.GetComponent<StoreController>().BuyItem(index);
        }
        else
        {
            // 効果音再生
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);

            useFreezingTechnology();
        }

        // The flag is cleared as soon as BuyItem returns, before the purchase completes. While the
        // purchase is pending, input is blocked by the PauseController lock.
        isButtonPressed = false;
    }

    /// <summary>
    /// 「スタミナを回復させる」処理
    /// </summary>
    private void useFreezingTechnology()
    {
        /// 鮮度を回復させる
        SingletonMonoBehaviour<StaminaController>.Instance.SetStamina(SingletonMonoBehaviour<GameData>.Instance.MaxStamina);

        //セーブ
        SingletonMonoBehaviour<GameData>.Instance.Save();

        //回復アイテムの結果説明文のパネルを表示する
        ResultPanel.SetActive(true);
        ResultText.text = string.Empty;
        ResultText.text = "鮮度が全回復しました。";
    }

    /// <summary>
    /// 「回復アイテムの結果説明文のパネルの閉じるボタン」押下時の処理
    /// </summary>
    public void OnClick_ResultButon()
    {
        //タップ制御
        if (isButtonPressed) return;
        isButtonPressed = true;

        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        //リザルトパネル非表示
        ResultPanel.SetActive(false);

        //タップ制御
        isButtonPressed = false;
    }

}
