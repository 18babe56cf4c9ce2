/*
 * Resolves a duplicated player by showing two rows and letting the player keep one. When
 * GameData.PreviousDuplicateMemberScene is 20, row 1 is the my-team member whose MemberId matches
 * the first entry of DuplicateMemberList, and row 2 is that duplicate; otherwise row 1 is the
 * selected draft-list member and row 2 is DraftMember. Start wires the rows, builds nine status
 * cells per row and fills them, and two buttons cycle the display pattern and the ability
 * category. Picking row 2 overwrites row 1's slot while keeping its Position, registers the member
 * in the DB and saves; the OK button then leaves the scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DeleteDuplicateMemberController : MonoBehaviour
{
    /// <summary>
    /// 選手の複製オブジェクト
    /// </summary>
    [Tooltip("選手の複製オブジェクト")]
    public GameObject MemberObjectPrefab;

    /// <summary>
    /// 選手の複製オブジェクトの親オブジェクト
    /// </summary>
    [Tooltip("選手の複製オブジェクトの親オブジェクト")]
    public RectTransform MemberObjectParent;

    /// <summary>
    /// 選手データの複製オブジェクト
    /// </summary>
    [Tooltip("選手データの複製オブジェクト")]
    public GameObject DataPrefab;

    /// <summary>
    /// 選手行のオブジェクトリスト
    /// </summary>
    [Tooltip("選手行のオブジェクトリスト")]
    public List<GameObject> MemberGameObjectList;

    /// <summary>
    /// 能力表の画像リスト
    /// </summary>
    public List<Image> AbilityImageList;

    /// <summary>
    /// 確認パネル
    /// </summary>
    public GameObject ConfirmPanel;

    /// <summary>
    /// 結果パネル
    /// </summary>
    public GameObject ResultPanel;

    /// <summary>
    /// 選手データ行のオブジェクトリスト
    /// </summary>
    private List<List<GameObject>> dataGameObjectList;

    /// <summary>
    /// Holds the two members on screen: index 0 is the existing member and index 1 is the incoming
    /// one. Each list index equals its row index in MemberGameObjectList.
    /// </summary>
    private List<MemberData> DisplayMemberList;

    /// <summary>
    /// 選択した選手の番号
    /// </summary>
    private int? selectMember2 = null;

    /// <summary>
    /// 表示パターン
    /// </summary>
    private MemberFieldController.DisplayPattern displayPattern;

    /// <summary>
    /// 表示能力種別
    /// </summary>
    private MemberFieldController.DisplayType displayType;

    /// <summary>
    /// マイチーム選手リスト
    /// </summary>
    private List<MemberData> changeList;

    /// <summary>
    /// 選択中のドラフト登録選手のインデックス
    /// </summary>
    private int changeIndex;

    /// <summary>
    /// 選択した選手の番号
    /// </summary>
    private int selectIndex;

    /// <summary>
    /// マイチーム選手リスト番号
    /// </summary>
    private int myTeamMemberListIndex;

    /// <summary>
    /// マイチーム選手リスト内の選手番号
    /// </summary>
    private int myteamMemberIndex;

    /// <summary>
    /// Startメソッド
    /// </summary>
    private void Start()
    {
        // The screen starts with the Sg pattern and fielder abilities; the two toggle handlers
        // cycle on from these.
        displayPattern = MemberFieldController.DisplayPattern.Sg;
        displayType = MemberFieldController.DisplayType.Fielder;
        // Order matters: the cells must exist before setMemberData fills them through setStatus.
        instantiateMemberGameObjects();
        instantiateDataGameObjects();
        setMemberData();
    }

    /// <summary>
    /// 自主退団選手とかぶっている選手の所属位置情報を取得
    /// </summary>
    /// <param name="rewardMember">自主退団選手</param>
    private void setMyTeamMemberData(MemberEntity rewardMember)
    {
        // The found flag also breaks the outer loop, so the first match wins in the order
        // fielders, pitchers, sub list 1, sub list 2, reward list.
        bool found = false;
        // Example: if the duplicate's MemberId matches the third entry of sub list 1, the loop
        // records myTeamMemberListIndex = 2 and myteamMemberIndex = 2. If nothing matches, both
        // fields keep their current values, which start at 0.
        for (int i = 0; i < 5; i++)
        {
            List<MemberData> list = new List<MemberData>();
            switch (i)
            {
                case 0: //野手
                    list = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                    break;
                case 1: //投手
                    list = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                    break;
                case 2: //控え1
                    list = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                    break;
                case 3: //控え2
                    list = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                    break;
                case 4: //報酬選手
                    list = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
                    break;
                default:
                    break;
            }

            if (0 < list.Count)
            {
                int ima_list_index = 0;
                foreach (MemberData ima_member in list)
                {
                    // Members are matched by the DB MemberId, not by SerialId, so a different copy
                    // of the same player counts as a match.
                    MemberEntity ima_member_entity = SingletonMonoBehaviour<DbData>.Instance.getMember(ima_member.SerialId);
                    if (ima_member_entity.MemberId == rewardMember.MemberId)
                    {
                        myTeamMemberListIndex = i;
                        myteamMemberIndex = ima_list_index;
                        found = true;
                        break;
                    }
                    ima_list_index++;
                }
            }
            if (found) break;
        }
    }

    /// <summary>
    /// ドラフト選手の選手行オブジェクトにイベントを設定する
    /// </summary>
    private void instantiateMemberGameObjects()
    {
        // There are only two rows. The buttons pass 1-based indexes, 1 and 2.
        for (int i = 0; i < 2; i++)
        {
            // The copy is needed because a lambda that captured the shared loop variable i would
            // see its final value, 2, and pass 3 from both buttons.
            int index = i + 1; //通常オーダー枠
            MemberGameObjectList[i].GetComponent<Button>().onClick.AddListener(() => OnClick_Member(index));
        }
    }

    /// <summary>
    /// 選手データのオブジェクトを生成する
    /// </summary>
    private void instantiateDataGameObjects()
    {
        dataGameObjectList = new List<List<GameObject>>();

        for (int i = 0; i < 2; i++)
        {
            List<GameObject> list = new List<GameObject>();
            // Nine cells per row, which is the largest ability count (pitcher). setStatus blanks
            // the cells that a category does not use.
            for (int j = 0; j < 9; j++)
            {
                GameObject dataObject = Instantiate(DataPrefab);
                dataObject.transform.SetParent(MemberGameObjectList[i].transform.FindChild("DataField"));
                // SetParent keeps the world transform by default, so the local scale is reset to 1
                // to undo any scaling from the parent.
                dataObject.transform.localScale = new Vector3(1, 1, 1);
                dataObject.name = (j + 1).ToString();
                list.Add(dataObject);
            }
            dataGameObjectList.Add(list);
        }
    }

    /// <summary>
    /// 選手データを設定する
    /// </summary>
    private void setMemberData()
    {
        DisplayMemberList = new List<MemberData>();

        // A value of 20 means the duplicate check came from the my-team screen, as the comment in
        // OnClick_ConfirmPanelYes says.
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousDuplicateMemberScene == 20)
        {
            //重複と判定された選手の情報（マイチーム内の位置を取得する）
            setMyTeamMemberData(SingletonMonoBehaviour<DbData>.Instance.getMember(SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList[0].SerialId));
            List<MemberData> registerList;
            switch (myTeamMemberListIndex)
            {
                case 0:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                    break;
                case 1:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                    break;
                case 2:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                    break;
                case 3:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                    break;
                default:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
                    break;
            }
            // The list is chosen with the same mapping as setMyTeamMemberData; index 4, and any
            // other value, selects the reward list.
            DisplayMemberList.Add(registerList[myteamMemberIndex]);
            DisplayMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList[0]);
        }
        else
        {
            // On the draft path, row 1 is the entry at DraftMyTeamMemberIndex and row 2 is the
            // drafted member.
            DisplayMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberList[SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberIndex]);
            DisplayMemberList.Add(SingletonMonoBehaviour<GameData>.Instance.DraftMember);
        }
        // Both rows are filled, and a row is reactivated first if it is inactive in the hierarchy.
        for (int i = 0; i < DisplayMemberList.Count; i++)
        {
            GameObject memberObj = MemberGameObjectList[i];
            if (!memberObj.activeInHierarchy)
            {
                memberObj.SetActive(true);
            }

            MemberData member = DisplayMemberList[i];
            MemberEntity memberEnt = SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId);

            //ドラ1等や引退状況の表示対応
            memberObj.transform.FindChild("BattingOrder").GetComponent<Text>().text = (i + 1).ToString();
            memberObj.transform.FindChild("Images/Rot").GetComponent<Image>().enabled = false;

            memberObj.transform.FindChild("Images/Member").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Member/" + memberEnt.PicturePath);
            memberObj.transform.FindChild("Images/Rare").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Rare/icon_rare_" + memberEnt.GetRareName());
            memberObj.transform.FindChild("Detail/Name").GetComponent<Text>().text = memberEnt.Name;
            memberObj.transform.FindChild("Detail/Position").GetComponent<Image>().enabled = false;

            // DominantArm is 1-based, so a value of 1 reads entry 0 of DominantArmList.
            memberObj.transform.FindChild("Detail/DominantArm").GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.DominantArmList[memberEnt.DominantArm - 1].DominantArm;
        }
        displayStatus();
    }

    /// <summary>
    /// ステータスを表示する
    /// </summary>
    private void displayStatus()
    {
        // The index passed to setStatus picks which row's cells are written.
        int index = 0;
        foreach (MemberData member in DisplayMemberList)
        {
            setStatus(displayType, displayPattern, member, index);
            index++;
        }
        changeAbilityImage(displayType);
    }

    /// <summary>
    /// 能力表の画像を変更する
    /// </summary>
    /// <param name="displayType">表示能力種別</param>
    private void changeAbilityImage(MemberFieldController.DisplayType displayType)
    {
        // The header image counts are 6 for fielder, 9 for pitcher, 3 for batting order and 7 for
        // defense, which match the cell counts in setStatus. Images past the count are disabled.
        switch (displayType)
        {
            case MemberFieldController.DisplayType.Fielder:
                // 該当6項目のみを表示
                for (int i = 0; i < 9; i++)
                {
                    if (i < 6)//野手用能力は6項目のみ
                    {
                        AbilityImageList[i].enabled = true;	//画像表示ON

                        if (i == 1 && displayPattern == MemberFieldController.DisplayPattern.Value)
                        {
                            // Only the second header image gets a width here: 40 in the Value
                            // pattern. In the Sg pattern its width is left unchanged.
                            AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40f;
                        }
                        AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/fielder_ability_" + (i + 1).ToString());
                    }
                    else
                    {
                        AbilityImageList[i].enabled = false;	//画像表示OFF
                    }
                }
                break;
            case MemberFieldController.DisplayType.Pitcher:
                // 該当9項目を全て表示
                for (int i = 0; i < 9; i++)
                {
                    AbilityImageList[i].enabled = true;	//画像表示ON

                    if (i == 1 && displayPattern == MemberFieldController.DisplayPattern.Value)
                    {
                        // The pitcher's second column is 50 wide in Value and 40 in Sg, the same
                        // widths setStatus gives the data cells.
                        AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 50f;
                    }
                    else if (i == 1 && displayPattern == MemberFieldController.DisplayPattern.Sg)
                    {
                        AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40f;
                    }
                    AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/pitcher_ability_" + (i + 1).ToString());
                }
                break;
            case MemberFieldController.DisplayType.BattingOrder:
                // 該当3項目のみを表示
                for (int i = 0; i < 9; i++)
                {
                    if (i < 3)//打順適性は3項目のみ
                    {
                        AbilityImageList[i].enabled = true;	//画像表示ON

                        if (i == 1 && displayPattern == MemberFieldController.DisplayPattern.Value)
                        {
                            AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40f;
                        }
                        AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/batting_order_ability_" + (i + 1).ToString());
                    }
                    else
                    {
                        AbilityImageList[i].enabled = false;	//画像表示OFF
                    }
                }
                break;
            case MemberFieldController.DisplayType.Defense:
                // 該当7項目のみを表示
                for (int i = 0; i < 9; i++)
                {
                    if (i < 7)//守備能力は7項目のみ
                    {
                        AbilityImageList[i].enabled = true;	//画像表示ON

                        if (i == 1 && displayPattern == MemberFieldController.DisplayPattern.Value)
                        {
                            AbilityImageList[i].GetComponent<LayoutElement>().preferredWidth = 40f;
                        }
                        AbilityImageList[i].sprite = Resources.Load<Sprite>("Sprites/Common/Ability/defense_ability_" + (i + 1).ToString());
                    }
                    else
                    {
                        AbilityImageList[i].enabled = false;	//画像表示OFF
                    }
                }
                break;
            default:	//指定なし
                break;
        }
    }

    /// <summary>
    /// 選手ステータスを設定する
    /// </summary>
    /// <param name="displayType">表示能力種別</param>
    /// <param name="displayPattern">表示パターン</param>
    /// <param name="member">選手情報</param>
    private void setStatus(MemberFieldController.DisplayType displayType, MemberFieldController.DisplayPattern displayPattern, MemberData member, int index)
    {
        int count;
        // The counts here match changeAbilityImage. Any type not listed, BattingOrder included,
        // falls to the default of 3.
        switch (displayType)
        {
            // 野手能力
            case MemberFieldController.DisplayType.Fielder:
                // 能力値の数
                count = 6;
                break;
            case MemberFieldController.DisplayType.Pitcher:
                // 能力値の数
                count = 9;
                break;
            // 守備能力
            case MemberFieldController.DisplayType.Defense:
                // 能力値の数
                count = 7;
                break;
            // 打順適性
            default:
                // 能力値の数
                count = 3;
                break;
        }

        //選手ステータスを設定する
        int i;
        for (i = 0; i < count; i++)
        {
            // The Value pattern shows numbers from getStatusValue, and the Sg pattern shows
            // strings from getStatusString. The second cell is 50 wide only for pitchers in Value,
            // otherwise 40.
            if (MemberFieldController.DisplayPattern.Value == displayPattern)
            {
                if (1 == i)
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
                dataGameObjectList[index][i].GetComponent<Text>().text = MemberFieldController.getStatusValue(displayType, i, member, MemberFieldController.TeamType.MainTeam).ToString();
            }
            else
            {
                if (1 == i)
                {
                    dataGameObjectList[index][i].GetComponent<LayoutElement>().preferredWidth = 40f;
                }
                dataGameObjectList[index][i].GetComponent<Text>().text = MemberFieldController.getStatusString(displayType, i, member, MemberFieldController.TeamType.MainTeam).ToString();
            }
        }

        // Cells from count through 8 are blanked so values from the previous category do not
        // remain. Switching from pitcher (9) to defense (7) clears cells 7 and 8.
        for (i = count; i < 9; i++)
        {
            dataGameObjectList[index][i].GetComponent<Text>().text = string.Empty;
        }
    }

    /// <summary>
    /// 「表示切り替えボタン」押下時の処理
    /// </summary>
    public void OnClick_DisplayChangeButton()
    {
        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);
        // ステータス表示パターン切替
        switch (displayPattern)
        {
            // A two-state toggle: Value switches to Sg, and any other pattern switches to Value.
            case MemberFieldController.DisplayPattern.Value:
                displayPattern = MemberFieldController.DisplayPattern.Sg;
                break;
            default:
                displayPattern = MemberFieldController.DisplayPattern.Value;
                break;
        }

        displayStatus();
    }

    /// <summary>
    /// 「能力値切り替えボタン」押下時の処理
    /// </summary>
    public void OnClick_DisplayStatusChangeButton()
    {
        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);
        // ステータス表示パターン切替
        switch (displayType)
        {
            // The category cycles Fielder, Pitcher, Defense, BattingOrder, then back to Fielder.
            case MemberFieldController.DisplayType.Fielder:
                displayType = MemberFieldController.DisplayType.Pitcher;
                break;
            case MemberFieldController.DisplayType.Pitcher:
                displayType = MemberFieldController.DisplayType.Defense;
                break;
            case MemberFieldController.DisplayType.Defense:
                displayType = MemberFieldController.DisplayType.BattingOrder;
                break;
            default:
                displayType = MemberFieldController.DisplayType.Fielder;
                break;
        }

        displayStatus();
        changeAbilityImage(displayType);
    }

    /// <summary>
    /// 「選手選択ボタン」押下時の処理
    /// </summary>
    public void OnClick_Member(int index)
    {
        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);

        //前回選択したアイテムの枠の色を元に戻す
        DeselectMember();//前回選択

        //今回のアイテムを選択
        SetSelectMember(index);

        // This stays 1-based (1 or 2), and OnClick_ConfirmPanelYes reads it.
        selectIndex = index;

        ConfirmPanel.SetActive(true); //確認パネル表示
    }


    /// <summary>
    /// 「確認パネルのYesボタン」押下時の処理
    /// </summary>
    public void OnClick_ConfirmPanelYes()
    {
        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);

        // Choosing row 2 keeps the incoming member. Choosing row 1 from the my-team path only
        // drops the duplicate and saves; choosing row 1 from the draft path changes no data.
        if (selectIndex != 1)
        {
            //今回獲得した選手を所属チームに登録する
            registMyTeamMember(selectIndex);
        }
        else if (SingletonMonoBehaviour<GameData>.Instance.PreviousDuplicateMemberScene == 20)//重複チェックのシーンがマイチーム
        {
            //重複と判定された選手を表示用リストから削除
            SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList.RemoveAt(0);
            //選手の状態を保存
            SingletonMonoBehaviour<GameData>.Instance.Save();
        }

        // The result panel is shown for both choices.
        ConfirmPanel.SetActive(false);
        ResultPanel.SetActive(true);

    }

    /// <summary>
    /// 「確認パネルのNoボタン」押下時の処理
    /// </summary>
    public void OnClick_ConfirmPanelNo()
    {
        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0);

        // The selection frame stays lit after No. The next row tap clears it through
        // DeselectMember.
        ConfirmPanel.SetActive(false);
    }

    /// <summary>
    /// 「リザルトパネルのOKボタン」押下時の処理
    /// </summary>
    public void OnClick_ResultPanelOk()
    {
        // 効果音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0);

        // The my-team path returns to my team. The draft path goes on to the ending scene with its
        // own BGM.
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousDuplicateMemberScene == 20)
        {
            //自主退団選手の移動が終わったので、チーム画面に戻る
            SceneUtil.SceneChange("S20_MyTeam", 0.2f, Color.black);
        }
        else
        {
            SceneUtil.SceneChange("S21_Ending", "bgm_ending", 0.2f, Color.black);
        }
    }

    /// <summary>
    /// 今回獲得した選手を所属チームに登録する
    /// </summary>
    /// <param name="index">選択したマイチーム選手の枠の番号</param>
    private void registMyTeamMember(int index)
    {
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousDuplicateMemberScene == 20)
        {
            //今回獲得した選手をマイチームのMainTeamMemberListの同位置に挿入する
            List<MemberData> registerList;
            switch (myTeamMemberListIndex)
            {
                case 0:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                    break;
                case 1:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                    break;
                case 2:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                    break;
                case 3:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                    break;
                default:
                    registerList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
                    break;
            }

            //既存の選手の位置情報を記録
            int ima_position = registerList[myteamMemberIndex].Position;

            //今回獲得した選手をマイチームに加入させる
            registerList[myteamMemberIndex] = SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList[0];
            //マイチームの位置情報は引き継ぐ
            registerList[myteamMemberIndex].Position = ima_position;

            //マイチームの選手をDBに登録する
            SingletonMonoBehaviour<DbData>.Instance.InsertMyTeamMember(
                SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList[0]);

            //重複と判定された選手を表示用リストから削除
            SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList.RemoveAt(0);
        }
        else
        {
            //ドラフト登録選手を所有チームのドラフト選手リストの同位置に挿入する
            int ima_position = SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberList[SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberIndex].Position;
            //変更選手リストの選択中の要素を、所有チームのドラフト選手リスト内のドラフト登録選手に置き換える
            SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberList[SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberIndex] = SingletonMonoBehaviour<GameData>.Instance.DraftMember;

            //今回獲得した選手をマイチームの位置は引き継ぐ
            SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberList[SingletonMonoBehaviour<GameData>.Instance.DraftMyTeamMemberIndex].Position = ima_position;

            //マイチームの選手をDBに登録する
            SingletonMonoBehaviour<DbData>.Instance.InsertMyTeamMember(SingletonMonoBehaviour<GameData>.Instance.DraftMember);
        }

        //選手の状態を保存
        SingletonMonoBehaviour<GameData>.Instance.Save();
    }

    /// <summary>
    /// 選択アイテムの枠色を選んでいない状態の色に変更
    /// </summary>
    private void DeselectMember()
    {
        //選択選択中の場合
        if (selectMember2 != null)
        {
            // selectMember2 is a 0-based row index. Setting alpha to 0 hides the frame but keeps
            // its RGB.
            Image imgObj = MemberGameObjectList[(int)selectMember2].transform.FindChild("SelectFrame").GetComponent<Image>();
            imgObj.color = new Color(imgObj.color.r, imgObj.color.g, imgObj.color.b, 0);
        }

        // It is reset even when nothing was selected, so SetSelectMember always starts from null.
        selectMember2 = null;
    }

    /// <summary>
    /// 選択アイテムを変更
    /// </summary>
    private void SetSelectMember(int index)
    {
        // Converts the 1-based button index to a 0-based row; button 2 becomes row 1.
        selectMember2 = index - 1;

        //選択アイテムの枠を色を選んだ状態の色に変更
        SelectMember();
    }

    /// <summary>
    /// 選択アイテムの枠色を選んだ状態の色に変更
    /// </summary>
    private void SelectMember()
    {
        if (selectMember2 != null)
        {
            Image imgObj = MemberGameObjectList[(int)selectMember2].transform.FindChild("SelectFrame").GetComponent<Image>();
            // Alpha 1 shows the frame in its existing RGB.
            imgObj.color = new Color(imgObj.color.r, imgObj.color.g, imgObj.color.b, 1);
        }
    }

}
