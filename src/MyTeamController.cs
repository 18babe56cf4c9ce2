/*
 * Drives the team screen: it shows team power, the bottom ad and the members, and switches between
 * the main view and the tactics panel. The tactics tab buttons work as a group in which the
 * selected tab's button is disabled and all the others are enabled. Auto-sort reorders the team
 * and then refreshes the member view and team power. When GameData holds duplicate or overflow
 * members, a notice opens, and its OK button leads to the matching deletion scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyTeamController : MonoBehaviour
{
    public GameObject BottomMenu;
    public GameObject OrderChangeButton;
    public GameObject TacticsPanel;
    public GameObject AutoSortInfomationPanel;
    public List<Button> TacticsOrderChangerButtonList;
    public GameObject DuplicateMemberPanel;
    public Text DuplicateMemberTitleText;

    public MemberFieldController _MemberfieldController;
    public TeamPowerController _TeamPowerController;

    /// <summary>
    /// Set and cleared inside each guarded handler, so a handler returns at once if the flag is
    /// still set when it is entered.
    /// </summary>
    bool isButtonPressed;

    void Start()
    {
        //---------------------
        //総合力表示
        //---------------------
        _TeamPowerController.DisplayTeamPower(1);

        //---------------------
        //広告表示
        //---------------------
        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }

        //---------------------
        //メンバー初期表示
        //---------------------
        _MemberfieldController.DisplayStart();

        //---------------------
        //アイテムボックスからメンバーを削除
        //---------------------
        if (0 < SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList.Count)
        {
            DuplicateMemberTitleText.text = "選手が重複して登録されています。";
            DuplicateMemberPanel.SetActive(true);
        }
        else if (0 < SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Count)
        {
            DuplicateMemberTitleText.text = "選手がいっぱいです。";
            DuplicateMemberPanel.SetActive(true);
        }
    }

    //オーダーチェンジボタン押下可能
    void OrderChangeButtonInteractable(int index)
    {
        int num = 0;

        foreach (Button button in TacticsOrderChangerButtonList)
        {
            if (index == num)
            {
                if (button.interactable)
                {
                    button.interactable = false;
                }
            }
            else
            {
                if (!button.interactable)
                {
                    button.interactable = true;
                }
            }
            num++;
        }
    }



    //オーダーチェンジボタンが押された時の処理
    public void OnClick_OrderChangeButton()
    {
        // The bottom ad is hidden while the tactics panel is open and shown again by the accept
        // and back handlers.
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        }
        BottomMenu.SetActive(false);
        OrderChangeButton.SetActive(false);
        TacticsPanel.SetActive(true);

        //メンバーチェンジから始まりメンバーチェンジで終わる
        OrderChangeButtonInteractable(2);
    }

    //打順変更ボタンが押された時の処理
    public void OnClick_BattingOrderChangeButton()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;

        OrderChangeButtonInteractable(0);

        isButtonPressed = false;
    }

    //守備変更ボタンが押された時の処理
    public void OnClick_DefenseChangeButton()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;

        OrderChangeButtonInteractable(1);

        isButtonPressed = false;
    }

    //メンバー変更ボタンが押された時の処理
    public void OnClick_MemberChangeButton()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;

        OrderChangeButtonInteractable(2);

        isButtonPressed = false;
    }

    //メンバー変更確定ボタンが押された時の処理
    public void OnClick_MemberChangeAcceptButton()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;

        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }
        BottomMenu.SetActive(true);
        OrderChangeButton.SetActive(true);
        TacticsPanel.SetActive(false);
        
        //メンバーチェンジから始まりメンバーチェンジで終わる
        OrderChangeButtonInteractable(4);

        isButtonPressed = false;
    }

    //メンバー変更リセットボタンが押された時の処理
    public void OnClick_ResetMemberChangeButton()
    {
        // Index 3 is also used after an auto-sort.
        OrderChangeButtonInteractable(3);
    }

    //オーダーチェンジ画面から戻るが押された時の処理
    public void OnClick_OrderChangeBackButton()
    {
        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }
        BottomMenu.SetActive(true);
        OrderChangeButton.SetActive(true);
        TacticsPanel.SetActive(false);
        
        //メンバーチェンジから始まりメンバーチェンジで終わる
        OrderChangeButtonInteractable(4);
    }

    //戻るボタンが押された時の処理
    public void OnClick_BackButton()
    {
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        }
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
        SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();

        //表示初期化
        SingletonMonoBehaviour<GameData>.Instance.MyTeamSceneDisplayType = MemberFieldController.DisplayType.Fielder;
        SingletonMonoBehaviour<GameData>.Instance.MyTeamSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;

        SceneUtil.SceneChange("S1_Title", 0.2f, Color.black);
    }

    // オートソートボタンが押された時の処理
    public void OnClick_AutoSortButton()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        AutoSortInfomationPanel.SetActive(true);

        isButtonPressed = false;
    }

    // オートソートはいが押された時の処理
    public void OnClick_AutoSortInfomationYes()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        AutoSortInfomationPanel.SetActive(false);

        //自チームを自動で並び変える
        var autoSortMembers = new AutoSortMembers();
        // After AutoSortStart(1), the member view and team power are redrawn from the new order.
        autoSortMembers.AutoSortStart(1);

        OrderChangeButtonInteractable(3);
        _MemberfieldController.SetMemberData();
        _TeamPowerController.DisplayTeamPower(1);

        isButtonPressed = false;
    }

    // オートソートいいえが押された時の処理
    public void OnClick_AutoSortInfomationNo()
    {
        if (isButtonPressed) return;
        isButtonPressed = true;
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
        AutoSortInfomationPanel.SetActive(false);

        isButtonPressed = false;
    }

    // CPUマッチが押された時の処理
    public void OnClick_CpuMatchButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        // Records this scene in PreviousMatchScene before moving to CPU team selection.
        SingletonMonoBehaviour<GameData>.Instance.PreviousMatchScene = ScenesId.Team;
        SceneUtil.SceneChange("S24_CpuTeamSelect", 0.2f, Color.black);
    }

    // 重複したメンバー削除画面へ
    public void OnClick_DuplicateMemberOkButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        // If neither list has entries, this button does nothing.
        if (0 < SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList.Count)
        {
            SingletonMonoBehaviour<GameData>.Instance.PreviousDuplicateMemberScene = ScenesId.Team;
            SceneUtil.SceneChange("S27_DeleteDuplicateMember", 0.2f, Color.black);
        }
        else if (0 < SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Count)
        {
            SingletonMonoBehaviour<GameData>.Instance.PreviousDeleteMyTeamMemberScene = ScenesId.Team;
            SceneUtil.SceneChange("S15_DeleteMember", 0.2f, Color.black);
        }
    }
}
