/*
 * Drives a roster screen where members are swapped between the fielder list, the pitcher list, two
 * substitute lists and a delete list, then confirmed before leaving the scene. Start decides from
 * scene state in GameData whether the main team or the my-team roster is edited. It snapshots
 * every list with deep copies, wires nine row buttons, builds a nine-by-nine grid of status cells,
 * and draws the list named by DeleteMemberSceneDisplayMemberType. Row taps edit GameData's live
 * lists directly: the first tap marks a row, the second swaps the two members, and every tap
 * compares all lists with the snapshot to colour the reset and accept buttons. Reset copies the
 * snapshot back; accept empties the delete list, saves and changes scene. Which list, which status
 * set and which pattern are shown all live in GameData, so every redraw reads them from there.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// The scene must give MemberGameObjectList at least nine rows, each with a Button and children
/// found by path (BattingOrder, Images/Rot, Images/Member, Images/Rare, Detail/Name,
/// Detail/Position, Detail/Grade, Detail/DominantArm, DataField, SelectFrame), because the methods
/// below look them up by name and index rows 0 to 8 directly.
/// </summary>
public class DeleteMemberController : MonoBehaviour {

    /// <summary>
    /// チーム種別
    /// </summary>
    private enum DeleteTeamType
    {
        MainTeam,
        MyTeam,
    }

    /// <summary>
    /// Set once in Start and read by every method that picks which GameData lists to show, edit,
    /// restore or clear.
    /// </summary>
    private DeleteTeamType deleteTeamType;
    [Tooltip("選手の複製オブジェクト")]
    public GameObject MemberObjectPrefab;

    [Tooltip("選手の複製オブジェクトの親オブジェクト")]
    public RectTransform MemberObjectParent;

    /// <summary>
    /// Instantiated 81 times, nine per row, as status cells; each copy needs a Text, and the copy
    /// in column 1 also needs a LayoutElement because SetStatus changes its width.
    /// </summary>
    [Tooltip("選手データの複製オブジェクト")]
    public GameObject DataPrefab;

    public GameObject Confirm;

    public Button ConfirmYesButton;

    /// <summary>
    /// Header and StaminaPanel are switched on in Start only when the screen was not entered from
    /// the my-team or title scenes; otherwise they keep their scene state.
    /// </summary>
    public GameObject Header;

    public GameObject StaminaPanel;

    /// <summary>
    /// Nine column header icons. changeAbilityImage enables as many as the current status set has
    /// columns and hides the rest; entry 1 needs a LayoutElement for its width.
    /// </summary>
    public List<Image> AbilityImageList;

    /// <summary>
    /// Ordered like the integer values of DisplayMemberType, since
    /// setMemberDisplayChangeButtonInteractable disables the button whose position in this list
    /// equals the shown type.
    /// </summary>
    public List<Button> MemberDisplayChangeButtonList;

    /// <summary>
    /// 選手オブジェクトリスト
    /// </summary>
    public List<GameObject> MemberGameObjectList;

    /// <summary>
    /// リセットボタンイメージ
    /// </summary>
    public Image ResetButtonImage;

    /// <summary>
    /// 選手入れ替え決定ボタンイメージ
    /// </summary>
    public Image AcceptMemberImage;

    //変更選手 1:選手配列,1:選手順位
    private int[,] changeMember = new int[2, 2];

    //選手リストコピー
    private List<MemberData> copyFielderList;
    /// <summary>
    /// Deep copies taken in Start, together with copyFielderList. Nothing in this class edits them;
    /// reset copies them again rather than handing them out, so a reset can be repeated.
    /// </summary>
    private List<MemberData> copyPitcherList;
    private List<MemberData> copySubList;
    private List<MemberData> copySub2List;
    /// <summary>
    /// A copy of DeleteMemberList, or of RewardMyTeamMemberList after its entries past the first
    /// nine were moved aside, depending on the team type and the entry scene.
    /// </summary>
    private List<MemberData> copyDeleteMemberList;

    //選手リストIDコピー
    private List<int> copySerialIdList;

    //選手リスト順序コピー
    private List<int> copyPositionList;

    /// <summary>
    /// Status cells indexed [row][column], nine by nine, built once in instantiateDataGameObjects.
    /// SetStatus fills the first columns of a row and blanks the rest.
    /// </summary>
    private List<List<GameObject>> dataGameObjectList;

    /// <summary>
    /// 選手入れ替えモード
    /// </summary>
    private MemberChangeMode memberChangeMode;

    /// <summary>
    /// 選手入れ替えカウント
    /// </summary>
    private int memberSelectCount;

    /// <summary>
    /// List type of the marked member, or null when nothing is marked; set and cleared together
    /// with selectMember2.
    /// </summary>
    private MemberFieldController.DisplayMemberType? selectMember;

    /// <summary>
    /// Zero-based row of the marked member, one less than the index OnClick_Member receives.
    /// </summary>
    private int? selectMember2;

    /// <summary>
    /// Written only when a list button switches the shown list.
    /// </summary>
    private MemberFieldController.DisplayMemberType currentDisplayMemberType;

    /// <summary>
    /// 選手入れ替えモード
    /// </summary>
    private enum MemberChangeMode
    {
        None,
        MemberChange,
    }

    /// <summary>
    /// Entries of RewardMyTeamMemberList past the first nine, moved here in copyMemberList and
    /// handed back to that list on accept.
    /// </summary>
    private List<MemberData> tempDeleteRewardMyTeamMemberList;
    // Use this for initialization
	void Start () {

        // The bottom banner ad is hidden while this screen is open.
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible) SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        // Every visit starts on the fielder list with the fielder status set; the value or Sg
        // pattern keeps whatever GameData last held.
        SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType = MemberFieldController.DisplayType.Fielder;
        SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Fielder;

        // Main team only when the current scene id is not 14 and the entry scene is neither
        // my-team nor title; any one of those three gives the my-team roster.
        if (SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId != 14 &&
            SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene != (int)SceneName.Title &&
            SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene != (int)SceneName.MyTeam)
        {
            deleteTeamType = DeleteTeamType.MainTeam;
        }
        else
        {
            deleteTeamType = DeleteTeamType.MyTeam;
        }

        if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene != (int)SceneName.MyTeam &&
            SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene != (int)SceneName.Title)
        {
            Header.SetActive(true);
            StaminaPanel.SetActive(true);
        }

        //選手リストコピー
        copyMemberList();

        //選手オブジェクト複製
        instantiateMemberGameObjects();

        //選手データオブジェクト複製
        instantiateDataGameObjects();

        //データ反映
        setMemberData();

        //メンバー入れ替えカウント設定
        memberSelectCount = 0;

        //選手入れ替えモード設定
        memberChangeMode = MemberChangeMode.MemberChange;
    }

    /// <summary>
    /// 選手リストのコピー
    /// </summary>
    private void copyMemberList()
    {
        // The copies are deep, so swaps made later in the live GameData lists leave them
        // untouched.
        switch (deleteTeamType)
        {
            case DeleteTeamType.MainTeam:
                copyFielderList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.FielderList);
                copyPitcherList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.PitcherList);
                copySubList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.SubMember1List);
                copySub2List = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.SubMember2List);
                copyDeleteMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList);
            break;
            case DeleteTeamType.MyTeam:
                copyFielderList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList);
                copyPitcherList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList);
                copySubList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List);
                copySub2List = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List);
                // Entered from my-team or title, RewardMyTeamMemberList plays the role of the
                // delete list instead of DeleteMemberList.
                if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.MyTeam ||
                    SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.Title)
                {
                    tempDeleteRewardMyTeamMemberList = new List<MemberData>();
                    if (9 < SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Count)
                    {
                        // Keeps the first nine entries and moves the rest aside in order. With 12
                        // entries, i is 12 and j runs 9, 10, 11: each pass takes the element now
                        // at index 9 and removes it, so the originals at 9, 10 and 11 land in the
                        // temp list and nine remain. With nine or fewer entries nothing moves.
                        for (int i = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Count, j = 9; j < i; j++)
                        {
                            tempDeleteRewardMyTeamMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList[9]);
                            SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.RemoveAt(9);
                        }
                    }
                    // The snapshot is taken after trimming, so in this branch it holds at most
                    // nine entries and matches the rows the screen can show.
                    copyDeleteMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList);
                }
                else
                {
                    copyDeleteMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList);
                }
                break;
        }

        // A flat snapshot of every member's SerialId and Position across the five lists in the
        // fixed order fielder, pitcher, sub, sub2, delete. OnClick_Member walks the live lists in
        // the same order and compares entry by entry, so the order here must not change alone.
        copySerialIdList = new List<int>();
        copyPositionList = new List<int>();
        
        List<MemberData> copyMemberList;
        for (int i = 0; i < 5; i++)
        {
            switch (i)
            {
                case 0:

                    copyMemberList = copyFielderList;

                    break;
                case 1:

                    copyMemberList = copyPitcherList;

                    break;
                case 2:

                    copyMemberList = copySubList;

                    break;
                case 3:

                    copyMemberList = copySub2List;

                    break;
                default:

                    copyMemberList = copyDeleteMemberList;

                    break;

            }

            int index = 0;

            foreach (MemberData memberData in copyMemberList)
            {
                copySerialIdList.Add(memberData.SerialId);
                copyPositionList.Add(memberData.Position);
                index++;
            }

        }
    }

    /// <summary>
    /// 選手オブジェクト複製
    /// </summary>
    private void instantiateMemberGameObjects()
    {
        // Rows are numbered from 1 for OnClick_Member, which subtracts 1 again when it indexes
        // lists and rows.
        for (int i = 0; i < 9; i++)
        {
            // Copied into a local made fresh on each pass because the lambda captures variables,
            // not values. Capturing the shared loop variable i would give every button the value
            // it has after the loop, and every tap would report row 10.
            int copyIndex = i + 1;

            MemberGameObjectList[i].GetComponent<Button>().onClick.AddListener(() => { OnClick_Member(copyIndex); });
        }
    }

    /// <summary>
    /// 選手データオブジェクト複製
    /// </summary>
    private void instantiateDataGameObjects()
    {
        // Built once; setMemberData and SetStatus reuse these cells for whichever list is shown.
        dataGameObjectList = new List<List<GameObject>>();
        for (int i = 0; i < 9; i++)
        {

            List<GameObject> dataList = new List<GameObject>();
            for (int j = 0; j < 9; j++)
            {
                GameObject obj = (GameObject)Instantiate(DataPrefab);
                // Cells are parented under each row's DataField child, and scale is then set to
                // one so the parent's transform does not shrink or grow them. Names run "1" to "9"
                // by column.
                obj.transform.SetParent(MemberGameObjectList[i].transform.FindChild("DataField"));
                obj.transform.localScale = new Vector3(1f, 1f, 1f);
                obj.name = (j + 1).ToString();
                dataList.Add(obj);
            }
            dataGameObjectList.Add(dataList);
        }
    }

    /// <summary>
    /// 選手データ設定
    /// </summary>
    private void setMemberData()
    {
        // Reads the live GameData lists, not the copies, so the screen shows every edit made by
        // OnClick_Member at once.
        List<MemberData> fielderList = new List<MemberData>();
        List<MemberData> pitcherList = new List<MemberData>();
        List<MemberData> subList = new List<MemberData>();
        List<MemberData> sub2List = new List<MemberData>();
        List<MemberData> deleteList = new List<MemberData>();
        switch (deleteTeamType)
        {
            case DeleteTeamType.MainTeam:
                fielderList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                pitcherList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                subList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                sub2List = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                deleteList = SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList;
                break;
            case DeleteTeamType.MyTeam:
                fielderList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                pitcherList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                subList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                sub2List = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.MyTeam ||
                    SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.Title)
                {
                    deleteList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
                }
                else
                {
                    deleteList = SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList;
                }
                break;
        }

        // Any member type other than the four named ones shows the delete list.
        List<MemberData> tempList = new List<MemberData>();
        switch (SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType)
        {
            case MemberFieldController.DisplayMemberType.Fielder:
                tempList = fielderList;
                break;
            case MemberFieldController.DisplayMemberType.Pitcher:
                tempList = pitcherList;
                break;
            case MemberFieldController.DisplayMemberType.Sub:
                tempList = subList;
                break;
            case MemberFieldController.DisplayMemberType.Sub2:
                tempList = sub2List;
                break;
            default:
                tempList = deleteList;
                break;
        }

        // Fills one row per member, so the list must not outnumber MemberGameObjectList. Rows
        // hidden by an earlier shorter list are switched back on here.
        for (int i = 0; i < tempList.Count; i++)
        {
            GameObject Obj = MemberGameObjectList[i];
            if(!Obj.activeInHierarchy) Obj.SetActive(true);

            MemberData memberData = tempList[i];
            // Name, picture, rarity and dominant arm come from the static entry looked up by
            // SerialId, while rotation, position and grade come from the team's MemberData.
            // DominantArm is used 1-based further down: a value of 1 reads entry 0 of
            // DominantArmList.
            MemberEntity memberEntity = SingletonMonoBehaviour<DbData>.Instance.getMember(memberData.SerialId);

            Obj.transform.FindChild("BattingOrder").GetComponent<Text>().text = (i + 1).ToString();


            //ローテーション
            Image rot = Obj.transform.FindChild("Images/Rot").GetComponent<Image>();
            // Rot values 1 and 2 each have an icon; any other value hides the image.
            if (memberData.Rot == 1)
            {
                rot.enabled = true;
                rot.sprite = Resources.Load<Sprite>("Sprites/Common/Infomation/icon_rot_1");
            }
            else if (memberData.Rot == 2)
            {
                rot.enabled = true;
                rot.sprite = Resources.Load<Sprite>("Sprites/Common/Infomation/icon_rot_2");
            }
            else
            {
                rot.enabled = false;
            }

            //顔イラスト
            Obj.transform.FindChild("Images/Member").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Member/" + memberEntity.PicturePath);

            //レアイメージ
            Obj.transform.FindChild("Images/Rare").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Rare/icon_rare_" + memberEntity.GetRareName());


            //名前
            Obj.transform.FindChild("Detail/Name").GetComponent<Text>().text = memberEntity.Name;

            //ポジションイメージ
            if (GameDataDisplay.PositionValueToSprite(memberData.Position) != null)
            {
                // A position with no sprite hides the image. Because rows are reused across lists,
                // a row hidden for one member is enabled again here for a member whose position
                // has a sprite.
                if (!Obj.transform.FindChild("Detail/Position").GetComponent<Image>().isActiveAndEnabled)
                {
                    Obj.transform.FindChild("Detail/Position").GetComponent<Image>().enabled = true;
                }
                Obj.transform.FindChild("Detail/Position").GetComponent<Image>().sprite = GameDataDisplay.PositionValueToSprite(memberData.Position);
            }
            else
            {
                Obj.transform.FindChild("Detail/Position").GetComponent<Image>().enabled = false;
            }

            //学年
            switch (deleteTeamType)
            {
                case DeleteTeamType.MainTeam:
                    // Grade text is written only for the main team; for my-team rows nothing here
                    // changes the Grade text.
                    Obj.transform.FindChild("Detail/Grade").GetComponent<Text>().text = memberData.Grade.ToString() + "年生";
                    break;
            }
            //利き腕
            Obj.transform.FindChild("Detail/DominantArm").GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.DominantArmList[memberEntity.DominantArm - 1].DominantArm;
        }

        // Rows past the list's end are hidden. With five substitutes, the rows at indices 5 to 8
        // are switched off.
        for (int i = tempList.Count; i < 9; i++)
        {
            GameObject Obj = MemberGameObjectList[i];
            Obj.SetActive(false);
        }

        //ステータス反映
        displayStatus();

        // Runs after every redraw so the button of the list now shown is always the disabled one.
        setMemberDisplayChangeButtonInteractable();
    }

    /// <summary>
    /// ステータス反映
    /// </summary>
    private void displayStatus()
    {
        // Picks the lists by the same rules as setMemberData, so the status cells belong to the
        // rows drawn there.
        List<MemberData> fielderList = new List<MemberData>();
        List<MemberData> pitcherList = new List<MemberData>();
        List<MemberData> subList = new List<MemberData>();
        List<MemberData> sub2List = new List<MemberData>();
        List<MemberData> deleteList = new List<MemberData>();
        switch (deleteTeamType)
        {
            case DeleteTeamType.MainTeam:
                fielderList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                pitcherList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                subList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                sub2List = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                deleteList = SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList;
                break;
            case DeleteTeamType.MyTeam:
                fielderList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                pitcherList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                subList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                sub2List = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.MyTeam ||
                    SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.Title)
                {
                    deleteList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
                }
                else
                {
                    deleteList = SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList;
                }
                break;
        }

        List<MemberData> temp = new List<MemberData>();
        switch (SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType)
        {
            case (MemberFieldController.DisplayMemberType.Fielder):
                  temp = fielderList;
                  break;
            case (MemberFieldController.DisplayMemberType.Pitcher):
                  temp = pitcherList;
                  break;
            case (MemberFieldController.DisplayMemberType.Sub):
                  temp = subList;
                  break;
            case (MemberFieldController.DisplayMemberType.Sub2):
                  temp = sub2List;
                  break;
            default:
                  temp = deleteList;
                  break;
        }

        // index is the row in dataGameObjectList and matches the row setMemberData drew the member
        // in.
        int index = 0;
        foreach (MemberData memberData in temp)
        {
            //ステータス表示
            SetStatus(SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType, SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern, memberData, index);
            index++;
        }

        //能力イメージ切り替え
        changeAbilityImage(SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType);
    }

    /// <summary>
    /// 能力イメージ切り替え
    /// </summary>
    /// <param name="displayType"></param>
    private void changeAbilityImage(MemberFieldController.DisplayType displayType)
    {
        // The number of header icons matches the column count SetStatus fills: six for fielder,
        // nine for pitcher, three for batting order and seven for defense. Icons past that count
        // are disabled.
        switch (displayType)
        {
            case MemberFieldController.DisplayType.Fielder:

                for (int index = 0; index < 9; index++)
                {
                    if (index < 6)
                    {
                        AbilityImageList[index].enabled = true;
                        // Column 1 is set to 40 wide in the value pattern; no width is set for it
                        // here in other patterns.
                        if (index == 1 && SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern == MemberFieldController.DisplayPattern.Value)
                        {
                            AbilityImageList[index].GetComponent<LayoutElement>().preferredWidth = 40f;
                        }
                        // Sprites are named from 1, so fielder columns use fielder_ability_1 to
                        // fielder_ability_6.
                        AbilityImageList[index].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/fielder_ability_" + (index + 1).ToString());
                    }
                    else
                    {
                        AbilityImageList[index].enabled = false;
                    }
                }

                break;
            case MemberFieldController.DisplayType.Pitcher:

                for (int index = 0; index < 9; index++)
                {
                    AbilityImageList[index].enabled = true;
                    // For pitchers column 1 is 50 wide in the value pattern and 40 in the Sg
                    // pattern, the same widths SetStatus gives the cells below.
                    if (index == 1 && SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern == MemberFieldController.DisplayPattern.Value)
                    {
                        AbilityImageList[index].GetComponent<LayoutElement>().preferredWidth = 50f;
                    }
                    else if (index == 1 && SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern == MemberFieldController.DisplayPattern.Sg)
                    {
                        AbilityImageList[index].GetComponent<LayoutElement>().preferredWidth = 40f;
                    }
                    AbilityImageList[index].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/pitcher_ability_" + (index + 1).ToString());
                }

                break;
            case MemberFieldController.DisplayType.BattingOrder:

                for (int index = 0; index < 9; index++)
                {
                    if (index < 3)
                    {
                        AbilityImageList[index].enabled = true;
                        if (index == 1 && SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern == MemberFieldController.DisplayPattern.Value)
                        {
                            AbilityImageList[index].GetComponent<LayoutElement>().preferredWidth = 40f;
                        }
                        // Batting order uses three icons, batting_order_ability_1 to
                        // batting_order_ability_3.
                        AbilityImageList[index].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/batting_order_ability_" + (index + 1).ToString());
                    }
                    else
                    {
                        AbilityImageList[index].enabled = false;
                    }
                }

                break;
            case MemberFieldController.DisplayType.Defense:

                for (int index = 0; index < 9; index++)
                {
                    if (index < 7)
                    {
                        AbilityImageList[index].enabled = true;
                        if (index == 1 && SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern == MemberFieldController.DisplayPattern.Value)
                        {
                            AbilityImageList[index].GetComponent<LayoutElement>().preferredWidth = 40f;
                        }
                        // Defense uses seven icons, defense_ability_1 to defense_ability_7.
                        AbilityImageList[index].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/defense_ability_" + (index + 1).ToString());
                    }
                    else
                    {
                        AbilityImageList[index].enabled = false;
                    }
                }

                break;
        }
    }

    /// <summary>
    /// ステータス表示処理
    /// </summary>
    /// <param name="displayType"></param>
    /// <param name="member"></param>
    /// <param name="index"></param>
    private void SetStatus(MemberFieldController.DisplayType displayType, MemberFieldController.DisplayPattern displayPattern, MemberData member, int index)
    {
        // Column counts per display type; any type not named, such as BattingOrder, gets three.
        // These counts must match changeAbilityImage so that cells line up under header icons.
        int maxStatusCount;
        switch (displayType)
        {
            case MemberFieldController.DisplayType.Fielder:
                maxStatusCount = 6;
                break;
            case MemberFieldController.DisplayType.Pitcher:
                maxStatusCount = 9;
                break;
            case MemberFieldController.DisplayType.Defense:
                maxStatusCount = 7;
                break;
            default:
                maxStatusCount = 3;
                break;
        }

        for (int i = 0; i < maxStatusCount; i++)
        {
            // The value pattern shows numbers from getStatusValue; any other pattern shows text
            // from getStatusString.
            if (displayPattern == MemberFieldController.DisplayPattern.Value)
            {
                // In the value pattern column 1 is 50 wide for pitchers and 40 for every other
                // type.
                if (i == 1)
                {
                    switch (displayType)
                    {
                        case MemberFieldController.DisplayType.Pitcher:
                            dataGameObjectList[index][i].GetComponent<LayoutElement>().preferredWidth = 50f;
                            break;
                        default:
                            dataGameObjectList[index][i].GetComponent<LayoutElement>().preferredWidth = 40f;
                            break;
                    }
                }

                // The team type decides which TeamType the status lookup gets, so the same
                // MemberData is read as main team or my-team data.
                switch (deleteTeamType)
                {
                    case DeleteTeamType.MainTeam:
                        dataGameObjectList[index][i].GetComponent<Text>().text = MemberFieldController.getStatusValue(displayType, i, member, MemberFieldController.TeamType.MainTeam).ToString();
                        break;
                    case DeleteTeamType.MyTeam:
                        dataGameObjectList[index][i].GetComponent<Text>().text = MemberFieldController.getStatusValue(displayType, i, member, MemberFieldController.TeamType.MyTeam).ToString();
                        break;
                }
            }
            else
            {
                // Outside the value pattern column 1 is 40 wide for every type.
                if (i == 1)
                {
                    dataGameObjectList[index][i].GetComponent<LayoutElement>().preferredWidth = 40f;
                }

                switch (deleteTeamType)
                {
                    case DeleteTeamType.MainTeam:
                        dataGameObjectList[index][i].GetComponent<Text>().text = MemberFieldController.getStatusString(displayType, i, member, MemberFieldController.TeamType.MainTeam).ToString();
                        break;
                    case DeleteTeamType.MyTeam:
                        dataGameObjectList[index][i].GetComponent<Text>().text = MemberFieldController.getStatusString(displayType, i, member, MemberFieldController.TeamType.MyTeam).ToString();
                        break;
                }
            }

        }

        // Leftover columns are cleared. For Defense, columns 7 and 8 become empty, so text left by
        // a wider set such as Pitcher does not stay on screen.
        for (int i = maxStatusCount; i < 9; i++)
        {
            dataGameObjectList[index][i].GetComponent<Text>().text = string.Empty;
        }

    }

    /// <summary>
    /// The button for the shown list is disabled and every other one enabled, comparing positions
    /// in MemberDisplayChangeButtonList with the integer value of DisplayMemberType.
    /// </summary>
    private void setMemberDisplayChangeButtonInteractable()
    {
        for (int i = 0; i < MemberDisplayChangeButtonList.Count; i++)
        {
            if (i == (int)SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType)
            {
                MemberDisplayChangeButtonList[i].interactable = false;
            }
            else
            {
                MemberDisplayChangeButtonList[i].interactable = true;
            }
        }
    }


    /// <summary>
    /// 表示切り替えボタンタップ時
    /// </summary>
    public void OnClick_DisplayChangeButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);

        // Toggles between Value and Sg; any pattern other than Value goes to Value. Only the
        // status cells and header icons are redrawn, not the member rows.
        switch (SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern)
        {
            case MemberFieldController.DisplayPattern.Value:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
                break;
            default:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayPattern = MemberFieldController.DisplayPattern.Value;
            break;
        }
        displayStatus();
    }

    /// <summary>
    /// ステータス切り替えボタンタップ時
    /// </summary>
    public void OnClick_DisplayStatusChangeButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
        // Cycles Fielder, Pitcher, Defense, BattingOrder and back to Fielder; any other type also
        // goes to Fielder.
        switch (SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType)
        {
            case MemberFieldController.DisplayType.Fielder:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType = MemberFieldController.DisplayType.Pitcher;
                break;
            case MemberFieldController.DisplayType.Pitcher: 
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType = MemberFieldController.DisplayType.Defense;
                break;
            case MemberFieldController.DisplayType.Defense:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType = MemberFieldController.DisplayType.BattingOrder;
                break;
            default:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType = MemberFieldController.DisplayType.Fielder;
                break;
        }
        displayStatus();
        changeAbilityImage(SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayType);
    }

    /// <summary>
    /// 選手ボタンタップ時
    /// </summary>
    /// <param name="index"></param>
    public void OnClick_Member(int index)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);

        // The live lists are edited in place, so a swap changes GameData at once and only the
        // snapshot can undo it.
        List<MemberData> fielderList;
        List<MemberData> pitcherList;
        List<MemberData> subList;
        List<MemberData> sub2List;
        List<MemberData> deleteList;
        switch (deleteTeamType)
        {
            case DeleteTeamType.MainTeam:
                fielderList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
                pitcherList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
                subList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
                sub2List = SingletonMonoBehaviour<GameData>.Instance.SubMember2List;
                break;
            default:
                fielderList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                pitcherList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                subList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                sub2List = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                break;
        }
        // The delete list is chosen here by the entry scene alone: from my-team or title it is
        // RewardMyTeamMemberList, otherwise DeleteMemberList.
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.MyTeam ||
                    SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.Title)
        {
            deleteList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
        }
        else
        {
            deleteList = SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList;
        }

        //最初の1人目はモードによって挙動を変えるから条件分岐
        switch (memberChangeMode)
        {
            case MemberChangeMode.None:
                break;

            case MemberChangeMode.MemberChange:
                // Each tap stores its list type and 1-based row in the changeMember row given by
                // memberSelectCount: row 0 on the first tap and row 1 on the second. Because the
                // shown list may change between taps, the two members can come from different
                // lists.
                changeMember[memberSelectCount,0]=(int)SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType;
                changeMember[memberSelectCount,1]=index;
                // First tap: any earlier mark is cleared and this row is marked.
                if (memberSelectCount == 0)
                {

                    //選択解除
                    deselectMember();

                    // Marks the row through SelectFrame. memberSelectCount moves to 1, so the next
                    // tap swaps.
                    setSelectMember(SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType, index);

                    memberSelectCount++;

                }
                else if (memberSelectCount != 0)
                {

                    // Second tap: the mark is cleared before the swap.
                    deselectMember();

                    //入れ替え選手品
                    List<MemberData> temp = new List<MemberData>();
                    // Stored rows are 1-based, hence the minus one. temp[0] is the first tapped
                    // member and temp[1] the second.
                    for (int i = 0; i < 2; i++)
                    {
                        switch (changeMember[i,0])
                        {
                            case 0:

                                temp.Add(fielderList[changeMember[i, 1]-1]);

                                break;
                            case 1:

                                temp.Add(pitcherList[changeMember[i, 1]-1]);

                                break;
                            case 2:

                                temp.Add(subList[changeMember[i, 1]-1]);

                                break;
                            case 3:

                                temp.Add(sub2List[changeMember[i, 1]-1]);

                                break;
                            default:

                                temp.Add(deleteList[changeMember[i, 1]-1]);

                                break;
                        }
                    }

                    //順位
                    int rot1 = temp[0].Position;
                    // Both positions are read before either slot is written, so both original
                    // values survive the swap.
                    int rot2 = temp[1].Position;

                    // The first slot receives the second member. Unless both taps were on the
                    // fielder list, the member takes the slot's former Position, so the position
                    // stays with the slot; between two fielders the positions travel with the
                    // members. Example: fielder row 3 holding Position 5 and pitcher row 1 holding
                    // Position 1 – the pitcher moves to fielder row 3 with Position 5.
                    switch (changeMember[0, 0])
                    {
                        case 0:

                            fielderList[changeMember[0,1]-1] = temp[1];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {

                                fielderList[changeMember[0,1]-1].Position = rot1;
                            }

                            break;
                        case 1:

                            pitcherList[changeMember[0, 1] - 1] = temp[1];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                pitcherList[changeMember[0, 1] - 1].Position = rot1;
                            }

                            break;
                        case 2:

                            subList[changeMember[0, 1] - 1] = temp[1];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                subList[changeMember[0, 1] - 1].Position = rot1;
                            }

                            break;
                        case 3:

                            sub2List[changeMember[0, 1] - 1] = temp[1];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                sub2List[changeMember[0, 1] - 1].Position = rot1;
                            }

                            break;
                        default:

                            deleteList[changeMember[0, 1] - 1] = temp[1];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                deleteList[changeMember[0, 1] - 1].Position = rot1;
                            }

                            break;
                    }

                    // The second slot receives the first member under the same rule. Continuing
                    // the example, the fielder lands in pitcher row 1 with Position 1. Tapping one
                    // row twice puts the same member back with its own Position, so nothing
                    // changes.
                    switch (changeMember[1, 0])
                    {
                        case 0:

                            fielderList[changeMember[1, 1]-1] = temp[0];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {

                                fielderList[changeMember[1, 1] - 1].Position = rot2;
                            }

                            break;
                        case 1:

                            pitcherList[changeMember[1, 1] - 1] = temp[0];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                pitcherList[changeMember[1, 1] - 1].Position = rot2;
                            }

                            break;
                        case 2:

                            subList[changeMember[1, 1] - 1] = temp[0];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                subList[changeMember[1, 1] - 1].Position = rot2;
                            }

                            break;
                        case 3:

                            sub2List[changeMember[1, 1] - 1] = temp[0];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                sub2List[changeMember[1, 1] - 1].Position = rot2;
                            }

                            break;
                        default:

                            deleteList[changeMember[1, 1] - 1] = temp[0];

                            if (changeMember[0, 0] != 0 || changeMember[1, 0] != 0)
                            {
                                deleteList[changeMember[1, 1] - 1].Position = rot2;
                            }

                            break;
                    }


                    MemberFieldController.DisplayMemberType type;

                    // After the swap the shown list becomes the list of the first tap. Its row is
                    // marked again and now holds the second member.
                    switch (changeMember[0, 0])
                    {
                        case 0:
                            type = MemberFieldController.DisplayMemberType.Fielder;
                            break;
                        case 1:
                            type = MemberFieldController.DisplayMemberType.Pitcher;
                            break;
                        case 2:
                            type = MemberFieldController.DisplayMemberType.Sub;
                            break;
                        case 3:
                            type = MemberFieldController.DisplayMemberType.Sub2;
                            break;
                        default:
                            type = MemberFieldController.DisplayMemberType.Delete;
                            break;
                    }
                    SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = type;
                    setSelectMember(SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType, changeMember[0, 1]);

                    // Returns to the first-tap state before the redraw, so the next tap starts a
                    // new pair.
                    memberSelectCount = 0;

                    setMemberData();
                }
                break;
        }

        //入れ替え処理が何もされていなければ変更されたというのはなしだから
        int memberIndex = 0;
        // Walks all five live lists in the snapshot's order. The first differing SerialId or
        // Position lights the buttons and stops the walk; no difference turns them white. This
        // runs on every tap, so a swap undone by a second swap clears the highlight again.
        bool flg = false;
        List<MemberData> tempLoopList;
        for (int i = 0; i < 5; i++)
        {
            switch (i)
            {
                case 0:

                    tempLoopList = fielderList;

                    break;
                case 1:

                    tempLoopList = pitcherList;

                    break;
                case 2:

                    tempLoopList = subList;

                    break;
                case 3:

                    tempLoopList = sub2List;

                    break;
                default:

                    tempLoopList = deleteList;

                    break;

            }
            foreach (MemberData memberData in tempLoopList)
            {
                // memberIndex is the flat index across all lists and matches copySerialIdList,
                // which was built in the same order.
                if (copySerialIdList[memberIndex] != memberData.SerialId || copyPositionList[memberIndex] != memberData.Position)
                {
                    flg = true;
                    ChangeTacticsImageColor(true);
                    break;
                }
                memberIndex++;
            }
            if (flg)
            {
                break;
            }
        }

        if (!flg)
        {
            ChangeTacticsImageColor(false);
        }
    }

    /// <summary>
    /// アクションフルボタン状態切り替え
    /// </summary>
    /// <param name="flg"></param>
    private void ChangeTacticsImageColor(bool flg)
    {
        // true paints the reset button yellow and the accept button red; false turns both white.
        if (flg)
        {
            ResetButtonImage.color = Color.yellow;
            AcceptMemberImage.color = Color.red;
        }
        else
        {
            ResetButtonImage.color = Color.white;
            AcceptMemberImage.color = Color.white;
        }
    }

    private void deselectMember()
    {
        Image image;

        // Only the frame of the marked row is cleared, whichever list is shown. Both fields are
        // then nulled, so SelectMember draws nothing until a new mark is set.
        if (selectMember != null && selectMember2 != null)
        {
            image = MemberGameObjectList[(int)selectMember2].transform.FindChild("SelectFrame").GetComponent<Image>();
            image.color = new Color(image.color.r, image.color.g, image.color.b, 0f);
        }

        selectMember = null;
        selectMember2 = null;
    }

    private void setSelectMember(MemberFieldController.DisplayMemberType displayMemberType, int index)
    {
        selectMember = displayMemberType;
        // Stored zero-based so it indexes MemberGameObjectList directly.
        selectMember2 = index - 1;
        SelectMember(displayMemberType);
    }

    private void SelectMember(MemberFieldController.DisplayMemberType displayMemberType)
    {
        // The frame is fully opaque when the shown list is the marked member's list and
        // transparent otherwise, keeping its colour. Without this, switching lists would show a
        // frame on the same row index for an unrelated member.
        if (selectMember != null && selectMember2 != null)
        {
            Image image = MemberGameObjectList[(int)selectMember2].transform.FindChild("SelectFrame").GetComponent<Image>();
            if (displayMemberType == selectMember)
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b, 1f);
            }
            else
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b, 0f);
            }
        }
    }

    /// <summary>
    /// 選手表示切り替えボタンタップ時
    /// </summary>
    /// <param name="index"></param>
    public void OnClick_ChangeMemberButton(int index)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);

        // Button indices 0 to 3 map to Fielder, Pitcher, Sub and Sub2; any other index shows the
        // delete list.
        switch (index)
        {
            case 0:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Fielder;
                break;
            case 1:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Pitcher;
                break;
            case 2:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Sub;
                break;
            case 3:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Sub2;
                break;
            default:
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType = MemberFieldController.DisplayMemberType.Delete;
                break;
        }

        currentDisplayMemberType = SingletonMonoBehaviour<GameData>.Instance.DeleteMemberSceneDisplayMemberType;

        // memberSelectCount is left as is, so a first tap survives the switch and the next tap
        // swaps across lists.
        setMemberData();

        SelectMember(currentDisplayMemberType);
    }

    /// <summary>
    /// 表示戻すボタンタップ時
    /// </summary>
    public void OnClick_ResetMemberChangeButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);

        // Restores from fresh deep copies of the snapshot, so the snapshot itself stays intact for
        // later edits, comparisons and resets.
        switch (deleteTeamType)
        {
            case DeleteTeamType.MainTeam:
                SingletonMonoBehaviour<GameData>.Instance.FielderList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copyFielderList);
                SingletonMonoBehaviour<GameData>.Instance.PitcherList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copyPitcherList);
                SingletonMonoBehaviour<GameData>.Instance.SubMember1List = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copySubList);
                SingletonMonoBehaviour<GameData>.Instance.SubMember2List = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copySub2List);
                SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copyDeleteMemberList);
                break;
            case DeleteTeamType.MyTeam:
                SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copyFielderList);
                SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copyPitcherList);
                SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copySubList);
                SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copySub2List);
                if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.MyTeam ||
                    SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.Title)
                {
                    // Restores the trimmed list only; the entries held in
                    // tempDeleteRewardMyTeamMemberList stay aside until accept.
                    SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copyDeleteMemberList);
                }
                else
                {
                    SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(copyDeleteMemberList);
                }
                break;
        }
        // Redraws first, then clears the mark, returns the buttons to white and resets the tap
        // count so the next tap starts a new pair.
        setMemberData();
        deselectMember();
        ChangeTacticsImageColor(false);
        memberSelectCount = 0;
    }

    /// <summary>
    /// オーダー設定決定ボタンタップ時
    /// </summary>
    public void OnClick_MemberChangeAcceptButton()
    {

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
        // Members left in the delete list are dropped. DeleteMemberList becomes empty or, from
        // my-team or title, RewardMyTeamMemberList is replaced by the entries moved aside in
        // copyMemberList, if there are any.
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene != (int)SceneName.MyTeam &&
            SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene != (int)SceneName.Title)
        {
            SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList = new List<MemberData>();
        }
        else
        {
            SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList = new List<MemberData>();
            if (0 < tempDeleteRewardMyTeamMemberList.Count)
            {
                SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList = tempDeleteRewardMyTeamMemberList;
            }
        }

        // Saved before the scene change so the edited lists and the emptied delete list persist.
        SingletonMonoBehaviour<GameData>.Instance.Save();

        switch (deleteTeamType)
        {
            case DeleteTeamType.MainTeam:
                //OBまたはチュートリアルによって遷移が分岐
                int tempTurn = SingletonMonoBehaviour<GameData>.Instance.Turn;
                // Main team: the ending turn goes to the event scene; otherwise the player returns
                // to the scout scene if that is where they came from, and to the main scene in all
                // other cases.
                if (tempTurn == ConstValue.EndingTurn)
                {
                    SceneUtil.SceneChange("S6_Event", string.Empty, 0.2f, Color.black);
                }
                else
                {
                    if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId == (int)SceneName.Scout)
                    {
                        SceneUtil.SceneChange("S10_Scout", 0.2f, Color.black);
                    }
                    else
                    {
                        SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
                    }
                }
                break;
            case DeleteTeamType.MyTeam:

                // PreviousDeleteMyTeamMemberScene is set to 0 before leaving, so a later visit is
                // not treated as an entry from my-team or title.
                if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.MyTeam)
                {
                    SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene = 0;
                    SceneUtil.SceneChange("S20_MyTeam", 0.2f, Color.black);
                }
                else if (SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene == (int)SceneName.Title)
                {
                    SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene = 0;
                    SceneUtil.SceneChange("S1_Title", 0.2f, Color.black);
                }
                else
                {
                    // Any other my-team entry leads to the ending scene, passing bgm_ending and
                    // using a one-second fade.
                    SceneUtil.SceneChange("S21_Ending", "bgm_ending", 1f, Color.black);
                }
                break;
        }
    }
}
