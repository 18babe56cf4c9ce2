/*
 * Builds the starting team the first time this screen runs, then drives a two-step flow: in
 * team-select mode the player can redraw the members or accept them. Accepting switches to
 * ace-select mode, where tapping a member opens a confirmation panel. Confirming boosts stats,
 * records collection and used ids, advances the turn, saves, and then leads to the main scene with
 * or without a tutorial prompt. One isButtonPressed flag is shared by all handlers so overlapping
 * presses are ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DefaultMemberController : MonoBehaviour
{
    /// <summary>ボタンの処理タイプ</summary>
    private enum SelectMode
    {
        TeamSelect = 0,
        AceSelect,
    }

    [SerializeField, Tooltip("操作ボタン")] public GameObject Buttons;

    [SerializeField, Tooltip("説明文１")] public Text TitleText;
    [SerializeField, Tooltip("説明文2")] public Text TitleText2;

    [SerializeField, Tooltip("同意ダイアログ")] public GameObject AcceptPanel;
    [SerializeField, Tooltip("チュートリアルダイアログ")] public GameObject TutorialPanel;
    
    [SerializeField, Tooltip("メンバー再決定ボタン")] public Button MemberResetButton;
    [SerializeField, Tooltip("同意ダイアログ：はいボタン")] public Button AcceptYesButton;
    [SerializeField, Tooltip("同意ダイアログ：いいえボタン")] public Button AcceptNoButton;
    [SerializeField, Tooltip("チュートリアルダイアログ：はいボタン")] public Button TutorialYesButton;

    [SerializeField, Tooltip("メンバー表示コントローラ")] public MemberFieldController _MemberFieldController;
    [SerializeField, Tooltip("チーム総合力コントローラ")] public TeamPowerController _TeamPowerController;

    /// <summary>
    /// Set by OnClickMember only in ace-select mode and read by updateMemberStatus to pick the one
    /// member that gets the extra boost.
    /// </summary>
    private MemberFieldController.DisplayMemberType selectMemberType;
    private int selectMemberIndex;

    DefaultMemberElection df;
    bool isButtonPressed;  //ボタンを処理中は再度反応しないようにする
    SelectMode selectMode; //ボタンの処理タイプ

    private void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps the handler attached only while
        // this component is enabled.
        _MemberFieldController.OnClickMember += OnClickMember;
    }

    private void OnDisable()
    {
        _MemberFieldController.OnClickMember -= OnClickMember;
    }

    // Use this for initialization
    void Start()
    {
        // Both scene ids are written and saved as soon as the scene starts, so saved data already
        // holds them before any choice is made.
        SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = 3;
        SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId = 3;
        SingletonMonoBehaviour<GameData>.Instance.Save();

        df = new DefaultMemberElection();
        // The default team is drawn only once per save: the flag is set and saved right after the
        // draw, so re-entering this scene shows the same members instead of new ones.
        if (!SingletonMonoBehaviour<GameData>.Instance.IsSetDefaultMemberData)
        {
            df.StartMemberDecision();
            SingletonMonoBehaviour<GameData>.Instance.IsSetDefaultMemberData = true;
            SingletonMonoBehaviour<GameData>.Instance.Save();
        }

        SingletonMonoBehaviour<GameData>.Instance.DisplayType = MemberFieldController.DisplayType.Fielder;

        // The bottom ad is requested only when it is not already visible.
        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }

        TitleText.text = "チームメンバー";
        TitleText2.text = "このメンバーで開始してよろしいですか？\nよければ<color=#ff0000>「このメンバーで開始」ボタンをタップ</color>してください。";

        // Start always begins in team-select mode, where OnClickMember ignores taps until the
        // start button switches to ace selection.
        selectMode = SelectMode.TeamSelect; //ボタンの処理タイプ

        //編成データ表示を開始
        _MemberFieldController.DisplayStart();
        //チーム総合力を表示
        _TeamPowerController.DisplayTeamPower(0);
    }

    //メンバーパネルがタップされた
    public void OnClickMember(MemberFieldController.DisplayMemberType displayMemberType, int index)
    {
        // In team-select mode taps on member panels do nothing; only in ace-select mode is the
        // tapped member stored and the confirmation panel opened.
        if (selectMode == SelectMode.TeamSelect)
        {
            return;
        }
        selectMemberType = displayMemberType;
        selectMemberIndex = index;

        AcceptPanel.SetActive(true);
    }

    /// <summary>
    /// メンバー再決定ボタン
    /// </summary>
    public void OnClick_MemberResetButton()
    {
        // Redraws the whole team through the same election used in Start, then refreshes the
        // display and clears any selection; clearing the flag at the end lets the button be
        // pressed again.
        if (isButtonPressed)
        {
            return;
        }
        isButtonPressed = true;

        //選択音
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        //メンバー再抽選
        df.StartMemberDecision();

        //メンバーデータを表示
        _MemberFieldController.SetMemberData();
        //選択を解除
        _MemberFieldController.DeselectMember();
        //チーム総合力を表示
        _TeamPowerController.DisplayTeamPower(0);

        isButtonPressed = false;
    }

    public void OnClick_StartWithThisMemberButton()
    {
        if (isButtonPressed)
        {
            return;
        }
        isButtonPressed = true;

        //選択音
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

        //ボタンを非表示
        Buttons.SetActive(false);

        // Switching to ace selection hides the action buttons and changes the mode, so from here
        // the way forward is tapping a member and confirming in the accept panel.
        TitleText.text = "スター候補選択";
        TitleText2.text = "<color=#ff0000>選手をタップ</color>してください。スター候補の選手は少し能力が高い状態で始まります。";

        //ボタンを処理タイプをスター候補選択へ変更
        selectMode = SelectMode.AceSelect;

        //メンバーが選択状態なら解除
        _MemberFieldController.DeselectMember();

        isButtonPressed = false;
    }

    //Yesボタン
    public void OnClick_YesButton()
    {
        if (isButtonPressed)
        {
            return;
        }
        isButtonPressed = true;
        // The Yes button is disabled here and not re-enabled in this class, so it cannot start
        // this sequence again even though the flag is cleared below.
        AcceptYesButton.interactable = false;

        //ステータス倍率アップ
        updateMemberStatus();
        //図鑑登録
        setMemeberCollectionData();
        //使用済み選手ID登録
        setUsedMember();

        // 次のラウンドへ
        GameDataUpdate.NextTurn();

        // 第2のシーンへ遷移
        SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = 4;

        //キャンペーン選手データを加算
        GameDataUpdate.AddCampaignMember();

        //データを保存
        SingletonMonoBehaviour<GameData>.Instance.Save();
        // The flag must be cleared before the branch, because OnClick_TutorialYes checks the same
        // flag and would return at once if it were still set.
        isButtonPressed = false;

        // When RoundCount is 0 after the updates above, the tutorial is forced and the scene
        // changes directly; otherwise the accept panel closes and the tutorial prompt lets the
        // player choose.
        if (SingletonMonoBehaviour<GameData>.Instance.RoundCount == 0)
        {
            SingletonMonoBehaviour<GameData>.Instance.ShowTutorial = true;
            OnClick_TutorialYes();
        }
        else
        {
            AcceptPanel.SetActive(false);
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
            TutorialPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Adds a status multiplier to each member of the four lists: grade 2 gives 2.0, grade 3 gives
    /// 5.0 and the chosen ace another 5.0, so a grade 3 ace gets 10.0, while a grade 1 non-ace sums
    /// to 0 and UpdateAllStatus is not called for it.
    /// </summary>
    private void updateMemberStatus()
    {
        List<MemberData> memberList;
        // The loop index stands for the fielder, pitcher, first sub and second sub lists in that
        // order, and is compared with the integer value of the stored member type.
        for (int i = 0; i < 4; i++)
        {
            switch (i)
            {
                case 0:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                    break;
                case 1:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                    break;
                case 2:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                    break;
                default:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                    break;
            }
            int m = 0;
            foreach (MemberData member in memberList)
            {
                // サポートの倍率アップ
                double magnification = 0.0;
                switch (member.Grade)
                {
                    case 2:
                        magnification += 2.0;
                        break;

                    case 3:
                        magnification += 5.0;
                        break;

                    default:
                        break;
                }
                // m counts from 0 while the stored index is compared after subtracting 1, so a
                // clicked index of 1 matches the first member of the list.
                if (i == (int)selectMemberType && m == selectMemberIndex - 1)
                {
                    magnification += 5.0;
                }
                if (magnification != 0.0)
                {
                    member.UpdateAllStatus(magnification);
                }
                m += 1;
            }
        }
    }

    /// <summary>
    /// Marks each member of the fielder, pitcher and first sub lists as collected; member id n maps
    /// to slot n - 1, so id 1 sets slot 0, and slots already set are left as they are.
    /// </summary>
    private void setMemeberCollectionData()
    {
        for (int i = 0; i < 3; i++)
        {
            List<MemberData> memberList = new List<MemberData>();
            switch (i)
            {
                case 0:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                    break;
                case 1:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                    break;
                case 2:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                    break;
            }
            for (int j = 0; j < memberList.Count; j++)
            {
                int id = SingletonMonoBehaviour<DbData>.Instance.getMember(memberList[j].SerialId).MemberId;
                if (!SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[id - 1])
                {
                    SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[id - 1] = true;
                }
            }
        }
    }

    /// <summary>
    /// Appends the member id of each member in the same three lists to UsedMemberIdList, without
    /// checking for ids already present.
    /// </summary>
    private void setUsedMember()
    {
        for (int i = 0; i < 3; i++)
        {
            List<MemberData> memberList = new List<MemberData>();
            switch (i)
            {
                case 0:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                    break;
                case 1:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                    break;
                case 2:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                    break;
            }
            foreach (MemberData member in memberList)
            {
                int memberId = SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).MemberId;
                SingletonMonoBehaviour<GameData>.Instance.UsedMemberIdList.Add(memberId);
            }
        }
    }

    //該当ダイアログはいいえボタン
    public void OnClick_NoButton()
    {
        if (isButtonPressed)
        {
            return;
        }
        isButtonPressed = true;

        //戻る
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
        // Only closes the accept panel; the stored selection stays and is overwritten by the next
        // tap.
        AcceptPanel.SetActive(false);
        isButtonPressed = false;
    }

    //チュートリアルはいボタン
    public void OnClick_TutorialYes()
    {
        if (isButtonPressed)
        {
            return;
        }
        // ShowTutorial is set and saved before the bottom ad is hidden and the scene changes; the
        // flag is not cleared afterwards because the scene is being left.
        isButtonPressed = true;
        //チュートリアルを見る
        SingletonMonoBehaviour<GameData>.Instance.ShowTutorial = true;
        SingletonMonoBehaviour<GameData>.Instance.Save();

        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

        //シーン遷移
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        }

        SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
    }

    //チュートリアルいいえボタン
    public void OnClick_TutorialNo()
    {
        if (isButtonPressed)
        {
            return;
        }
        isButtonPressed = true;
        //戻る
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

        // Leaves the scene without touching ShowTutorial, so it keeps whatever value it already
        // had, and the bottom ad is not hidden on this path.
        SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
    }
}
