/*
 * Shows one team's roster in a Unity UI panel of up to nine rows and lets the player reorder,
 * reposition and swap members directly in the lists that GameData holds. DisplayStart snapshots
 * the lists and the baseline team strengths, wires the row buttons and builds a 9×9 grid of status
 * cells. SetMemberData then fills the rows, and DisplayStatus fills the cells and the column
 * headers. Which lists are read depends on _TeamType, while the per-scene display settings, the
 * click behavior and the strength deltas depend on _SceneType. In an edit mode, row clicks are
 * collected in pairs in changeMember and applied on the second click. Reset and back restore the
 * snapshot; accept saves the lists and retakes the snapshot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MemberFieldController : MonoBehaviour {
    /// <summary>
    /// Chooses which of GameData's list sets (fielders, pitchers, two sub lists) CopyMemberList,
    /// SetMemberData, DisplayStatus and the reset button read or overwrite; the default branches of
    /// those switches use the main lists.
    /// </summary>
    [Tooltip("表示するチーム")]
    public TeamType _TeamType;

    /// <summary>
    /// Selects the per-scene display settings in GameData, what a row click does in OnClick_Member,
    /// and whether team strength is computed; only MainScene and MyTeamScene compute strengths,
    /// every other scene stores -1 and leaves the change texts alone.
    /// </summary>
    [Tooltip("表示するシーン")]
    public SceneType _SceneType;

    /// <summary>
    /// When false the rot icon is hidden on every row; when true it shows only for MemberData.Rot
    /// values 1 and 2, each with its own sprite.
    /// </summary>
    [Tooltip("腐りかけオブジェクトを表示するか")]
    public bool IsDisplayRotObject;

    /// <summary>
    /// When true, InstantiateMemberGameObjects adds a click listener to each of the nine row
    /// Buttons, passing the 1-based row number to OnClick_Member.
    /// </summary>
    [Tooltip("選手行のボタンを設定するか")]
    public bool IsSetMemberRowButton;

    /// <summary>
    /// Only gates writing the grade text; when false SetMemberData leaves whatever text the row's
    /// Grade child already has.
    /// </summary>
    [Tooltip("学年を表示するか")]
    public bool IsDisplayGrade;

    [Tooltip("選手の複製オブジェクト")]
    public GameObject MemberObjectPrefab;

    [Tooltip("選手の複製オブジェクトの親オブジェクト")]
    public RectTransform MemberObjectParent;

    /// <summary>
    /// Cloned 81 times by InstantiateDataGameObjects, nine per row; each clone needs a Text and a
    /// LayoutElement, since SetStatus fetches both from every cell it writes.
    /// </summary>
    [Tooltip("選手データの複製オブジェクト")]
    public GameObject DataPrefab;

    /// <summary>
    /// In the None and Waiting modes the button whose list index equals the integer value of
    /// currentDisplayMemberType is disabled, so the list order has to follow DisplayMemberType; an
    /// empty list makes SetMemberDisplayChangeButtonInteractable return without changing anything.
    /// </summary>
    [Tooltip("選手のボタン切り替えリスト")]
    // 0:野手 1:投手 2:控え1 3:控え2
    public List<Button> MemberDisplayChangeButtonList;

    // 素質表示用のイメージ
    public List<Image> AbilityImageList;

    // チーム戦力テキスト
    public Text TeamPowerText;


    // チーム戦力UPテキスト
    public Text TeamPowerUpText;

    // チーム打撃力UPテキスト
    public Text KnockPowerUpText;

    // チーム機動力UPテキスト
    public Text MobilityPowerUpText;

    // チーム守備力UPテキスト
    public Text DefencePowerUpText;

    // チーム投手UPテキスト
    public Text PitcherPowerUpText;

    // メンバーオブジェクトのリスト
    public List<GameObject> MemberGameObjectList;

    // 選手のデータオブジェクトのリスト
    private List<List<GameObject>> dataGameObjectList;

    // 戦術の選手編集ボタン
    public Image ResetButtonImage;

    // 戦術の選手編集受諾ボタン
    public Image AcceptMemberImage;

    // 戦力表示コントローラ
    public TeamPowerController _TeamPowerController;

    /// <summary>
    /// Starts as an empty lambda so OnClick_Member can invoke it in DefaultMemberScene and
    /// DraftScene without a null check; subscribers receive the shown group and the 1-based row
    /// number.
    /// </summary>
    public Action<DisplayMemberType, int> OnClickMember = (a, b) => { };

    // 選手編集モード
    private MemberChangeMode memberChangeMode = MemberChangeMode.None;

    // 選手編集時の選択回数
    private int memberSelectCount = 0;

    // 選手編集用の選手のコピーデータ
    private List<MemberData> copyFielderList;
    /// <summary>
    /// The four copy lists are deep copies taken by CopyMemberList, so swaps made on GameData's
    /// lists do not reach them; reset and back deep-copy them again before writing them back, so
    /// the snapshot survives any number of resets.
    /// </summary>
    private List<MemberData> copyPitcherList;
    private List<MemberData> copySubList;
    private List<MemberData> copySub2List;
    /// <summary>
    /// Together with copyPositionList, holds the serial id and position of every member in the
    /// order fielders, pitchers, first subs, second subs; the diff loops in OnClick_Member and
    /// OnClick_AutoSortInfomationYes walk the live lists in the same order and compare entry by
    /// entry, so any reordering or position change counts as a difference.
    /// </summary>
    private List<int> copySerialIdList;
    private List<int> copyPositionList;

    // 編集時に変更する選手
    private int[,] changeMember = new int[2, 2];

    // 選択した選手
    private DisplayMemberType? selectMember;
    /// <summary>
    /// 0-based row index of the highlighted row, paired with selectMember for its group;
    /// SetSelectMember sets both together and DeselectMember clears both, so null means nothing is
    /// highlighted.
    /// </summary>
    private int? selectMember2;

    // 表示するメンバー
    private DisplayMemberType currentDisplayMemberType;

    // メンバー交換時前の選手編集前のチーム戦力
    private double preTeamPower;

    // メンバー交換時前の選手編集前のチーム打撃力
    private double preKnockPower;

    // メンバー交換時前の選手編集前のチーム機動力
    private double preMobilityPower;

    // メンバー交換時前の選手編集前のチーム守備力
    private double preDefencePower;

    // メンバー交換時前の選手編集前のチーム投手
    private double prePitcherPower;

    /// <summary>
    /// Order matters: the snapshot and baseline strengths must be taken before any edit, and
    /// InstantiateDataGameObjects must run before SetMemberData, which goes through DisplayStatus
    /// and SetStatus into dataGameObjectList. A second call would add another listener to each row
    /// button and another 81 cells, since neither step clears what already exists.
    /// </summary>
    public void DisplayStart() {
        // 選手編集前に選手リストをコピーを生成しておく
        CopyMemberList();

        // チーム戦力をセットしておく
        SetDefaultTeamPower();

        // 選手をInstantiateする
        InstantiateMemberGameObjects();

        // 選手データをInstantiateする
        InstantiateDataGameObjects();

        // 選手データをセットする
        SetMemberData();

    }

    // 選手リストのコピーを行う
    private void CopyMemberList() {
        // Deep copies keep this snapshot independent of GameData's lists, which the edit modes
        // change in place and swap members between.
        switch (_TeamType) {
            case TeamType.MainTeam:
                copyFielderList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.FielderList);
                copyPitcherList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.PitcherList);
                copySubList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.SubMember1List);
                copySub2List = GameData.Instance.MemberDataDeepCopy(GameData.Instance.SubMember2List);
                break;
            case TeamType.EnemyTeam:
                copyFielderList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.EnemyFielderList);
                copyPitcherList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.EnemyPitcherList);
                copySubList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.EnemySubList);
                copySub2List = GameData.Instance.MemberDataDeepCopy(GameData.Instance.EnemySub2List);
                break;
            case TeamType.MyTeam:
                copyFielderList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.MyTeamFielderList);
                copyPitcherList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.MyTeamPitcherList);
                copySubList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.MyTeamSubMember1List);
                copySub2List = GameData.Instance.MemberDataDeepCopy(GameData.Instance.MyTeamSubMember2List);
                break;
            case TeamType.CpuTeam:
                copyFielderList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.CpuFielderList);
                copyPitcherList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.CpuPitcherList);
                copySubList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.CpuSubList);
                copySub2List = GameData.Instance.MemberDataDeepCopy(GameData.Instance.CpuSub2List);
                break;
            default:
                copyFielderList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.FielderList);
                copyPitcherList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.PitcherList);
                copySubList = GameData.Instance.MemberDataDeepCopy(GameData.Instance.SubMember1List);
                copySub2List = GameData.Instance.MemberDataDeepCopy(GameData.Instance.SubMember2List);
                break;
        }


        // Fresh lists on each call, so a later call from the accept button replaces the flattened
        // snapshot instead of appending to it.
        copySerialIdList = new List<int>();
        copyPositionList = new List<int>();

        // Flattens the four copies in the fixed order fielders, pitchers, first subs, second subs;
        // the diff loops rely on this order. Example: with 9 fielders and 5 pitchers the first
        // pitcher sits at index 9 and the first sub at index 14.
        for (int i = 0; i < 4; i++) {
            List<MemberData> list;
            switch (i) {
                case 0:
                    list = copyFielderList;
                    break;
                case 1:
                    list = copyPitcherList;
                    break;
                case 2:
                    list = copySubList;
                    break;
                default:
                    list = copySub2List;
                    break;

            }

            int listGroupCount = 0;
            foreach (MemberData memberData in list) {
                copySerialIdList.Add(memberData.SerialId);
                copyPositionList.Add(memberData.Position);
                listGroupCount++;
            }
        }

    }

    // デフォルトのチーム戦力をセットする
    private void SetDefaultTeamPower() {
        // Baseline strengths against which DisplayTeamPowerChangeValue reports changes. They
        // follow _SceneType, not _TeamType, so any panel in MainScene measures the main lists.
        // Knock, mobility and defence use fielders plus the first sub list; pitcher power uses
        // fielders plus pitchers.
        switch (_SceneType) {
            case SceneType.MainScene:
                preTeamPower = GameDataCalculate.CalculateTeamPower(GameData.Instance.FielderList, GameData.Instance.PitcherList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                preKnockPower = GameDataCalculate.GetKnockPower(GameData.Instance.FielderList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                preMobilityPower = GameDataCalculate.GetMobilityPower(GameData.Instance.FielderList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                preDefencePower = GameDataCalculate.GetDefencePower(GameData.Instance.FielderList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                prePitcherPower = GameDataCalculate.GetPitcherPower(GameData.Instance.FielderList, GameData.Instance.PitcherList, GameDataCalculate.TeamType.MyTeam, true);
                break;
            case SceneType.MyTeamScene:
                preTeamPower = GameDataCalculate.CalculateTeamPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamPitcherList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                preKnockPower = GameDataCalculate.GetKnockPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                preMobilityPower = GameDataCalculate.GetMobilityPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                preDefencePower = GameDataCalculate.GetDefencePower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                prePitcherPower = GameDataCalculate.GetPitcherPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamPitcherList, GameDataCalculate.TeamType.MyTeam, true);
                break;
            default:
                // -1 marks a scene that shows no strength change; DisplayTeamPowerChangeValue
                // tests each value against -1 and then leaves the matching text untouched.
                preTeamPower = -1;
                preKnockPower = -1;
                preMobilityPower = -1;
                preDefencePower = -1;
                prePitcherPower = -1;
                break;
        }
    }


    // 選手をInstantiateする
    private void InstantiateMemberGameObjects() {
        // No objects are created here; the nine rows already exist in MemberGameObjectList, which
        // must hold at least nine entries, each with a Button when IsSetMemberRowButton is true.
        for (int i = 0; i < 9; i++) {
            if (IsSetMemberRowButton) {
                // Copied into a local because a lambda that captured i directly would see its
                // final value 9 for every row; with the copy, row 0 calls OnClick_Member(1) and
                // row 8 calls OnClick_Member(9).
                int index = i + 1;
                MemberGameObjectList[i].GetComponent<Button>().onClick.AddListener(() => OnClick_Member(index));
            }
        }

    }

    // 選手データをInstantiateする
    private void InstantiateDataGameObjects() {
        // Rebuilt from scratch, so the outer list always has exactly nine rows regardless of how
        // many members are shown.
        dataGameObjectList = new List<List<GameObject>>();

        // Builds a fixed 9×9 grid: nine rows of nine cells, the most any status type needs, since
        // pitchers show nine values. dataGameObjectList[row][column] is later addressed with row
        // equal to batting order minus one.
        for (int i = 0; i < 9; i++) {
            var list = new List<GameObject>();
            for (int j = 0; j < 9; j++) {
                var data = (GameObject)Instantiate(DataPrefab);
                // The cell goes under the row's child "DataField"; SetParent keeps the world
                // transform by default, so the next line sets local scale back to 1 to cancel any
                // scale difference along the canvas hierarchy.
                data.transform.SetParent(MemberGameObjectList[i].transform.FindChild("DataField"));
                data.transform.localScale = new Vector3(1f, 1f, 1f);
                // Cells are named "1" to "9" by column.
                data.name = (j + 1).ToString();
                list.Add(data);
            }

            dataGameObjectList.Add(list);
        }
    }

    // 選手データをセットする
    public void SetMemberData() {
        // Called after every edit, tab change, reset and accept; it re-reads GameData each time,
        // so the rows always mirror the live lists rather than any cached state.
        List<MemberData> fielderList = new List<MemberData>();
        List<MemberData> pitcherList = new List<MemberData>();
        List<MemberData> subList = new List<MemberData>();
        List<MemberData> subList2 = new List<MemberData>();
        // Overwritten by every branch below; the initial value is never used.
        var displayMemberType = DisplayMemberType.Fielder;

        // どのチームを表示するか
        switch (_TeamType) {
            case TeamType.MainTeam:
                fielderList = GameData.Instance.FielderList;
                pitcherList = GameData.Instance.PitcherList;
                subList = GameData.Instance.SubMember1List;
                subList2 = GameData.Instance.SubMember2List;

                // The main team shares one tab setting between MainScene and DraftScene; any other
                // scene showing the main team uses the default-member-scene tab.
                switch (_SceneType) {
                    case SceneType.MainScene:
                    case SceneType.DraftScene:
                        displayMemberType = GameData.Instance.DisplayMemberType;
                        break;
                    default:
                        displayMemberType = GameData.Instance.DefaultMemberSceneDisplayMemberType;
                        break;
                }

                break;
            case TeamType.EnemyTeam:
                fielderList = GameData.Instance.EnemyFielderList;
                pitcherList = GameData.Instance.EnemyPitcherList;
                subList = GameData.Instance.EnemySubList;
                subList2 = GameData.Instance.EnemySub2List;
                displayMemberType = GameData.Instance.EnemyTeamSceneDisplayMemberType;
                break;
            case TeamType.MyTeam:
                fielderList = GameData.Instance.MyTeamFielderList;
                pitcherList = GameData.Instance.MyTeamPitcherList;
                subList = GameData.Instance.MyTeamSubMember1List;
                subList2 = GameData.Instance.MyTeamSubMember2List;
                displayMemberType = GameData.Instance.MyTeamSceneDisplayMemberType;
                break;
            case TeamType.CpuTeam:
                fielderList = GameData.Instance.CpuFielderList;
                pitcherList = GameData.Instance.CpuPitcherList;
                subList = GameData.Instance.CpuSubList;
                subList2 = GameData.Instance.CpuSub2List;
                displayMemberType = GameData.Instance.CpuTeamSceneDisplayMemberType;
                break;
            default:
                fielderList = GameData.Instance.FielderList;
                pitcherList = GameData.Instance.PitcherList;
                subList = GameData.Instance.SubMember1List;
                subList2 = GameData.Instance.SubMember2List;
                displayMemberType = GameData.Instance.DeleteMemberSceneDisplayMemberType;
                break;
        }

        // Recorded here so the SetMemberDisplayChangeButtonInteractable call near the end disables
        // the tab button for the group now shown.
        currentDisplayMemberType = displayMemberType;

        // 野手、控え選手の切り替え
        List<MemberData> memberDataList = new List<MemberData>();
        // Any DisplayMemberType other than the first three, including Delete, shows the second sub
        // list.
        switch (displayMemberType) {
            case DisplayMemberType.Fielder:
                memberDataList = fielderList;
                break;
            case DisplayMemberType.Pitcher:
                memberDataList = pitcherList;
                break;
            case DisplayMemberType.Sub:
                memberDataList = subList;
                break;
            default:
                memberDataList = subList2;
                break;
        }

        // Rows are filled from index 0, so memberDataList may hold at most nine entries, the
        // number of rows in MemberGameObjectList and dataGameObjectList.
        for (int i = 0; i < memberDataList.Count; i++) {
            var memberGameObject = MemberGameObjectList[i];
            if (!memberGameObject.activeInHierarchy) {
                memberGameObject.SetActive(true);
            }

            var memberData = memberDataList[i];

            // Master data lookup by serial id; in ally scenes it supplies the picture, rarity,
            // name and dominant arm.
            var memberEnity = SingletonMonoBehaviour<DbData>.Instance.getMember(memberData.SerialId);

            // 敵の場合は敵母体から情報を取得する
            EnemyEntity enemy = new EnemyEntity();
            // Enemy master data is loaded only for EnemyTeamScene and CpuScene; in other scenes
            // the empty EnemyEntity created above is never read.
            switch (_SceneType) {
                case SceneType.EnemyTeamScene:
                case SceneType.CpuScene:
                    enemy = SingletonMonoBehaviour<DbData>.Instance.getEnemy(memberData.SerialId);
                    break;
            }


            // 打順
            memberGameObject.transform.FindChild("BattingOrder").GetComponent<Text>().text = (i + 1).ToString();

            // 腐り
            var rotImage = memberGameObject.transform.FindChild("Images/Rot").GetComponent<Image>();
            // Example: Rot 2 enables the image and loads icon_rot_2; Rot 0 or 3 disables it.
            if (IsDisplayRotObject) {
                if (memberData.Rot == 1) {
                    rotImage.enabled = true;
                    rotImage.sprite = Resources.Load<Sprite>("Sprites/Common/Infomation/icon_rot_1");
                }
                else if (memberData.Rot == 2) {
                    rotImage.enabled = true;
                    rotImage.sprite = Resources.Load<Sprite>("Sprites/Common/Infomation/icon_rot_2");
                }
                else {
                    rotImage.enabled = false;
                }
            }
            else {
                rotImage.enabled = false;
            }

            // 味方と敵で処理を分ける
            switch (_SceneType) {
                case SceneType.EnemyTeamScene:
                case SceneType.CpuScene:
                    // 顔、名前、利き腕
                    memberGameObject.transform.FindChild("Images/Member").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Member/" + enemy.PictureId);
                    // Enemy rows take picture id, name and arm from the enemy entity and do not
                    // set the rarity image, which keeps its current sprite.
                    memberGameObject.transform.FindChild("Detail/Name").GetComponent<Text>().text = enemy.Name;
                    // DominantArm is 1-based: a value of 1 reads DominantArmList[0], so the stored
                    // value must be at least 1.
                    memberGameObject.transform.FindChild("Detail/DominantArm").GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.DominantArmList[enemy.DominantArm - 1].DominantArm;
                    break;
                default:
                    // 顔, レア、名前、利き腕
                    memberGameObject.transform.FindChild("Images/Member").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Member/" + memberEnity.PicturePath);
                    // The rarity sprite path is built from GetRareName, so each rarity needs a
                    // sprite named icon_rare_ plus that name.
                    memberGameObject.transform.FindChild("Images/Rare").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Rare/icon_rare_" + memberEnity.GetRareName());
                    memberGameObject.transform.FindChild("Detail/Name").GetComponent<Text>().text = memberEnity.Name;
                    memberGameObject.transform.FindChild("Detail/DominantArm").GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.DominantArmList[memberEnity.DominantArm - 1].DominantArm;
                    break;
            }

            // ポジション
            if (GameDataDisplay.PositionValueToSprite(memberData.Position) != null) {
                // PositionValueToSprite is called up to twice per row; a null result hides the
                // position image, and any sprite re-enables the image before assigning it.
                if (!memberGameObject.transform.FindChild("Detail/Position").GetComponent<Image>().isActiveAndEnabled) {
                    memberGameObject.transform.FindChild("Detail/Position").GetComponent<Image>().enabled = true;
                }

                memberGameObject.transform.FindChild("Detail/Position").GetComponent<Image>().sprite = GameDataDisplay.PositionValueToSprite(memberData.Position);
            }
            else {
                memberGameObject.transform.FindChild("Detail/Position").GetComponent<Image>().enabled = false;
            }

            // 学年
            if (IsDisplayGrade) {
                // Example: Grade 3 shows "3年生".
                memberGameObject.transform.FindChild("Detail/Grade").GetComponent<Text>().text = memberData.Grade + "年生";
            }
        }


        // 表示していないメンバー要素はMemberGameObjectのアクティブをfalseににする
        for (int i = memberDataList.Count; i < 9; i++) {
            // Rows from the member count up to index 8 are hidden; e.g. 5 members leave rows 5 to
            // 8 inactive. A later longer list reactivates them in the loop above.
            var memberGameObject = MemberGameObjectList[i];
            memberGameObject.SetActive(false);
        }


        // Refreshes the tab buttons with the current mode, so a redraw during a batting-order or
        // defense edit keeps only the fielder tab enabled.
        SetMemberDisplayChangeButtonInteractable(this.memberChangeMode);

        // ステータス表示
        DisplayStatus();

    }

    // ステータス表示
    private void DisplayStatus() {
        // Repeats SetMemberData's list and group selection so the status cells match the rows; the
        // column type and the Value/Sg pattern come from per-scene settings keyed by _SceneType.
        List<MemberData> fielderList = new List<MemberData>();
        List<MemberData> pitcherList = new List<MemberData>();
        List<MemberData> subList = new List<MemberData>();
        List<MemberData> subList2 = new List<MemberData>();
        var displayMemberType = DisplayMemberType.Fielder;

        // どのチームを表示するか
        switch (_TeamType) {
            case TeamType.MainTeam:
                fielderList = GameData.Instance.FielderList;
                pitcherList = GameData.Instance.PitcherList;
                subList = GameData.Instance.SubMember1List;
                subList2 = GameData.Instance.SubMember2List;

                switch (_SceneType) {
                    case SceneType.MainScene:
                    case SceneType.DraftScene:
                        displayMemberType = GameData.Instance.DisplayMemberType;
                        break;
                    default:
                        displayMemberType = GameData.Instance.DefaultMemberSceneDisplayMemberType;
                        break;
                }

                break;
            case TeamType.EnemyTeam:
                fielderList = GameData.Instance.EnemyFielderList;
                pitcherList = GameData.Instance.EnemyPitcherList;
                subList = GameData.Instance.EnemySubList;
                subList2 = GameData.Instance.EnemySub2List;
                displayMemberType = GameData.Instance.EnemyTeamSceneDisplayMemberType;
                break;
            case TeamType.MyTeam:
                fielderList = GameData.Instance.MyTeamFielderList;
                pitcherList = GameData.Instance.MyTeamPitcherList;
                subList = GameData.Instance.MyTeamSubMember1List;
                subList2 = GameData.Instance.MyTeamSubMember2List;
                displayMemberType = GameData.Instance.MyTeamSceneDisplayMemberType;
                break;
            case TeamType.CpuTeam:
                fielderList = GameData.Instance.CpuFielderList;
                pitcherList = GameData.Instance.CpuPitcherList;
                subList = GameData.Instance.CpuSubList;
                subList2 = GameData.Instance.CpuSub2List;
                displayMemberType = GameData.Instance.CpuTeamSceneDisplayMemberType;
                break;
            default:
                fielderList = GameData.Instance.FielderList;
                pitcherList = GameData.Instance.PitcherList;
                subList = GameData.Instance.SubMember1List;
                subList2 = GameData.Instance.SubMember2List;
                displayMemberType = GameData.Instance.DeleteMemberSceneDisplayMemberType;
                break;
        }

        // 野手、控え選手の切り替え
        List<MemberData> memberDataList = new List<MemberData>();
        switch (displayMemberType) {
            case DisplayMemberType.Fielder:
                memberDataList = fielderList;
                break;
            case DisplayMemberType.Pitcher:
                memberDataList = pitcherList;
                break;
            case DisplayMemberType.Sub:
                memberDataList = subList;
                break;
            default:
                memberDataList = subList2;
                break;
        }

        // ステータス表示方法の切り替え
        DisplayType statusType;
        DisplayPattern statusPattern;

        // MainScene and DraftScene share one type and pattern; every other scene has its own pair,
        // and scenes not listed use the default-member-scene pair.
        switch (_SceneType) {
            case SceneType.MainScene:
            case SceneType.DraftScene:
                statusType = GameData.Instance.DisplayType;
                statusPattern = GameData.Instance.DisplayPattern;
                break;
            case SceneType.ScoutScene:
                statusType = GameData.Instance.ScoutSceneDisplayType;
                statusPattern = GameData.Instance.ScoutSceneDisplayPattern;
                break;
            case SceneType.MyTeamScene:
                statusType = GameData.Instance.MyTeamSceneDisplayType;
                statusPattern = GameData.Instance.MyTeamSceneDisplayPattern;
                break;
            case SceneType.EnemyTeamScene:
                statusType = GameData.Instance.EnemyTeamSceneDisplayType;
                statusPattern = GameData.Instance.EnemyTeamSceneDisplayPattern;
                break;
            case SceneType.DeletememberScene:
                statusType = GameData.Instance.DeleteMemberSceneDisplayType;
                statusPattern = GameData.Instance.DeleteMemberSceneDisplayPattern;
                break;
            case SceneType.CpuScene:
                statusType = GameData.Instance.CpuTeamSceneDisplayType;
                statusPattern = GameData.Instance.CpuTeamSceneDisplayPattern;
                break;
            default:
                statusType = GameData.Instance.DefaultMemberSceneDisplayType;
                statusPattern = GameData.Instance.DefaultMemberSceneDisplayPattern;
                break;
        }


        // The running counter is the row index into dataGameObjectList, so member i writes row i's
        // cells, the same row SetMemberData drew.
        int dataGameObjectGroupCount = 0;
        foreach (var memberData in memberDataList) {
            SetStatus(statusType, statusPattern, memberData, dataGameObjectGroupCount);
            dataGameObjectGroupCount++;
        }

        // Headers are refreshed after the cells; ChangeAbilityImage recomputes the type itself, so
        // the argument passed here does not change the outcome.
        ChangeAbilityImage(statusType);

    }

    // 見出しの変更
    private void ChangeAbilityImage(DisplayType displayType) {
        DisplayPattern displayPattern;

        // Every branch reassigns displayType, so the passed argument never decides the headers;
        // they always follow the scene's stored type and pattern.
        switch (_SceneType) {
            case SceneType.MainScene:
            case SceneType.DraftScene:
                displayType = GameData.Instance.DisplayType;
                displayPattern = GameData.Instance.DisplayPattern;
                break;
            case SceneType.ScoutScene:
                displayType = GameData.Instance.ScoutSceneDisplayType;
                displayPattern = GameData.Instance.ScoutSceneDisplayPattern;
                break;
            case SceneType.MyTeamScene:
                displayType = GameData.Instance.MyTeamSceneDisplayType;
                displayPattern = GameData.Instance.MyTeamSceneDisplayPattern;
                break;
            case SceneType.EnemyTeamScene:
                displayType = GameData.Instance.EnemyTeamSceneDisplayType;
                displayPattern = GameData.Instance.EnemyTeamSceneDisplayPattern;
                break;
            case SceneType.DeletememberScene:
                displayType = GameData.Instance.DeleteMemberSceneDisplayType;
                displayPattern = GameData.Instance.DeleteMemberSceneDisplayPattern;
                break;
            case SceneType.CpuScene:
                displayType = GameData.Instance.CpuTeamSceneDisplayType;
                displayPattern = GameData.Instance.CpuTeamSceneDisplayPattern;
                break;
            default:
                displayType = GameData.Instance.DefaultMemberSceneDisplayType;
                displayPattern = GameData.Instance.DefaultMemberSceneDisplayPattern;
                break;
        }


        // Shown header count per type matches SetStatus: Fielder 6, Pitcher 9, BattingOrder 3,
        // Defense 7; the rest of the nine header images are disabled. Sprites are loaded as the
        // type's prefix plus 1 upwards.
        switch (displayType) {
            // 野手
            case DisplayType.Fielder:
                // AbilityImageList needs nine entries, since every case indexes 0 to 8.
                for (int i = 0; i < 9; i++) {
                    if (i < 6) {
                        AbilityImageList[i].enabled = true;
                        // Column 1 is widened to line up with the cells SetStatus widens; the
                        // width is only ever assigned here, never restored, so it keeps the last
                        // value set for as long as the panel lives.
                        if (i == 1 && displayPattern == DisplayPattern.Value) {
                            AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40;
                        }
                        AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/fielder_ability_" + (i + 1));

                    }
                    else {
                        AbilityImageList[i].enabled = false;
                    }
                }
                break;
            // 投手
            case DisplayType.Pitcher:
                for (int i = 0; i < 9; i++) {
                    AbilityImageList[i].enabled = true;
                    if (i == 1 && displayPattern == DisplayPattern.Value) {
                        // Pitcher column 1 is 50 wide in Value mode and 40 in Sg mode, the same
                        // split SetStatus applies to pitcher cells.
                        AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 50;
                    }
                    else if (i == 1 && displayPattern == DisplayPattern.Sg) {
                        AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40;
                    }
                    AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/pitcher_ability_" + (i + 1));
                }
                break;
            // 打順
            case DisplayType.BattingOrder:
                for (int i = 0; i < 9; i++) {
                    if (i < 3) {
                        AbilityImageList[i].enabled = true;
                        if (i == 1 && displayPattern == DisplayPattern.Value) {
                            AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40;
                        }
                        AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/batting_order_ability_" + (i + 1));

                    }
                    else {
                        AbilityImageList[i].enabled = false;
                    }
                }
                break;
            // 守備
            case DisplayType.Defense:
                for (int i = 0; i < 9; i++) {
                    if (i < 7) {
                        AbilityImageList[i].enabled = true;
                        if (i == 1 && displayPattern == DisplayPattern.Value) {
                            AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40;
                        }
                        AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/defense_ability_" + (i + 1));

                    }
                    else {
                        AbilityImageList[i].enabled = false;
                    }
                }
                break;
        }

    }

    // ステータスの表示
    private void SetStatus(DisplayType displayType, DisplayPattern displayPattern, MemberData member, int index) {
        // Writes one row of cells for one member; index is the row in dataGameObjectList, which
        // InstantiateDataGameObjects must have built first.
        int count;

        // Columns per type: Fielder 6, Pitcher 9, Defense 7; anything else, in practice
        // BattingOrder, gets 3.
        switch (displayType) {
            case DisplayType.Fielder:
                count = 6;
                break;
            case DisplayType.Pitcher:
                count = 9;
                break;
            case DisplayType.Defense:
                count = 7;
                break;
            default:
                count = 3;
                break;
        }

        for (int i = 0; i < count; i++) {
            // In Value mode column 1 is 50 wide for pitchers and 40 otherwise; in Sg mode it is 40
            // for every type. Other columns keep their prefab width.
            if (displayPattern == DisplayPattern.Value) {
                if (i == 1) {
                    switch (displayType) {
                        case DisplayType.Pitcher:
                            dataGameObjectList[index][i].GetComponent<LayoutElement>().preferredWidth = 50;
                            break;
                        default:
                            dataGameObjectList[index][i].GetComponent<LayoutElement>().preferredWidth = 40;
                            break;
                    }
                }
                // Value mode writes the numeric string, Sg mode the grade string from
                // getStatusString, for the same column index.
                dataGameObjectList[index][i].GetComponent<Text>().text = getStatusValue(displayType, i, member, _TeamType).ToString();
            }
            else {
                if (i == 1) {
                    dataGameObjectList[index][i].GetComponent<LayoutElement>().preferredWidth = 40;
                }
                dataGameObjectList[index][i].GetComponent<Text>().text = getStatusString(displayType, i, member, _TeamType).ToString();
            }
        }

        // 残りのデータを空白にする
        for (int i = count; i < 9; i++) {
            // Clears the columns past count, so switching e.g. from Pitcher (9 columns) to
            // BattingOrder (3) leaves no stale text in columns 3 to 8.
            dataGameObjectList[index][i].GetComponent<Text>().text = string.Empty;
        }
    }


    // ステータスの値を取得
    public static string getStatusValue(DisplayType displayType, int index, MemberData member, TeamType teamType) {

        // Maps a type and column to a StatusList entry and formats it with ValueToColorValue.
        // StatusList layout used here: 0 to 4 batting and fielding, 5 to 12 pitching, 13 to 19
        // defense; column 0 of Fielder and Pitcher is a computed total instead. Each value is
        // floored first, so 72.9 is passed on as 72. Column indices past a type's last case fall
        // to its default entry.
        switch (displayType) {
            // 野手
            case DisplayType.Fielder:
                switch (index) {
                    // 総合
                    case 0:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.TotalPower, Math.Floor(GameDataCalculate.getFielderTotalPower(member)));
                    // ミート
                    case 1:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[0]));
                    // パワー
                    case 2:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[1]));
                    // 走力
                    case 3:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[2]));
                    // 肩力
                    case 4:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[3]));
                    // 守備力
                    default:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[4]));
                }

            // 投手
            case DisplayType.Pitcher:
                switch (index) {
                    // 総合
                    case 0:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.TotalPower, Math.Floor(GameDataCalculate.getPitcherTotalPower(member)));
                    // 球速
                    case 1:
                        // Pitch speed is the only entry formatted with the Speed value type.
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Speed, Math.Floor(member.StatusList[5]));
                    // 球威
                    case 2:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[6]));
                    // 変持
                    case 3:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[7]));
                    // キレ
                    case 4:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[8]));
                    // コ制
                    case 5:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[9]));
                    // ス持
                    case 6:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[10]));
                    // 貧打力
                    case 7:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[11]));
                    // 貧守力
                    default:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[12]));
                }

            // 守備
            case DisplayType.Defense:
                switch (index) {
                    // ポジション
                    case 0:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[13]));
                    // 捕球
                    case 1:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[14]));
                    // 送球
                    case 2:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[15]));
                    // ブロック
                    case 3:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[16]));
                    // リード
                    case 4:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[17]));
                    // キャッチャー
                    case 5:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[18]));
                    // フットワーク
                    default:
                        return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(member.StatusList[19]));
                }

            // 打順
            default:
                // Batting-order columns 0, 1 and 2 read TopGroup, MiddleGroup and LastGroup from
                // master data instead of StatusList; EnemyTeam and CpuTeam look them up in the
                // enemy table, all other teams in the member table, both by SerialId.
                switch (index) {
                    case 0:
                        switch (teamType) {
                            case TeamType.EnemyTeam:
                            case TeamType.CpuTeam:
                                return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(SingletonMonoBehaviour<DbData>.Instance.getEnemy(member.SerialId).TopGroup));
                            default:
                                return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).TopGroup));
                        }

                    case 1:
                        switch (teamType) {
                            case TeamType.EnemyTeam:
                            case TeamType.CpuTeam:
                                return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(SingletonMonoBehaviour<DbData>.Instance.getEnemy(member.SerialId).MiddleGroup));
                            default:
                                return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).MiddleGroup));
                        }

                    default:
                        switch (teamType) {
                            case TeamType.EnemyTeam:
                            case TeamType.CpuTeam:
                                return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(SingletonMonoBehaviour<DbData>.Instance.getEnemy(member.SerialId).LastGroup));
                            default:
                                return GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).LastGroup));
                        }
                }

        }

    }

    // ステータスの文字列を取得
    public static string getStatusString(DisplayType statusType, int index, MemberData member, TeamType teamType) {

        // Same column mapping as getStatusValue, but values go to ValueToSg without flooring, and
        // the totals to TotalValueToSg.
        switch (statusType) {
            // 野手
            case DisplayType.Fielder:
                switch (index) {
                    // 総合
                    case 0:
                        return GameDataDisplay.TotalValueToSg(GameDataCalculate.getFielderTotalPower(member));
                    // ミート
                    case 1:
                        return GameDataDisplay.ValueToSg(member.StatusList[0]);
                    // パワー
                    case 2:
                        return GameDataDisplay.ValueToSg(member.StatusList[1]);
                    // 走力
                    case 3:
                        return GameDataDisplay.ValueToSg(member.StatusList[2]);
                    // 肩力
                    case 4:
                        return GameDataDisplay.ValueToSg(member.StatusList[3]);
                    // 守備力
                    default:
                        return GameDataDisplay.ValueToSg(member.StatusList[4]);
                }

            // 投手
            case DisplayType.Pitcher:
                switch (index) {
                    // 総合
                    case 0:
                        return GameDataDisplay.TotalValueToSg(GameDataCalculate.getPitcherTotalPower(member));
                    // 球速
                    case 1:
                        // Speed passes through SpeedToSgValue before ValueToSg; every other entry
                        // goes to ValueToSg as stored.
                        return GameDataDisplay.ValueToSg(GameDataDisplay.SpeedToSgValue(member.StatusList[5]));
                    // 球威
                    case 2:
                        return GameDataDisplay.ValueToSg(member.StatusList[6]);
                    // 変持
                    case 3:
                        return GameDataDisplay.ValueToSg(member.StatusList[7]);
                    // キレ
                    case 4:
                        return GameDataDisplay.ValueToSg(member.StatusList[8]);
                    // コ制
                    case 5:
                        return GameDataDisplay.ValueToSg(member.StatusList[9]);
                    // ス持
                    case 6:
                        return GameDataDisplay.ValueToSg(member.StatusList[10]);
                    // 貧打力
                    case 7:
                        return GameDataDisplay.ValueToSg(member.StatusList[11]);
                    // 貧守力
                    default:
                        return GameDataDisplay.ValueToSg(member.StatusList[12]);
                }

            // 守備
            case DisplayType.Defense:
                switch (index) {
                    // ポジション
                    case 0:
                        return GameDataDisplay.ValueToSg(member.StatusList[13]);
                    // 捕球
                    case 1:
                        return GameDataDisplay.ValueToSg(member.StatusList[14]);
                    // 送球
                    case 2:
                        return GameDataDisplay.ValueToSg(member.StatusList[15]);
                    // ブロック
                    case 3:
                        return GameDataDisplay.ValueToSg(member.StatusList[16]);
                    // リード
                    case 4:
                        return GameDataDisplay.ValueToSg(member.StatusList[17]);
                    // キャッチャー
                    case 5:
                        return GameDataDisplay.ValueToSg(member.StatusList[18]);
                    // フットワーク
                    default:
                        return GameDataDisplay.ValueToSg(member.StatusList[19]);
                }

            // 打順
            default:
                // As in getStatusValue, the team type, not the scene, chooses between the enemy
                // and member tables.
                switch (index) {
                    case 0:
                        switch (teamType) {
                            case TeamType.EnemyTeam:
                            case TeamType.CpuTeam:
                                return GameDataDisplay.ValueToSg(SingletonMonoBehaviour<DbData>.Instance.getEnemy(member.SerialId).TopGroup);
                            default:
                                return GameDataDisplay.ValueToSg(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).TopGroup);
                        }

                    case 1:
                        switch (teamType) {
                            case TeamType.EnemyTeam:
                            case TeamType.CpuTeam:
                                return GameDataDisplay.ValueToSg(SingletonMonoBehaviour<DbData>.Instance.getEnemy(member.SerialId).MiddleGroup);
                            default:
                                return GameDataDisplay.ValueToSg(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).MiddleGroup);
                        }

                    default:
                        switch (teamType) {
                            case TeamType.EnemyTeam:
                            case TeamType.CpuTeam:
                                return GameDataDisplay.ValueToSg(SingletonMonoBehaviour<DbData>.Instance.getEnemy(member.SerialId).LastGroup);
                            default:
                                return GameDataDisplay.ValueToSg(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).LastGroup);
                        }
                }

        }

    }

    // 選択した選手の要素を色を変える
    private void SetSelectMember(DisplayMemberType displayMemberType, int index) {
        // index is the 1-based row number from the row button and is stored 0-based, e.g. row 3 is
        // stored as 2.
        selectMember = displayMemberType;
        selectMember2 = index - 1;

        SelectMember(displayMemberType);
    }

    // 選択した選手を表示.
    private void SelectMember(DisplayMemberType displayMemberType) {
        // Only the alpha of the row's SelectFrame changes; RGB is kept. The frame shows only while
        // the displayed group equals the selected group, so switching tabs hides it and switching
        // back shows it again on the same row index.
        if (selectMember != null) {
            if (selectMember2 != null) {
                var image = MemberGameObjectList[selectMember2.Value].transform.FindChild("SelectFrame").GetComponent<Image>();
                if (displayMemberType == selectMember) {
                    image.color = new Color(image.color.r, image.color.g, image.color.b, 1);
                }
                else {
                    image.color = new Color(image.color.r, image.color.g, image.color.b, 0);
                }
            }
        }
    }

    // 選択した選手の要素を色をもとに戻す
    public void DeselectMember() {
        // Hides the frame before forgetting the selection; clearing the fields first would leave
        // the frame visible with no record of which row it is on.
        if (selectMember != null) {
            if (selectMember2 != null) {
                var image = MemberGameObjectList[selectMember2.Value].transform.FindChild("SelectFrame").GetComponent<Image>();
                image.color = new Color(image.color.r, image.color.g, image.color.b, 0);
            }
        }

        selectMember = null;
        selectMember2 = null;
    }

    // 選手編集モードの時に選手の切り替えボタンを無効にする
    private void SetMemberDisplayChangeButtonInteractable(MemberChangeMode mode) {
        // Returns for panels that have no tab buttons.
        if (MemberDisplayChangeButtonList.Count <= 0) {
            return;
        }

        switch (mode) {
            // 打順変更、守備変更モードの時は野手表示ボタンのみ表示
            case MemberChangeMode.BattingOrderChange:
            // Both pair-swap modes leave only button 0, the fielder tab, enabled.
            case MemberChangeMode.DefenseChange:
                for (int i = 0; i < MemberDisplayChangeButtonList.Count; i++) {
                    if (i == 0) {
                        MemberDisplayChangeButtonList[i].interactable = true;
                    }
                    else {
                        MemberDisplayChangeButtonList[i].interactable = false;
                    }
                }
                break;
            // メンバー変更モードの時はボタンをすべて有効にする
            case MemberChangeMode.MemberChange:
                foreach (var button in MemberDisplayChangeButtonList) {
                    button.interactable = true;
                }
                break;
            // 通常の時は表示中の選手表示ボタンを無効にする
            default:
                // Covers None and Waiting. Example: with the pitcher group shown (value 1), button
                // 1 is disabled and buttons 0, 2 and 3 are enabled.
                int buttonCount = 0;
                foreach (var button in MemberDisplayChangeButtonList) {
                    if (buttonCount == (int)currentDisplayMemberType) {
                        button.interactable = false;
                    }
                    else {
                        button.interactable = true;
                    }

                    buttonCount++;
                }
                break;
        }

    }

    // 選手編集によるチーム戦力の変化を表示する
    private void DisplayTeamPowerChangeValue() {
        // Recomputes the same five strengths as SetDefaultTeamPower from the live lists, so each
        // difference covers every edit since the last snapshot, not just the latest swap.
        double teamPower,knockPower,mobilityPower,defencePower,pitcherPower;
        switch (_SceneType) {
            case SceneType.MainScene:
                teamPower = GameDataCalculate.CalculateTeamPower(GameData.Instance.FielderList, GameData.Instance.PitcherList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                knockPower = GameDataCalculate.GetKnockPower(GameData.Instance.FielderList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                mobilityPower = GameDataCalculate.GetMobilityPower(GameData.Instance.FielderList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                defencePower = GameDataCalculate.GetDefencePower(GameData.Instance.FielderList, GameData.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                pitcherPower = GameDataCalculate.GetPitcherPower(GameData.Instance.FielderList, GameData.Instance.PitcherList, GameDataCalculate.TeamType.MyTeam, true);
                // The strength text is left-aligned while changes are shown; the accept and back
                // buttons set it back to centered.
                TeamPowerText.alignment = TextAnchor.MiddleLeft;
                break;
            case SceneType.MyTeamScene:
                teamPower = GameDataCalculate.CalculateTeamPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamPitcherList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                knockPower = GameDataCalculate.GetKnockPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                mobilityPower = GameDataCalculate.GetMobilityPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                defencePower = GameDataCalculate.GetDefencePower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamSubMember1List, GameDataCalculate.TeamType.MyTeam, true);
                pitcherPower = GameDataCalculate.GetPitcherPower(GameData.Instance.MyTeamFielderList, GameData.Instance.MyTeamPitcherList, GameDataCalculate.TeamType.MyTeam, true);
                TeamPowerText.alignment = TextAnchor.MiddleLeft;
                break;
            default:
                // Other scenes skip all five texts below, leaving them as they were.
                teamPower = -1;
                knockPower = -1;
                mobilityPower = -1;
                defencePower = -1;
                pitcherPower = -1;
                break;
        }
        
        // マイナスなら戦力変化値を赤色、プラスなら青色の表示にする
        if (teamPower != -1) {
            // FloorToDouble with 0 digits is applied to the difference, not to either strength
            // alone. A drop below 0.5 floors to -0, which Math.Abs shows as +0.
            double teamPowerNum = GameDataCalculate.FloorToDouble(teamPower - preTeamPower, 0);
            // The sign is written by hand and Math.Abs strips the number's own sign; e.g. a
            // difference of -3 renders as (<color=#ff0000>-3</color>), shown red through Unity
            // rich text, and 4 renders as (<color=#0000ff>+4</color>).
            if (teamPowerNum < 0) {
                TeamPowerUpText.text = "(<color=#ff0000>-" + Math.Abs(teamPowerNum) + "</color>)";
            }
            else {
                TeamPowerUpText.text = "(<color=#0000ff>+" + Math.Abs(teamPowerNum) + "</color>)";
            }
        }

        if (knockPower != -1) {
            // The four component strengths use the same formatting, each against its own baseline.
            double knockPowerNum = GameDataCalculate.FloorToDouble(knockPower - preKnockPower, 0);
            if (knockPowerNum < 0) {
                KnockPowerUpText.text = "(<color=#ff0000>-" + Math.Abs(knockPowerNum) + "</color>)";
            }
            else {
                KnockPowerUpText.text = "(<color=#0000ff>+" + Math.Abs(knockPowerNum) + "</color>)";
            }
        }

        if (mobilityPower != -1) {
            double mobilityPowerNum = GameDataCalculate.FloorToDouble(mobilityPower - preMobilityPower, 0);
            if (mobilityPowerNum < 0) {
                MobilityPowerUpText.text = "(<color=#ff0000>-" + Math.Abs(mobilityPowerNum) + "</color>)";
            }
            else {
                MobilityPowerUpText.text = "(<color=#0000ff>+" + Math.Abs(mobilityPowerNum) + "</color>)";
            }
        }

        if (defencePower != -1) {
            double defencePowerNum = GameDataCalculate.FloorToDouble(defencePower - preDefencePower, 0);
            if (defencePowerNum < 0) {
                DefencePowerUpText.text = "(<color=#ff0000>-" + Math.Abs(defencePowerNum) + "</color>)";
            }
            else {
                DefencePowerUpText.text = "(<color=#0000ff>+" + Math.Abs(defencePowerNum) + "</color>)";
            }
        }

        if (pitcherPower != -1) {
            double pitcherPowerNum = GameDataCalculate.FloorToDouble(pitcherPower - prePitcherPower, 0);
            if (pitcherPowerNum < 0) {
                PitcherPowerUpText.text = "(<color=#ff0000>-" + Math.Abs(pitcherPowerNum) + "</color>)";
            }
            else {
                PitcherPowerUpText.text = "(<color=#0000ff>+" + Math.Abs(pitcherPowerNum) + "</color>)";
            }
        }
    }

    // 上がり幅のテキストをリセット
    private void ResetUpValueText() {
        // Called by accept and back; it does not change the baselines.
        TeamPowerUpText.text = String.Empty;
        KnockPowerUpText.text = String.Empty;
        MobilityPowerUpText.text = String.Empty;
        DefencePowerUpText.text = String.Empty;
        PitcherPowerUpText.text = String.Empty;
    }

    // ドラフトシーン用。選手行のボタンを有効にするのは3年生のみ
    public void SetMemberRowButtonOnlyGrad3Member() {
        // Draft-scene helper: it reads the main lists and the shared main tab regardless of
        // _TeamType, and enables a row's button only for grade-3 members.
        List<MemberData> memberDataList;

        switch (GameData.Instance.DisplayMemberType) {
            case DisplayMemberType.Fielder:
                memberDataList = GameData.Instance.FielderList;
                break;
            case DisplayMemberType.Pitcher:
                memberDataList = GameData.Instance.PitcherList;
                break;
            case DisplayMemberType.Sub:
                memberDataList = GameData.Instance.SubMember1List;
                break;
            default:
                memberDataList = GameData.Instance.SubMember2List;
                break;
        }

        // Only active rows are touched; hidden rows keep whatever interactable state they had.
        for (int i = 0; i < memberDataList.Count; i++) {
            if (MemberGameObjectList[i].activeInHierarchy) {
                if (memberDataList[i].Grade != 3) {
                    MemberGameObjectList[i].GetComponent<Button>().interactable = false;
                }
                else {
                    MemberGameObjectList[i].GetComponent<Button>().interactable = true;
                }
            }
        }
    }

    // 表示切り替えボタン(戦闘力, Sg)
    public void OnClick_DisplayChangeButton() {
        // Toggles Value and Sg for the current scene only; MainScene and DraftScene share one
        // setting.
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        switch (_SceneType) {
            case SceneType.MainScene:
            case SceneType.DraftScene:
                if (GameData.Instance.DisplayPattern == DisplayPattern.Value) {
                    GameData.Instance.DisplayPattern = DisplayPattern.Sg;
                }
                else {
                    GameData.Instance.DisplayPattern = DisplayPattern.Value;
                }
                break;
            case SceneType.ScoutScene:
                if (GameData.Instance.ScoutSceneDisplayPattern == DisplayPattern.Value) {
                    GameData.Instance.ScoutSceneDisplayPattern = DisplayPattern.Sg;
                }
                else {
                    GameData.Instance.ScoutSceneDisplayPattern = DisplayPattern.Value;
                }
                break;
            case SceneType.MyTeamScene:
                if (GameData.Instance.MyTeamSceneDisplayPattern == DisplayPattern.Value) {
                    GameData.Instance.MyTeamSceneDisplayPattern = DisplayPattern.Sg;
                }
                else {
                    GameData.Instance.MyTeamSceneDisplayPattern = DisplayPattern.Value;
                }
                break;
            case SceneType.EnemyTeamScene:
                if (GameData.Instance.EnemyTeamSceneDisplayPattern == DisplayPattern.Value) {
                    GameData.Instance.EnemyTeamSceneDisplayPattern = DisplayPattern.Sg;
                }
                else {
                    GameData.Instance.EnemyTeamSceneDisplayPattern = DisplayPattern.Value;
                }
                break;
            case SceneType.DeletememberScene:
                if (GameData.Instance.DeleteMemberSceneDisplayPattern == DisplayPattern.Value) {
                    GameData.Instance.DeleteMemberSceneDisplayPattern = DisplayPattern.Sg;
                }
                else {
                    GameData.Instance.DeleteMemberSceneDisplayPattern = DisplayPattern.Value;
                }
                break;
            case SceneType.CpuScene:
                if (GameData.Instance.CpuTeamSceneDisplayPattern == DisplayPattern.Value) {
                    GameData.Instance.CpuTeamSceneDisplayPattern = DisplayPattern.Sg;
                }
                else {
                    GameData.Instance.CpuTeamSceneDisplayPattern = DisplayPattern.Value;
                }
                break;
            default:
                if (GameData.Instance.DefaultMemberSceneDisplayPattern == DisplayPattern.Value) {
                    GameData.Instance.DefaultMemberSceneDisplayPattern = DisplayPattern.Sg;
                }
                else {
                    GameData.Instance.DefaultMemberSceneDisplayPattern = DisplayPattern.Value;
                }
                break;
        }
        // DisplayStatus redraws cells and headers with the new pattern; the rows themselves are
        // not redrawn.
        DisplayStatus();
    }

    // 表示切り替えボタン(野手、投手、守備、打順)
    public void OnClick_DisplayStatusChangeButton() {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        DisplayType displayType;

        switch (_SceneType) {
            case SceneType.MainScene:
            case SceneType.DraftScene:
                // Cycles Fielder, Pitcher, Defense, BattingOrder, then back to Fielder; any other
                // stored value restarts at Fielder.
                switch (GameData.Instance.DisplayType) {
                    case DisplayType.Fielder:
                        GameData.Instance.DisplayType = DisplayType.Pitcher;
                        break;
                    case DisplayType.Pitcher:
                        GameData.Instance.DisplayType = DisplayType.Defense;
                        break;
                    case DisplayType.Defense:
                        GameData.Instance.DisplayType = DisplayType.BattingOrder;
                        break;
                    default:
                        GameData.Instance.DisplayType = DisplayType.Fielder;
                        break;
                }
                displayType = GameData.Instance.DisplayType;
                break;
            case SceneType.ScoutScene:
                switch (GameData.Instance.ScoutSceneDisplayType) {
                    case DisplayType.Fielder:
                        GameData.Instance.ScoutSceneDisplayType = DisplayType.Pitcher;
                        break;
                    case DisplayType.Pitcher:
                        GameData.Instance.ScoutSceneDisplayType = DisplayType.Defense;
                        break;
                    case DisplayType.Defense:
                        GameData.Instance.ScoutSceneDisplayType = DisplayType.BattingOrder;
                        break;
                    default:
                        GameData.Instance.ScoutSceneDisplayType = DisplayType.Fielder;
                        break;
                }
                displayType = GameData.Instance.ScoutSceneDisplayType;
                break;
            case SceneType.MyTeamScene:
                switch (GameData.Instance.MyTeamSceneDisplayType) {
                    case DisplayType.Fielder:
                        GameData.Instance.MyTeamSceneDisplayType = DisplayType.Pitcher;
                        break;
                    case DisplayType.Pitcher:
                        GameData.Instance.MyTeamSceneDisplayType = DisplayType.Defense;
                        break;
                    case DisplayType.Defense:
                        GameData.Instance.MyTeamSceneDisplayType = DisplayType.BattingOrder;
                        break;
                    default:
                        GameData.Instance.MyTeamSceneDisplayType = DisplayType.Fielder;
                        break;
                }
                displayType = GameData.Instance.MyTeamSceneDisplayType;
                break;
            case SceneType.EnemyTeamScene:
                switch (GameData.Instance.EnemyTeamSceneDisplayType) {
                    case DisplayType.Fielder:
                        GameData.Instance.EnemyTeamSceneDisplayType = DisplayType.Pitcher;
                        break;
                    case DisplayType.Pitcher:
                        GameData.Instance.EnemyTeamSceneDisplayType = DisplayType.Defense;
                        break;
                    case DisplayType.Defense:
                        GameData.Instance.EnemyTeamSceneDisplayType = DisplayType.BattingOrder;
                        break;
                    default:
                        GameData.Instance.EnemyTeamSceneDisplayType = DisplayType.Fielder;
                        break;
                }
                displayType = GameData.Instance.EnemyTeamSceneDisplayType;
                break;
            case SceneType.DeletememberScene:
                switch (GameData.Instance.DeleteMemberSceneDisplayType) {
                    case DisplayType.Fielder:
                        GameData.Instance.DeleteMemberSceneDisplayType = DisplayType.Pitcher;
                        break;
                    case DisplayType.Pitcher:
                        GameData.Instance.DeleteMemberSceneDisplayType = DisplayType.Defense;
                        break;
                    case DisplayType.Defense:
                        GameData.Instance.DeleteMemberSceneDisplayType = DisplayType.BattingOrder;
                        break;
                    default:
                        GameData.Instance.DeleteMemberSceneDisplayType = DisplayType.Fielder;
                        break;
                }
                displayType = GameData.Instance.DeleteMemberSceneDisplayType;
                break;
            case SceneType.CpuScene:
                switch (GameData.Instance.CpuTeamSceneDisplayType) {
                    case DisplayType.Fielder:
                        GameData.Instance.CpuTeamSceneDisplayType = DisplayType.Pitcher;
                        break;
                    case DisplayType.Pitcher:
                        GameData.Instance.CpuTeamSceneDisplayType = DisplayType.Defense;
                        break;
                    case DisplayType.Defense:
                        GameData.Instance.CpuTeamSceneDisplayType = DisplayType.BattingOrder;
                        break;
                    default:
                        GameData.Instance.CpuTeamSceneDisplayType = DisplayType.Fielder;
                        break;
                }
                displayType = GameData.Instance.CpuTeamSceneDisplayType;
                break;
            default:
                switch (GameData.Instance.DefaultMemberSceneDisplayType) {
                    case DisplayType.Fielder:
                        GameData.Instance.DefaultMemberSceneDisplayType = DisplayType.Pitcher;
                        break;
                    case DisplayType.Pitcher:
                        GameData.Instance.DefaultMemberSceneDisplayType = DisplayType.Defense;
                        break;
                    case DisplayType.Defense:
                        GameData.Instance.DefaultMemberSceneDisplayType = DisplayType.BattingOrder;
                        break;
                    default:
                        GameData.Instance.DefaultMemberSceneDisplayType = DisplayType.Fielder;
                        break;
                }
                displayType = GameData.Instance.DefaultMemberSceneDisplayType;
                break;

        }

        // DisplayStatus already refreshes the headers, and ChangeAbilityImage reads the scene
        // setting itself, so both calls draw the same headers.
        DisplayStatus();
        ChangeAbilityImage(displayType);
    }


    // メンバー編集ボタン
    public void OnClick_ChangeMemberButton(int index) {
        // index is the tab button number: 0 fielders, 1 pitchers, 2 first subs, anything else
        // second subs. The choice is stored per scene in GameData, so each scene keeps its own
        // tab.
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        DisplayMemberType displayMemberType;
        switch (_SceneType) {
            case SceneType.MainScene:
            case SceneType.DraftScene:
                switch (index) {
                    case 0:
                        GameData.Instance.DisplayMemberType = DisplayMemberType.Fielder;
                        break;
                    case 1:
                        GameData.Instance.DisplayMemberType = DisplayMemberType.Pitcher;
                        break;
                    case 2:
                        GameData.Instance.DisplayMemberType = DisplayMemberType.Sub;
                        break;
                    default:
                        GameData.Instance.DisplayMemberType = DisplayMemberType.Sub2;
                        break;
                }
                displayMemberType = GameData.Instance.DisplayMemberType;
                break;
            case SceneType.ScoutScene:
                switch (index) {
                    case 0:
                        GameData.Instance.ScoutSceneDisplayMemberType = DisplayMemberType.Fielder;
                        break;
                    case 1:
                        GameData.Instance.ScoutSceneDisplayMemberType = DisplayMemberType.Pitcher;
                        break;
                    case 2:
                        GameData.Instance.ScoutSceneDisplayMemberType = DisplayMemberType.Sub;
                        break;
                    default:
                        GameData.Instance.ScoutSceneDisplayMemberType = DisplayMemberType.Sub2;
                        break;
                }
                displayMemberType = GameData.Instance.ScoutSceneDisplayMemberType;
                break;
            case SceneType.MyTeamScene:
                switch (index) {
                    case 0:
                        GameData.Instance.MyTeamSceneDisplayMemberType = DisplayMemberType.Fielder;
                        break;
                    case 1:
                        GameData.Instance.MyTeamSceneDisplayMemberType = DisplayMemberType.Pitcher;
                        break;
                    case 2:
                        GameData.Instance.MyTeamSceneDisplayMemberType = DisplayMemberType.Sub;
                        break;
                    default:
                        GameData.Instance.MyTeamSceneDisplayMemberType = DisplayMemberType.Sub2;
                        break;
                }
                displayMemberType = GameData.Instance.MyTeamSceneDisplayMemberType;
                break;
            case SceneType.EnemyTeamScene:
                switch (index) {
                    case 0:
                        GameData.Instance.EnemyTeamSceneDisplayMemberType = DisplayMemberType.Fielder;
                        break;
                    case 1:
                        GameData.Instance.EnemyTeamSceneDisplayMemberType = DisplayMemberType.Pitcher;
                        break;
                    case 2:
                        GameData.Instance.EnemyTeamSceneDisplayMemberType = DisplayMemberType.Sub;
                        break;
                    default:
                        GameData.Instance.EnemyTeamSceneDisplayMemberType = DisplayMemberType.Sub2;
                        break;
                }
                displayMemberType = GameData.Instance.EnemyTeamSceneDisplayMemberType;
                break;
            case SceneType.DeletememberScene:
                switch (index) {
                    case 0:
                        GameData.Instance.DeleteMemberSceneDisplayMemberType = DisplayMemberType.Fielder;
                        break;
                    case 1:
                        GameData.Instance.DeleteMemberSceneDisplayMemberType = DisplayMemberType.Pitcher;
                        break;
                    case 2:
                        GameData.Instance.DeleteMemberSceneDisplayMemberType = DisplayMemberType.Sub;
                        break;
                    default:
                        GameData.Instance.DeleteMemberSceneDisplayMemberType = DisplayMemberType.Sub2;
                        break;
                }
                displayMemberType = GameData.Instance.DeleteMemberSceneDisplayMemberType;
                break;
            case SceneType.CpuScene:
                switch (index) {
                    case 0:
                        GameData.Instance.CpuTeamSceneDisplayMemberType = DisplayMemberType.Fielder;
                        break;
                    case 1:
                        GameData.Instance.CpuTeamSceneDisplayMemberType = DisplayMemberType.Pitcher;
                        break;
                    case 2:
                        GameData.Instance.CpuTeamSceneDisplayMemberType = DisplayMemberType.Sub;
                        break;
                    default:
                        GameData.Instance.CpuTeamSceneDisplayMemberType = DisplayMemberType.Sub2;
                        break;
                }
                displayMemberType = GameData.Instance.CpuTeamSceneDisplayMemberType;
                break;
            default:
                switch (index) {
                    case 0:
                        GameData.Instance.DefaultMemberSceneDisplayMemberType = DisplayMemberType.Fielder;
                        break;
                    case 1:
                        GameData.Instance.DefaultMemberSceneDisplayMemberType = DisplayMemberType.Pitcher;
                        break;
                    case 2:
                        GameData.Instance.DefaultMemberSceneDisplayMemberType = DisplayMemberType.Sub;
                        break;
                    default:
                        GameData.Instance.DefaultMemberSceneDisplayMemberType = DisplayMemberType.Sub2;
                        break;
                }
                displayMemberType = GameData.Instance.DefaultMemberSceneDisplayMemberType;
                break;
        }

        // Set before the button refresh so that in None or Waiting mode the newly shown tab is the
        // one disabled; SetMemberData then derives it again from GameData through _TeamType and
        // _SceneType.
        currentDisplayMemberType = displayMemberType;

        SetMemberDisplayChangeButtonInteractable(memberChangeMode);

        SetMemberData();
        // Re-applies the highlight: the frame shows only if the new tab is the group of the
        // pending selection.
        SelectMember(displayMemberType);

        // Draft rows are limited to grade-3 members after each redraw, since SetMemberData does
        // not touch row interactability.
        if (_SceneType == SceneType.DraftScene) {
            SetMemberRowButtonOnlyGrad3Member();
        }

    }

    // 選手ボタンを押した時
    public void OnClick_Member(int index) {
        // index is the 1-based row number. The tab resolved here gives the group the clicked row
        // belongs to.
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        DisplayMemberType displayMemberType;
        switch (_SceneType) {
            case SceneType.MainScene:
            case SceneType.DraftScene:
                displayMemberType = GameData.Instance.DisplayMemberType;
                break;
            case SceneType.EnemyTeamScene:
                displayMemberType = GameData.Instance.EnemyTeamSceneDisplayMemberType;
                break;
            case SceneType.MyTeamScene:
                displayMemberType = GameData.Instance.MyTeamSceneDisplayMemberType;
                break;
            case SceneType.ScoutScene:
                displayMemberType = GameData.Instance.ScoutSceneDisplayMemberType;
                break;
            case SceneType.DeletememberScene:
                displayMemberType = GameData.Instance.DeleteMemberSceneDisplayMemberType;
                break;
            case SceneType.CpuScene:
                displayMemberType = GameData.Instance.CpuTeamSceneDisplayMemberType;
                break;
            default:
                displayMemberType = GameData.Instance.DefaultMemberSceneDisplayMemberType;
                break;
        }


        // Only MainScene, MyTeamScene, DefaultMemberScene and DraftScene react beyond the click
        // sound.
        switch (_SceneType) {
            // 選手の情報表示
            case SceneType.MainScene:
            case SceneType.MyTeamScene:
                List<MemberData> fielderList;
                List<MemberData> pitcherList;
                List<MemberData> subList;
                List<MemberData> subList2;

                // MyTeamScene edits the MyTeam lists and MainScene the main lists. These are
                // GameData's own list objects, so the assignments below change the stored roster
                // directly.
                switch (_SceneType) {
                    case SceneType.MyTeamScene:
                        fielderList = GameData.Instance.MyTeamFielderList;
                        pitcherList = GameData.Instance.MyTeamPitcherList;
                        subList = GameData.Instance.MyTeamSubMember1List;
                        subList2 = GameData.Instance.MyTeamSubMember2List;
                        break;
                    default:
                        fielderList = GameData.Instance.FielderList;
                        pitcherList = GameData.Instance.PitcherList;
                        subList = GameData.Instance.SubMember1List;
                        subList2 = GameData.Instance.SubMember2List;
                        break;
                }

                // In Waiting mode no case matches, so a row click only plays the sound.
                switch (memberChangeMode) {
                    // 選手を変えないとき
                    case MemberChangeMode.None:
                        // With no edit mode the row opens a details scene; the group and row
                        // number travel through a static list on the target controller, e.g. {1,
                        // 2} for the second pitcher.
                        switch (_SceneType) {
                            case SceneType.MyTeamScene:
                                MyTeamDetails.TargetMemberPosition = new List<int>() { (int)displayMemberType, index };
                                SceneUtil.SceneChange("S22_MyTeamDetails");
                                break;
                            // 経験値交換へ
                            default:
                                ExpExchangeController.UpdateMemberPosition = new List<int>() { (int)displayMemberType, index };
                                SceneUtil.SceneChange("S7_ExpExchange");
                                break;
                        }
                        break;

                    // 打順交換ボタン
                    case MemberChangeMode.BattingOrderChange:
                        // changeMember row 0 holds the first pick and row 1 the second; column 0
                        // is the group as an int, column 1 the 1-based slot. memberSelectCount is
                        // 0 or 1 and chooses the row.
                        changeMember[memberSelectCount, 0] = (int)displayMemberType;
                        changeMember[memberSelectCount, 1] = index;

                        // The first pick only highlights; the second pick performs the swap and
                        // resets the count.
                        if (memberSelectCount == 0) {
                            SetSelectMember(displayMemberType, index);
                            memberSelectCount++;
                        }
                        else {
                            // The highlight is removed before the lists change, while
                            // selectMember2 still points at the first pick's row.
                            DeselectMember();
                            // 指定された選手を取得する
                            List<MemberData> targetList = new List<MemberData>();
                            // Resolves both picks to MemberData references before any slot is
                            // written, so the swap below never reads a slot it has just
                            // overwritten.
                            for (int i = 0; i < 2; i++) {
                                switch (changeMember[i, 0]) {
                                    case 0:
                                        targetList.Add(fielderList[changeMember[i, 1] - 1]);
                                        break;
                                    case 1:
                                        targetList.Add(pitcherList[changeMember[i, 1] - 1]);
                                        break;
                                    case 2:
                                        targetList.Add(subList[changeMember[i, 1] - 1]);
                                        break;
                                    case 3:
                                        targetList.Add(subList2[changeMember[i, 1] - 1]);
                                        break;
                                }
                            }

                            // positionの交換を行う
                            var position1 = targetList[0].Position;
                            // Positions are read before the swap. Unless both picks are fielders,
                            // each player takes over the position of the slot it moves into; two
                            // fielders keep their own positions and only trade batting order.
                            // Example: fielder slot 2 at position 6 with sub slot 1 at position 3
                            // puts the sub in fielder slot 2 at position 6 and the fielder in sub
                            // slot 1 at position 3.
                            var position2 = targetList[1].Position;

                            // The first pick's slot receives the second member; the next switch
                            // puts the first member into the second pick's slot.
                            switch (changeMember[0, 0]) {
                                case 0:
                                    fielderList[changeMember[0, 1] - 1] = targetList[1];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        fielderList[changeMember[0, 1] - 1].Position = position1;
                                    }
                                    break;
                                case 1:
                                    pitcherList[changeMember[0, 1] - 1] = targetList[1];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        pitcherList[changeMember[0, 1] - 1].Position = position1;
                                    }
                                    break;
                                case 2:
                                    subList[changeMember[0, 1] - 1] = targetList[1];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        subList[changeMember[0, 1] - 1].Position = position1;
                                    }
                                    break;
                                case 3:
                                    subList2[changeMember[0, 1] - 1] = targetList[1];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        subList2[changeMember[0, 1] - 1].Position = position1;
                                    }
                                    break;
                            }
                            switch (changeMember[1, 0]) {
                                case 0:
                                    fielderList[changeMember[1, 1] - 1] = targetList[0];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        fielderList[changeMember[1, 1] - 1].Position = position2;
                                    }
                                    break;
                                case 1:
                                    pitcherList[changeMember[1, 1] - 1] = targetList[0];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        pitcherList[changeMember[1, 1] - 1].Position = position2;
                                    }
                                    break;
                                case 2:
                                    subList[changeMember[1, 1] - 1] = targetList[0];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        subList[changeMember[1, 1] - 1].Position = position2;
                                    }
                                    break;
                                case 3:
                                    subList2[changeMember[1, 1] - 1] = targetList[0];
                                    if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                        subList2[changeMember[1, 1] - 1].Position = position2;
                                    }
                                    break;
                            }

                            // Reset before the redraw so the next click starts a new pair.
                            memberSelectCount = 0;

                            // Redraws the rows with the swapped lists; the highlight was already
                            // cleared above.
                            SetMemberData();

                            // The team power controller is optional; when present it shows the new
                            // total for the scene's team before the change texts are updated.
                            if (_TeamPowerController != null) {
                                switch (_SceneType) {
                                    case SceneType.MyTeamScene:
                                        _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MyTeamScene);
                                        break;
                                    default:
                                        _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MainScene);
                                        break;
                                }
                            }

                            // Reports every change since the last snapshot, not just this swap.
                            DisplayTeamPowerChangeValue();
                        }
                        break;

                    // 守備交換ボタン
                    case MemberChangeMode.DefenseChange:
                        // Same pair recording as the batting-order mode, but the swap below always
                        // uses fielderList whatever group was recorded.
                        changeMember[memberSelectCount, 0] = (int)displayMemberType;
                        changeMember[memberSelectCount, 1] = index;

                        if (memberSelectCount == 0) {
                            SetSelectMember(displayMemberType, index);
                            memberSelectCount++;
                        }
                        else {
                            DeselectMember();
                            // ディープコピーされる選手リスト
                            List<MemberData> copyMemberList = new List<MemberData>();

                            // コピー前の選手リスト
                            List<MemberData> memberList = new List<MemberData>();

                            // Takes a deep copy of the fielders on each pass and keeps the picked
                            // entry, so both original positions survive after the first assignment
                            // below changes a live object. Example: slot 1 at position 2 and slot
                            // 4 at position 5 end as slot 1 at 5 and slot 4 at 2; players stay in
                            // their batting slots.
                            for (int i = 0; i < 2; i++) {
                                copyMemberList = GameData.Instance.MemberDataDeepCopy(fielderList);
                                memberList.Add(copyMemberList[changeMember[i, 1] - 1]);

                            }

                            // Only Position values move; the members themselves stay in their
                            // slots.
                            fielderList[changeMember[0, 1] - 1].Position = memberList[1].Position;
                            fielderList[changeMember[1, 1] - 1].Position = memberList[0].Position;

                            memberSelectCount = 0;

                            // Redraws with the new positions; the position sprites update through
                            // PositionValueToSprite.
                            SetMemberData();

                            if (_TeamPowerController != null) {
                                switch (_SceneType) {
                                    case SceneType.MyTeamScene:
                                        _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MyTeamScene);
                                        break;
                                    default:
                                        _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MainScene);
                                        break;
                                }
                            }

                            DisplayTeamPowerChangeValue();
                        }
                        break;

                    case MemberChangeMode.MemberChange:
                        // Same pair recording as the other modes.
                        changeMember[memberSelectCount, 0] = (int)displayMemberType;
                        changeMember[memberSelectCount, 1] = index;

                        // DeselectMember here clears the highlight left on the first pick's slot
                        // by the previous completed swap before marking the new first pick.
                        if (memberSelectCount == 0) {
                            // 選択を解除
                            DeselectMember();
                            SetSelectMember(displayMemberType, index);
                            memberSelectCount++;
                        }
                        else if (memberSelectCount != 0) {
                            // The swap runs only if at least one pick lies outside the fielder
                            // list; for two fielders nothing happens and memberSelectCount stays
                            // 1, so the next click overwrites the second pick while the first
                            // stays highlighted. Inside, the repeated checks always hold, so
                            // positions always stay with the slot.
                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                // 選択を解除
                                DeselectMember();
                                // 指定された選手を取得する
                                List<MemberData> targetList = new List<MemberData>();
                                // Resolves both picks to references before writing, as in the
                                // batting-order mode.
                                for (int i = 0; i < 2; i++) {
                                    switch (changeMember[i, 0]) {
                                        case 0:
                                            targetList.Add(fielderList[changeMember[i, 1] - 1]);
                                            break;
                                        case 1:
                                            targetList.Add(pitcherList[changeMember[i, 1] - 1]);
                                            break;
                                        case 2:
                                            targetList.Add(subList[changeMember[i, 1] - 1]);
                                            break;
                                        case 3:
                                            targetList.Add(subList2[changeMember[i, 1] - 1]);
                                            break;
                                    }
                                }

                                // 役割の交換を行う
                                var position1 = targetList[0].Position;
                                // The member moving into a slot takes that slot's position; e.g. a
                                // pitcher moved into a sub slot takes the sub's position.
                                var position2 = targetList[1].Position;

                                switch (changeMember[0, 0]) {
                                    case 0:
                                        fielderList[changeMember[0, 1] - 1] = targetList[1];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            fielderList[changeMember[0, 1] - 1].Position = position1;
                                        }
                                        break;
                                    case 1:
                                        pitcherList[changeMember[0, 1] - 1] = targetList[1];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            pitcherList[changeMember[0, 1] - 1].Position = position1;
                                        }
                                        break;
                                    case 2:
                                        subList[changeMember[0, 1] - 1] = targetList[1];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            subList[changeMember[0, 1] - 1].Position = position1;
                                        }
                                        break;
                                    case 3:
                                        subList2[changeMember[0, 1] - 1] = targetList[1];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            subList2[changeMember[0, 1] - 1].Position = position1;
                                        }
                                        break;
                                }
                                switch (changeMember[1, 0]) {
                                    case 0:
                                        fielderList[changeMember[1, 1] - 1] = targetList[0];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            fielderList[changeMember[1, 1] - 1].Position = position2;
                                        }
                                        break;
                                    case 1:
                                        pitcherList[changeMember[1, 1] - 1] = targetList[0];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            pitcherList[changeMember[1, 1] - 1].Position = position2;
                                        }
                                        break;
                                    case 2:
                                        subList[changeMember[1, 1] - 1] = targetList[0];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            subList[changeMember[1, 1] - 1].Position = position2;
                                        }
                                        break;
                                    case 3:
                                        subList2[changeMember[1, 1] - 1] = targetList[0];
                                        if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0) {
                                            subList2[changeMember[1, 1] - 1].Position = position2;
                                        }
                                        break;
                                }

                                // 表示を切り替える
                                DisplayMemberType type;

                                // After the swap the tab of the first pick's group is shown and
                                // the first pick's slot is highlighted, now holding the member
                                // that came in.
                                switch (changeMember[0, 0]) {
                                    case 0:
                                        type = DisplayMemberType.Fielder;
                                        break;
                                    case 1:
                                        type = DisplayMemberType.Pitcher;
                                        break;
                                    case 2:
                                        type = DisplayMemberType.Sub;
                                        break;
                                    default:
                                        type = DisplayMemberType.Sub2;
                                        break;
                                }

                                // MyTeamScene writes its own tab setting; MainScene writes the
                                // shared main tab.
                                switch (_SceneType) {
                                    case SceneType.MyTeamScene:
                                        GameData.Instance.MyTeamSceneDisplayMemberType = type;
                                        SetSelectMember(GameData.Instance.MyTeamSceneDisplayMemberType, changeMember[0, 1]);
                                        break;
                                    default:
                                        GameData.Instance.DisplayMemberType = type;
                                        SetSelectMember(GameData.Instance.DisplayMemberType, changeMember[0, 1]);
                                        break;
                                }

                                memberSelectCount = 0;

                                // Draws the tab chosen above, with the highlight set by
                                // SetSelectMember still visible since SetMemberData does not touch
                                // SelectFrame.
                                SetMemberData();

                                if (_TeamPowerController != null) {
                                    switch (_SceneType) {
                                        case SceneType.MyTeamScene:
                                            _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MyTeamScene);
                                            break;
                                        default:
                                            _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MainScene);
                                            break;
                                    }
                                }

                                DisplayTeamPowerChangeValue();
                            }
                        }
                        break;

                }

                // After a completed pair in an edit mode, compares the live lists with the
                // snapshot and colors the edit buttons when anything differs. A first pick leaves
                // the count at 1 and skips this check.
                if (memberSelectCount == 0) {
                    switch (memberChangeMode) {
                        case MemberChangeMode.BattingOrderChange:
                        case MemberChangeMode.DefenseChange:
                        case MemberChangeMode.MemberChange:
                            // copyGroup walks the flattened snapshot in the same list order as
                            // CopyMemberList; the first mismatch of serial id or position sets flg
                            // and breaks the inner loop, and the check after it breaks the outer
                            // loop.
                            int copyGroup = 0;
                            var flg = false;
                            for (int i = 0; i < 4; i++) {
                                List<MemberData> targetList;
                                switch (i) {
                                    case 0:
                                        targetList = fielderList;
                                        break;
                                    case 1:
                                        targetList = pitcherList;
                                        break;
                                    case 2:
                                        targetList = subList;
                                        break;
                                    default:
                                        targetList = subList2;
                                        break;

                                }
                                // Each comparison reads copySerialIdList at copyGroup, so the live
                                // lists are expected to hold no more members in total than the
                                // snapshot did.
                                foreach (var memberData in targetList) {
                                    if (copySerialIdList[copyGroup] != memberData.SerialId || copyPositionList[copyGroup] != memberData.Position) {
                                        flg = true;
                                        changeTacticsImageColor(true);
                                        break;
                                    }
                                    copyGroup++;
                                }

                                if (flg) {
                                    break;
                                }
                            }

                            // No mismatch means the lineup equals the snapshot again, e.g. after
                            // swapping the same pair twice, so the buttons return to white.
                            if (!flg) {
                                changeTacticsImageColor(false);
                            }
                            break;
                    }
                }
                break;

            // These scenes only highlight the clicked row and pass the group and 1-based row to
            // OnClickMember; no list is changed here.
            case SceneType.DefaultMemberScene:
            case SceneType.DraftScene:
                DeselectMember();
                SetSelectMember(displayMemberType, index);
                // Subscribers run after the highlight is set, so they see the selection already
                // shown.
                OnClickMember(displayMemberType, index);
                break;
        }
    }
    // 戦術画面の選手編集ボタンの画像色の変更
    private void changeTacticsImageColor(bool flg) {
        // Yellow reset and red accept images mark that the lineup differs from the snapshot; white
        // marks no difference.
        if (flg) {
            ResetButtonImage.color = Color.yellow;
            AcceptMemberImage.color = Color.red;
        }
        else {
            ResetButtonImage.color = Color.white;
            AcceptMemberImage.color = Color.white;
        }
    }

    // 打順交換ボタン
    public void OnClick_BattingOrderChangeButton() {
        // Pressing the active mode again does nothing, so a pending first pick survives. Otherwise
        // any pending pick is dropped and the fielder tab is forced, since only it stays enabled
        // in this mode. The click sound comes from OnClick_ChangeMemberButton.
        if (memberChangeMode == MemberChangeMode.BattingOrderChange) {
            return;
        }

        DeselectMember();

        memberSelectCount = 0;
        memberChangeMode = MemberChangeMode.BattingOrderChange;
        SetMemberDisplayChangeButtonInteractable(memberChangeMode);
        // Switches to the fielder tab and redraws; the mode is already set, so the tabs are
        // disabled as this mode requires.
        OnClick_ChangeMemberButton(0);
    }

    // 配置交換ボタン
    public void OnClick_DefenseChangeButton() {
        if (memberChangeMode == MemberChangeMode.DefenseChange) {
            return;
        }

        // Plays the sound here and OnClick_ChangeMemberButton plays it again while switching to
        // the fielder tab.
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        DeselectMember();

        memberSelectCount = 0;
        memberChangeMode = MemberChangeMode.DefenseChange;
        SetMemberDisplayChangeButtonInteractable(memberChangeMode);
        OnClick_ChangeMemberButton(0);
    }

    // メンバー変更ボタン
    public void OnClick_MemberChangeButton() {
        // Unlike the other two modes the current tab is kept, since all tabs stay enabled in this
        // mode.
        if (memberChangeMode == MemberChangeMode.MemberChange) {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        DeselectMember();

        memberSelectCount = 0;
        // Pending picks were dropped above, so the next row click becomes a new first pick.
        memberChangeMode = MemberChangeMode.MemberChange;
        SetMemberDisplayChangeButtonInteractable(memberChangeMode);
    }

    // 登板順交換ボタン
    public void OnClick_OrderChangeButton() {
        // Enters the same MemberChange mode as OnClick_MemberChangeButton but without the early
        // return and without DeselectMember, so an existing highlight stays on screen.
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        memberSelectCount = 0;
        memberChangeMode = MemberChangeMode.MemberChange;
        SetMemberDisplayChangeButtonInteractable(memberChangeMode);
    }

    // 自動並べ替え−Yesボタン。
    public void OnClick_AutoSortInfomationYes() {
        // Runs after an automatic sort has rewritten the lists: pending picks are dropped, the
        // change texts are recomputed against the baseline, and the mode becomes Waiting, in which
        // row clicks in MainScene and MyTeamScene only play the sound.
        memberSelectCount = 0;
        DeselectMember();
        DisplayTeamPowerChangeValue();
        memberChangeMode = MemberChangeMode.Waiting;
        SetMemberDisplayChangeButtonInteractable(MemberChangeMode.Waiting);

        // 編集前と編集中の差分がああれば、編集ボタンを発色
        List<MemberData> fielderList;
        List<MemberData> pitcherList;
        List<MemberData> subList;
        List<MemberData> subList2;

        // The diff below uses the same list choice as OnClick_Member and the same flattened
        // comparison; the edit buttons stay colored while the sorted lineup differs from the
        // snapshot.
        switch (_SceneType) {
            case SceneType.MyTeamScene:
                fielderList = GameData.Instance.MyTeamFielderList;
                pitcherList = GameData.Instance.MyTeamPitcherList;
                subList = GameData.Instance.MyTeamSubMember1List;
                subList2 = GameData.Instance.MyTeamSubMember2List;
                break;
            default:
                fielderList = GameData.Instance.FielderList;
                pitcherList = GameData.Instance.PitcherList;
                subList = GameData.Instance.SubMember1List;
                subList2 = GameData.Instance.SubMember2List;
                break;
        }

        int copyGroup = 0;
        var flg = false;
        for (int i = 0; i < 4; i++) {
            List<MemberData> targetList;
            switch (i) {
                case 0:
                    targetList = fielderList;
                    break;
                case 1:
                    targetList = pitcherList;
                    break;
                case 2:
                    targetList = subList;
                    break;
                default:
                    targetList = subList2;
                    break;

            }
            // Same early exit as in OnClick_Member: the first mismatch stops both loops.
            foreach (var memberData in targetList) {
                if (copySerialIdList[copyGroup] != memberData.SerialId || copyPositionList[copyGroup] != memberData.Position) {
                    flg = true;
                    changeTacticsImageColor(true);
                    break;
                }
                copyGroup++;
            }

            if (flg) {
                break;
            }
        }

        if (!flg) {
            changeTacticsImageColor(false);
        }
    }

    // 選手編集リセットボタン
    public void OnClick_ResetMemberChangeButton() {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

        // Writes fresh deep copies of the snapshot back, so the snapshot itself stays untouched
        // for later resets; the targets follow _TeamType.
        switch (_TeamType) {
            case TeamType.MainTeam:
                GameData.Instance.FielderList = GameData.Instance.MemberDataDeepCopy(copyFielderList);
                GameData.Instance.PitcherList = GameData.Instance.MemberDataDeepCopy(copyPitcherList);
                GameData.Instance.SubMember1List = GameData.Instance.MemberDataDeepCopy(copySubList);
                GameData.Instance.SubMember2List = GameData.Instance.MemberDataDeepCopy(copySub2List);
                break;
            case TeamType.EnemyTeam:
                GameData.Instance.EnemyFielderList = GameData.Instance.MemberDataDeepCopy(copyFielderList);
                GameData.Instance.EnemyPitcherList = GameData.Instance.MemberDataDeepCopy(copyPitcherList);
                GameData.Instance.EnemySubList = GameData.Instance.MemberDataDeepCopy(copySubList);
                GameData.Instance.EnemySub2List = GameData.Instance.MemberDataDeepCopy(copySub2List);
                break;
            case TeamType.MyTeam:
                GameData.Instance.MyTeamFielderList = GameData.Instance.MemberDataDeepCopy(copyFielderList);
                GameData.Instance.MyTeamPitcherList = GameData.Instance.MemberDataDeepCopy(copyPitcherList);
                GameData.Instance.MyTeamSubMember1List = GameData.Instance.MemberDataDeepCopy(copySubList);
                GameData.Instance.MyTeamSubMember2List = GameData.Instance.MemberDataDeepCopy(copySub2List);
                break;
            case TeamType.CpuTeam:
                GameData.Instance.CpuFielderList = GameData.Instance.MemberDataDeepCopy(copyFielderList);
                GameData.Instance.CpuPitcherList = GameData.Instance.MemberDataDeepCopy(copyPitcherList);
                GameData.Instance.CpuSubList = GameData.Instance.MemberDataDeepCopy(copySubList);
                GameData.Instance.CpuSub2List = GameData.Instance.MemberDataDeepCopy(copySub2List);
                break;
            default:
                GameData.Instance.FielderList = GameData.Instance.MemberDataDeepCopy(copyFielderList);
                GameData.Instance.PitcherList = GameData.Instance.MemberDataDeepCopy(copyPitcherList);
                GameData.Instance.SubMember1List = GameData.Instance.MemberDataDeepCopy(copySubList);
                GameData.Instance.SubMember2List = GameData.Instance.MemberDataDeepCopy(copySub2List);
                break;
        }

        // Redraws from the restored lists before the strengths are recomputed.
        SetMemberData();

        // The team power controller shows the restored team's total when one is assigned.
        if (_TeamPowerController != null) {
            switch (_SceneType) {
                case SceneType.MyTeamScene:
                    _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MyTeamScene);
                    break;
                default:
                    _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MainScene);
                    break;
            }
        }

        // Recomputes the change texts against the restored lists instead of clearing them.
        DisplayTeamPowerChangeValue();
        DeselectMember();

        // 編集前と編集中の差分がないのでメンバー編集ボタンをもとに戻す
        changeTacticsImageColor(false);

        // Ends in Waiting, not None, so row clicks in MainScene and MyTeamScene stay inert until a
        // mode button or accept is pressed.
        memberSelectCount = 0;
        memberChangeMode = MemberChangeMode.Waiting;
        SetMemberDisplayChangeButtonInteractable(MemberChangeMode.Waiting);
    }

    // 選手編集受諾ボタン
    public void OnClick_MemberChangeAcceptButton() {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        // Persists the edited lists first, then retakes the snapshot and baselines from them, so
        // later resets return to the accepted lineup and the change texts start over.
        GameData.Instance.Save();

        // Order matters: the snapshot and baselines are taken from the saved lists before the
        // redraw.
        CopyMemberList();
        SetDefaultTeamPower();
        ResetUpValueText();
        SetMemberData();

        // None restores the normal row click behavior of opening the details scene.
        memberChangeMode = MemberChangeMode.None;
        SetMemberDisplayChangeButtonInteractable(memberChangeMode);
        DeselectMember();

        // 編集前と編集中の差分がないのでメンバー編集ボタンをもとに戻す
        changeTacticsImageColor(false);

        // 戦力数値を左揃えにしていたら中央揃えに戻す
        switch (_SceneType) {
            // Undoes the left alignment that DisplayTeamPowerChangeValue sets in these two scenes.
            case SceneType.MainScene:
            case SceneType.MyTeamScene:
                TeamPowerText.alignment = TextAnchor.MiddleCenter;
                break;
        }
    }

    // 打順チェンジ戻るボタン
    public void OnClick_OrderChangeBackButton() {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

        // Unlike reset, only the main and MyTeam list sets are restored; EnemyTeam and CpuTeam
        // panels keep their current lists.
        switch (_TeamType) {
            case TeamType.MainTeam:
                GameData.Instance.FielderList = GameData.Instance.MemberDataDeepCopy(copyFielderList);
                GameData.Instance.PitcherList = GameData.Instance.MemberDataDeepCopy(copyPitcherList);
                GameData.Instance.SubMember1List = GameData.Instance.MemberDataDeepCopy(copySubList);
                GameData.Instance.SubMember2List = GameData.Instance.MemberDataDeepCopy(copySub2List);
                break;
            case TeamType.MyTeam:
                GameData.Instance.MyTeamFielderList = GameData.Instance.MemberDataDeepCopy(copyFielderList);
                GameData.Instance.MyTeamPitcherList = GameData.Instance.MemberDataDeepCopy(copyPitcherList);
                GameData.Instance.MyTeamSubMember1List = GameData.Instance.MemberDataDeepCopy(copySubList);
                GameData.Instance.MyTeamSubMember2List = GameData.Instance.MemberDataDeepCopy(copySub2List);
                break;
        }

        SetMemberData();

        if (_TeamPowerController != null) {
            switch (_SceneType) {
                case SceneType.MyTeamScene:
                    _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MyTeamScene);
                    break;
                default:
                    _TeamPowerController.DisplayTeamPower(TeamPowerController.DisplayType.MainScene);
                    break;
            }
        }

        // Change texts are cleared rather than recomputed, since the lists now match the baselines
        // taken with the snapshot.
        ResetUpValueText();
        DeselectMember();

        // 編集前と編集中の差分がないのでメンバー編集ボタンをもとに戻す
        changeTacticsImageColor(false);

        memberSelectCount = 0;
        // Returns to None, not Waiting, so row clicks open the details scene again.
        memberChangeMode = MemberChangeMode.None;
        SetMemberDisplayChangeButtonInteractable(MemberChangeMode.None);

        // 戦力数値を左揃えにしていたら中央揃えに戻す
        switch (_SceneType) {
            case SceneType.MainScene:
            case SceneType.MyTeamScene:
                TeamPowerText.alignment = TextAnchor.MiddleCenter;
                break;
        }
    }

    // 表示する選手
    public enum DisplayMemberType {
        /// <summary>
        /// The integer values 0 to 3 double as the group codes stored in changeMember and as the
        /// tab button indices.
        /// </summary>
        Fielder,
        Pitcher,
        Sub,
        Sub2,
        Delete,
    }

    // 表示方法
    public enum DisplayPattern {
        /// <summary>
        /// Sg shows grade strings from getStatusString; Value shows floored numbers from
        /// getStatusValue.
        /// </summary>
        Sg,
        Value,
    }

    // 表示例
    public enum DisplayType {
        Fielder,
        Pitcher,
        Defense,
        BattingOrder,
    }

    // 編集できるチーム
    public enum TeamType {
        MainTeam,
        EnemyTeam,
        MyTeam,
        CpuTeam,
    }

    // 編集画面
    public enum SceneType {
        MainScene,
        ScoutScene,
        MyTeamScene,
        EnemyTeamScene,
        DeletememberScene,
        DefaultMemberScene,
        DraftScene,
        CpuScene,
    }

    // 編集モード
    private enum MemberChangeMode {
        /// <summary>
        /// None opens details on a row click; the three change modes collect a pair of picks;
        /// Waiting is set after reset or auto-sort and leaves row clicks in MainScene and
        /// MyTeamScene without effect.
        /// </summary>
        None,
        BattingOrderChange,
        DefenseChange,
        MemberChange,
        Waiting
    }
}
