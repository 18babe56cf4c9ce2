/*
 * Runs the draft step: it shows the member lists through a MemberFieldController, lets the player
 * pick one, rates the pick from its stronger power value, plays the current turn's event text, and
 * then places the pick on the player's team before changing scene. Start either limits clickable
 * rows to grade-3 members or, when a pick is already saved, replays the confirmation straight
 * away. OnClickMember records the pick, OnClick_YesButton commits it and loads the event text, and
 * Update waits for a click after the text finishes to route the pick. Most state lives in the
 * GameData singleton, which is saved whenever the turn advances.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class DraftController : MonoBehaviour
{
    public GameObject Selected;
    public GameObject Confirm;
    public GameObject MainField;
    public GameObject ConfirmUpdateMemberObj;
    public GameObject ResultInfomationObj;
    public GameObject InfomationPanel;
    public GameObject ComparisonPanel;
    public GameObject MyTeamStatusList;
    public GameObject TitleField;
    public Text ConfirmUpdateMemberText;
    public Text ResultInfomationText;

    /// <summary>
    /// Source of member-row click events, subscribed in OnEnable and released in OnDisable so a
    /// disabled controller no longer receives picks.
    /// </summary>
    public MemberFieldController _MemberFieldController;

    /// <summary>
    /// True from OnClick_YesButton until the click in Update that routes the pick, so that routing
    /// runs once.
    /// </summary>
    private bool selectFlg = false;
    /// <summary>
    /// The picked member, set by OnClickMember or rebuilt by GetDraftRaning from the saved list id
    /// and index.
    /// </summary>
    private MemberData draftMember;
    private string draftMemberName;
    /// <summary>
    /// Team list and slot holding a member with the same MemberId as the pick; filled by
    /// CheckMyTeamTeamId and read by OnClick_UpdateMemberButtonYes.
    /// </summary>
    private System.Collections.Generic.List<MemberData> changeList;
    private int changeIndex;

    private TextController textController;
    /// <summary>
    /// Set once OnClick_YesButton has run; Update ignores routing clicks before that.
    /// </summary>
    private bool setFlg;
    /// <summary>
    /// Keeps the delight sound to a single play.
    /// </summary>
    private bool delightFlg;
    /// <summary>
    /// Cached in Start; when false, clicks lead straight toward the ending instead of a pick.
    /// </summary>
    private bool findGrade3Member;
    private bool notDraftConfirm;
    /// <summary>
    /// Stops the no-grade-3 exit from advancing the turn and changing scene more than once.
    /// </summary>
    private bool lockFlg = false;

    private void OnEnable()
    {
        _MemberFieldController.OnClickMember += OnClickMember;
    }
    private void OnDisable()
    {
        _MemberFieldController.OnClickMember -= OnClickMember;
    }

    // Use this for initialization
    void Start()
    {
        // Records this scene's id and saves before anything is displayed.
        SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = 14;
        // save
        SingletonMonoBehaviour<GameData>.Instance.Save();
        SingletonMonoBehaviour<GameData>.Instance.DisplayPattern = MemberFieldController.DisplayPattern.Sg;
        SingletonMonoBehaviour<GameData>.Instance.DisplayType = MemberFieldController.DisplayType.Fielder;
        // 表示開始
        _MemberFieldController.DisplayStart();

        // 3Gの選手を所持しているか
        findGrade3Member = IsFindGrade3member();

        // 新人選手を未選択であれば、ボタンを3Gのみにする
        if (!SingletonMonoBehaviour<GameData>.Instance.IsSelectDraftMember)
        {
            // With no saved pick, only grade-3 rows can be clicked.
            _MemberFieldController.SetMemberRowButtonOnlyGrad3Member();
        }
        else
        {
            // A pick was already saved, so the confirmation runs again without a click;
            // GetDraftRaning then rebuilds the picked member from GameData.
            OnClick_YesButton();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Plays the delight sound once when the event text reaches line index 9.
        if (setFlg && !delightFlg && textController != null && 9 == textController.CurrentLine) {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_delight", 0f);
            delightFlg = true;
        }
        // Checked before the block below in the same frame, so with no grade-3 member the first
        // click only shows the information panel and the second click advances the turn and ends.
        if (!lockFlg && notDraftConfirm && !findGrade3Member && Input.GetMouseButtonDown(0)) {
            lockFlg = true;

            // ターンをすすめる
            GameDataUpdate.NextTurn();
            // save
            SingletonMonoBehaviour<GameData>.Instance.Save();
            if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible) {
                SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
            }
            SceneUtil.SceneChange("S21_Ending", "bgm_ending", 1f, Color.black);
        }
        // The first click here sets notDraftConfirm, arming the exit above for the next click.
        if (!findGrade3Member && Input.GetMouseButtonDown(0)) {
            InfomationPanel.SetActive(true);
            notDraftConfirm = true;
        }
        if (Input.GetMouseButtonDown(0)) {
            // Routes the pick only after a confirmed pick whose event text has fully shown; a null
            // textController means no events were loaded, so nothing needs to finish.
            if (setFlg && (textController == null || textController.IsCompleteDisplayAllTexts) && selectFlg) {
                if (Input.GetMouseButtonDown(0)) {
                    SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
                    selectFlg = false;
                    // 所持チームに該当選手が所属するかをチェック
                    if (CheckMyTeamTeamId()) {
                        SingletonMonoBehaviour<GameData>.Instance.DraftMember = draftMember;
                        SingletonMonoBehaviour<GameData>.Instance.PreviousDuplicateMemberScene = 14;
                        SceneUtil.SceneChange("S27_DeleteDuplicateMember", 0.2f, Color.black);
                    }
                    else {
                        // マイチーム追加
                        SingletonMonoBehaviour<DbData>.Instance.InsertMyTeamMember(draftMember);
                        SingletonMonoBehaviour<GameData>.Instance.IsDisplayNewMyTeamMemberInfomation = true;
                        // 控え2が満員ならば削除確認へ
                        if (SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count >= 9) {
                            // 全員いっぱいならば控え２へ編入
                            draftMember.Position = 11;
                            SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Add(draftMember);
                            // ターンをすすめる
                            GameDataUpdate.NextTurn();
                            // save
                            SingletonMonoBehaviour<GameData>.Instance.Save();
                            SceneUtil.SceneChange("S15_DeleteMember", 0.2f, Color.black);                            
                        } 
                        else {
                            // 保持メンバーへ入れる
                            draftMember.Position = 11;
                            SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Add(draftMember);
                            // ターンをすすめる
                            GameDataUpdate.NextTurn();
                            // save
                            SingletonMonoBehaviour<GameData>.Instance.Save();

                            if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible) {
                                SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
                            }

                            SceneUtil.SceneChange("S21_Ending", "bgm_ending", 1f, Color.black);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Looks through the four draft-candidate lists, not the team lists, and returns true at the
    /// first member with Grade 3; it returns false when every list is empty or has none.
    /// </summary>
    bool IsFindGrade3member() {
        for (int i = 0; i < 4; i++) {
            System.Collections.Generic.List<MemberData> memberDataList = new System.Collections.Generic.List<MemberData>();
            switch (i)
            {
                case 0:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                    break;
                case 1:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                    break;
                case 2:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                    break;
                case 3:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                    break;
            }
            foreach (MemberData memberData in memberDataList)
            {
                if (memberData.Grade == 3)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Scans the five team lists in order for a member whose database MemberId equals the pick's.
    /// The pick is resolved from DraftMemberListId and DraftMemberIndex and written back to
    /// GameData.DraftMember. On the first match the list and position are stored both locally and
    /// in GameData and true is returned; for example, a match at the third entry of
    /// MyTeamPitcherList gives index 2. Empty team lists are skipped, and no match returns false.
    /// </summary>
    bool CheckMyTeamTeamId() {
        for (int i = 0; i < 5; i++)
        {
            System.Collections.Generic.List<MemberData> memberDataList = new System.Collections.Generic.List<MemberData>();
            switch (i)
            {
                case 0:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                    break;
                case 1:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                    break;
                case 2:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                    break;
                case 3:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                    break;
                case 4:
                    memberDataList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
                    break;
            }
            if (0 < memberDataList.Count) {
                // Counts entries before the match, so it equals the matching member's index in
                // memberDataList.
                int ct = 0;
                System.Collections.Generic.List<MemberData> memberList = new System.Collections.Generic.List<MemberData>();
                switch (SingletonMonoBehaviour<GameData>.Instance.DraftMemberListId) {
                    case 0:
                        memberList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                        break;
                    case 1:
                        memberList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                        break;
                    case 2:
                        memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                        break;
                    case 3:
                        memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                        break;
                }
                MemberData draftMemberData = memberList[SingletonMonoBehaviour<GameData>.Instance.DraftMemberIndex];
                SingletonMonoBehaviour<GameData>.Instance.DraftMember = draftMemberData;
                foreach (MemberData myTemaMember in memberDataList)
                {
                    MemberEntity tmpMember = SingletonMonoBehaviour<DbData>.Instance.getMember(myTemaMember.SerialId);
                    if (tmpMember.MemberId == SingletonMonoBehaviour<DbData>.Instance.getMember(draftMemberData.SerialId).MemberId) {
                        changeList = memberDataList;
                        changeIndex = ct;
                        SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberList = memberDataList;
                        SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberIndex = ct;
                        return true;
                    }
                    ct++;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Overwrites the duplicate slot found by CheckMyTeamTeamId with the pick, keeping the old
    /// slot's Position so the pick takes that place in the team.
    /// </summary>
    public void OnClick_UpdateMemberButtonYes() {
        int dbPosition = changeList[changeIndex].Position;
        changeList[changeIndex] = draftMember;
        changeList[changeIndex].Position = dbPosition;
        SingletonMonoBehaviour<DbData>.Instance.InsertMyTeamMember(draftMember);
        SingletonMonoBehaviour<GameData>.Instance.Save();
        ConfirmUpdateMemberObj.SetActive(false);
        ResultInfomationObj.SetActive(true);
        ResultInfomationText.text = "上書きしました";
        // Both overwrite answers lead to the result panel, whose button calls
        // OnClick_ResultInfomationYes.
        SingletonMonoBehaviour<GameData>.Instance.IsDisplayNewMyTeamMemberInfomation = true;
    }

    public void OnClick_UpdateMemberButtonNo() {
        ConfirmUpdateMemberObj.SetActive(false);
        ResultInfomationObj.SetActive(true);
        ResultInfomationText.text = "上書きせずゲームを終了します";
    }

    /// <summary>
    /// Shared exit after the overwrite question: hides the bottom ad if shown, advances the turn,
    /// saves and loads the ending scene.
    /// </summary>
    public void OnClick_ResultInfomationYes() {
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible) {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        }
        // ターンをすすめる
        GameDataUpdate.NextTurn();
        // save
        SingletonMonoBehaviour<GameData>.Instance.Save();
        SceneUtil.SceneChange("S21_Ending", "bgm_ending", 1f, Color.black);
    }

    /// <summary>
    /// The row index is 1-based, so one is subtracted for each list; any display type other than
    /// Fielder, Pitcher or Sub reads the second reserve list.
    /// </summary>
    public void OnClickMember(MemberFieldController.DisplayMemberType displayMemberType, int index) {
        switch (displayMemberType) {
            case MemberFieldController.DisplayMemberType.Fielder:
                draftMember = SingletonMonoBehaviour<GameData>.Instance.FielderList[index-1];
                break;
            case MemberFieldController.DisplayMemberType.Pitcher:
                draftMember = SingletonMonoBehaviour<GameData>.Instance.PitcherList[index - 1];
                break;
            case MemberFieldController.DisplayMemberType.Sub:
                draftMember = SingletonMonoBehaviour<GameData>.Instance.SubMember1List[index - 1];
                break;
            default:
                draftMember = SingletonMonoBehaviour<GameData>.Instance.SubMember2List[index - 1];
                break;
        }
        MemberEntity memberEntity = SingletonMonoBehaviour<DbData>.Instance.getMember(draftMember.SerialId);
        draftMemberName = memberEntity.Name;
        // Stored as the enum's integer value; GetDraftRaning and CheckMyTeamTeamId read it back as
        // 0 to 3 to choose the same list.
        SingletonMonoBehaviour<GameData>.Instance.DraftMemberListId = (int)displayMemberType;
        SingletonMonoBehaviour<GameData>.Instance.DraftMemberIndex = index-1;
        Confirm.SetActive(true);
    }

    /// <summary>
    /// Plays the click sound only for a fresh pick, not when Start replays a saved one.
    /// </summary>
    public void OnClick_YesButton() {
        if (!SingletonMonoBehaviour<GameData>.Instance.IsSelectDraftMember) {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
        }
        Confirm.SetActive(false);
        MainField.SetActive(false);
        TitleField.SetActive(false);
        Selected.SetActive(true);
        selectFlg = true;
        int draftRaning = GetDraftRaning();
        // Rank 1 sets achievement slot 6 and unlocks title 7; ranks 2 and 3 set achievement slot
        // 7; lower ranks change nothing here.
        switch (draftRaning)
        {
            case 1:
                SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[6] = 1;
                if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[7]) {
                    SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[7] = true;
                }
                break;
            case 2:
            case 3:
                SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[7] = 1;
                break;
        }
        // Builds the event text for the current turn from entries with no enemy team (0 or null),
        // filling {0} with the member's name and {1} with the rank; for example rank 2 turns "{1}"
        // into "2".
        System.Collections.Generic.List<EventEntity> eventEntityList = SingletonMonoBehaviour<DbData>.Instance.getEventDataList(SingletonMonoBehaviour<GameData>.Instance.Turn);
        if (0 < eventEntityList.Count) {
            System.Collections.Generic.List<string> scenarios = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> picturePathList = new System.Collections.Generic.List<string>();
            foreach (EventEntity eventEntity in eventEntityList)
            {
                if (0 == eventEntity.EnemyTeamId || null == eventEntity.EnemyTeamId) {
                    string message = eventEntity.Message;
                    message = message.Replace("{0}", draftMemberName);
                    message = message.Replace("{1}", draftRaning.ToString());
                    scenarios.Add(message);
                    picturePathList.Add(eventEntity.PictureId);
                }
            }
            // The TextController is fetched from this GameObject only when events exist; otherwise
            // it stays null and Update treats the text as finished.
            textController = gameObject.GetComponent<TextController>();
            textController.SetPicturePathList(picturePathList);
            textController.SetScenarios(scenarios);
        }
        setFlg = true;
        // Saved as selected so a later Start skips straight to this confirmation.
        SingletonMonoBehaviour<GameData>.Instance.IsSelectDraftMember = true;

        SingletonMonoBehaviour<GameData>.Instance.Save();
    }

    public void OnClick_NoButton() {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);
        Confirm.SetActive(false);
    }

    /// <summary>
    /// Returns a rank from 1 (best) to 6 using the higher of the member's fielder and pitcher
    /// power. Bands are below 60 for 6, below 70 for 5, below 80 for 4, below 90 for 3, below 95
    /// for 2, else 1; for example, fielder 72 and pitcher 92.5 take 92.5, which gives 2.
    /// </summary>
    private int GetDraftRaning() {
        int retRating = 0;
        // With a saved pick, draftMember and its name are rebuilt from GameData because the fields
        // are not filled by a click in this case.
        if (SingletonMonoBehaviour<GameData>.Instance.IsSelectDraftMember)
        {
            System.Collections.Generic.List<MemberData> memberList = new System.Collections.Generic.List<MemberData>();
            switch (SingletonMonoBehaviour<GameData>.Instance.DraftMemberListId)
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
                case 3:
                    memberList = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                    break;
            }
            MemberData foundMemberData = memberList[SingletonMonoBehaviour<GameData>.Instance.DraftMemberIndex];
            draftMember = foundMemberData;
            draftMemberName = SingletonMonoBehaviour<DbData>.Instance.getMember(foundMemberData.SerialId).Name;
        }
        double fielderPower = GameDataCalculate.getFielderTotalPower(draftMember);
        double pitcherPower = GameDataCalculate.getPitcherTotalPower(draftMember);
        double memberpower = 0;
        // On equal powers the fielder value is used, which is the same number.
        if (fielderPower < pitcherPower) {
            memberpower = pitcherPower;
        }
        else {
            memberpower = fielderPower;
        }
        if (memberpower < 60) {
            retRating = 6;
        }
        else if (memberpower < 70)
        {
            retRating = 5;
        }
        else if (memberpower < 80)
        {
            retRating = 4;
        }
        else if (memberpower < 90)
        {
            retRating = 3;
        }
        else if (memberpower < 95)
        {
            retRating = 2;
        }
        else {
            retRating = 1;
        }
        return retRating;
    }
}
