/*
 * A debug screen that reads and edits the GameData singleton through Unity UI buttons and input
 * fields. Start fills seven numbered edit rows from GameData and sets the labels for four debug
 * flags. Each OnClick handler then does one job: it toggles a flag, marks every entry of an unlock
 * list true, writes the edited numbers back, or adds a member, and then shows a status text.
 * OnClick_DebugButton records the current scene in DebugContext.previousScene before it opens the
 * debug scene, and the close and update-back handlers return to that stored scene. Of these
 * handlers only OnClick_FreshButton and OnClick_UpdateBackButton call Save themselves.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class DebugController : MonoBehaviour {

	public Text Infomation;
	/// <summary>
	/// Infomation2 is written by the login-bonus toggle and also by the last-score and team-power
	/// handlers, so their messages overwrite one another in the same label.
	/// </summary>
	public Text Infomation2;
	public Text Infomation3;
	public Text Infomation4;
	public Text Infomation5;
	public Text Infomation6;
	public Text Infomation7;
	public Text Infomation8;
	public Text Infomation9;
	public Text Infomation10;
    public Text Infomation11;
    public Text RandomEventText;

	public InputField Input1;
	public InputField Input2;

	/// <summary>
	/// Number of edit rows, named 1 to rowCount under Canvas/EditArea. Start, OnClick_UpdateButton
	/// and OnClick_UpdateBackButton all map row index i the same way: Turn, Ticket, Point,
	/// MaxStamina, CurrentStamina, ElapsedDay, RoundCount.
	/// </summary>
	private int rowCount = 7;

	void Start()
	{
        // The bottom ad is hidden only when it is visible.
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
        }

		for(int i = 0; i < rowCount; i++) {

			// The path uses i+1, so i = 0 finds "Canvas/EditArea/1/InputField/". A missing row is
			// skipped here.
			GameObject editArea = GameObject.Find("Canvas/EditArea/" + (i+1).ToString() + "/InputField/");
			if(editArea != null) {

				InputField inputField = editArea.GetComponent<InputField>();

				switch(i) {
				case 0:
					inputField.text = SingletonMonoBehaviour<GameData>.Instance.Turn.ToString();
					break;
				case 1:
					inputField.text = SingletonMonoBehaviour<GameData>.Instance.Ticket.ToString();
					break;
				case 2:
					inputField.text = SingletonMonoBehaviour<GameData>.Instance.Point.ToString();
					break;
				case 3:
					inputField.text = SingletonMonoBehaviour<GameData>.Instance.MaxStamina.ToString();
					break;
				case 4:
					inputField.text = SingletonMonoBehaviour<GameData>.Instance.CurrentStamina.ToString();
					break;
				case 5:
					inputField.text = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay.ToString();
					break;
				case 6:
					inputField.text = SingletonMonoBehaviour<GameData>.Instance.RoundCount.ToString();
					break;
				}
			}
		}
        // Each label is checked for null before use. It shows 有効 (enabled) or 無効 (disabled) to
        // match the current flag.
        if (Infomation2 != null)
        {
            if (SingletonMonoBehaviour<GameData>.Instance.Debug_LoginBonus)
            {
                Infomation2.text = "有効";
            }
            else
            {
                Infomation2.text = "無効";
            }
        }
        if (Infomation3 != null)
        {
            if (SingletonMonoBehaviour<GameData>.Instance.Debug_Campaign)
            {
                Infomation3.text = "有効";
            }
            else
            {
                Infomation3.text = "無効";
            }
        }
        if (Infomation4 != null)
        {
            if (SingletonMonoBehaviour<GameData>.Instance.Debug_CollectionCompleteReward)
            {
                Infomation4.text = "有効";
            }
            else
            {
                Infomation4.text = "無効";
            }
        }
        if (RandomEventText != null)
        {
            if (SingletonMonoBehaviour<GameData>.Instance.Debug_RandomEvent)
            {
                RandomEventText.text = "有効";
            }
            else
            {
                RandomEventText.text = "無効";
            }
        }
	}

	//debug_LastScore
	public void OnClick_EventTriggerONButton3()
	{
		// The flag is set before the input is read, so it stays on when Input1 is empty.
		// Convert.ToInt32 throws FormatException on non-numeric text, and by then the flag and the
		// label have already changed.
		SingletonMonoBehaviour<GameData>.Instance.Debug_LastScore = true;
		Infomation2.text = "有効化しました。";

		if (!string.IsNullOrEmpty(Input1.text)) {

			SingletonMonoBehaviour<GameData>.Instance.Debug_LastScoreNum = Convert.ToInt32(Input1.text);
		}
	}

	public void OnClick_EventTriggerOFFButton3()
	{
		SingletonMonoBehaviour<GameData>.Instance.Debug_LastScore = false;
		Infomation2.text = "無効化しました。";
	}

	public void OnClick_EventTriggerONButton4()
	{
		// Here the label is set after the parse, so non-numeric input leaves the label unchanged
		// even though the flag is already true.
		SingletonMonoBehaviour<GameData>.Instance.Debug_LastTeamPower = true;

		if (!string.IsNullOrEmpty(Input2.text)) {

			SingletonMonoBehaviour<GameData>.Instance.Debug_LastTeamPowerNum = Convert.ToInt32(Input2.text);
		}

		Infomation2.text = "有効化しました。";
	}

	public void OnClick_EventTriggerOFFButton4()
	{
		SingletonMonoBehaviour<GameData>.Instance.Debug_LastTeamPower = false;
		Infomation2.text = "無効化しました。";
	}

	public void OnClick_FreshButton()
	{
		// Walks the fielder, pitcher and two sub-member lists and resets each member whose Rot is
		// 1 or 2 back to 0. Any other Rot value is left as it is. The placeholder list is replaced
		// in every case, since i only runs from 0 to 3.
		for(int i=0; i<4; i++) {
			List<MemberData> memberList = new List<MemberData>();
			switch(i) {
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

			if(0 < memberList.Count) {
				foreach(MemberData member in memberList) {
					if(member.Rot == 1 || member.Rot == 2) {
						member.Rot = 0;
					}
				}
			}
		}

		// Saves once, after all four lists are updated.
		SingletonMonoBehaviour<GameData>.Instance.Save();

		Infomation.text = "解除しました。";
	}

	public void OnClick_LoginBonusButton()
	{
		// Inverts the flag, then builds the label from the new value.
		SingletonMonoBehaviour<GameData>.Instance.Debug_LoginBonus = !SingletonMonoBehaviour<GameData>.Instance.Debug_LoginBonus;

		if (SingletonMonoBehaviour<GameData>.Instance.Debug_LoginBonus)
		{
			Infomation2.text = "有効";
		}
		else
		{
			Infomation2.text = "無効";
		}
	}

	public void OnClick_CampaignButton()
	{
		SingletonMonoBehaviour<GameData>.Instance.Debug_Campaign = !SingletonMonoBehaviour<GameData>.Instance.Debug_Campaign;
		
		if (SingletonMonoBehaviour<GameData>.Instance.Debug_Campaign)
		{
			Infomation3.text = "有効";
		}
		else
		{
			Infomation3.text = "無効";
		}
	}

	public void OnClick_CollectionCompleteButton()
    {
		SingletonMonoBehaviour<GameData>.Instance.Debug_CollectionCompleteReward = !SingletonMonoBehaviour<GameData>.Instance.Debug_CollectionCompleteReward;
        
        if (SingletonMonoBehaviour<GameData>.Instance.Debug_CollectionCompleteReward)
        {
            Infomation4.text = "有効";
        }
        else
        {
            Infomation4.text = "無効";
        }
    }

	//コレクション解除
	public void OnClick_UnlockMemberCollectionButton()
	{
		// Sets every existing entry to true without changing the list's length.
		for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList.Count; i++) {
			
			SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[i] = true;
		}
		
		Infomation5.text = "開放しました。";
	}
	
	public void OnClick_UnlockCoachColletion()
	{
		for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList.Count; i++) {
			
			SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList[i] = true;
		}
		
		Infomation6.text = "開放しました。";
	}
	
	public void OnClick_UnlockManagerCollectionButton()
	{
		for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList.Count; i++) {
			
			SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList[i] = true;
		}
		
		Infomation7.text = "開放しました。";
	}

	//CPU対戦チーム解除
	public void OnClick_UnlockCpuTeamButton()
	{
		for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList.Count; i++) {
			SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList[i] = true;
		}
		
		Infomation8.text = "開放しました。";
	}
	
	public void OnClick_ResetCpuMatchTime()
	{
		// Puts FirstMatchTime 1800 seconds (30 minutes) before the local current time.
		SingletonMonoBehaviour<GameData>.Instance.FirstMatchTime = DateTime.Now.AddSeconds(-1800);
		
		Infomation9.text = "リセット。";
	}
	
	//スカウト開放
	public void OnClick_UnlockCoachScoutButton()
	{
		for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.CoachScoutList.Count; i++) {
			SingletonMonoBehaviour<GameData>.Instance.CoachScoutList[i] = true;
		}
		
		Infomation10.text = "開放。";
	}
	
	public void OnClick_UnlockManagerScoutButton()
	{
		for(int i=0; i < SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList.Count; i++) {
			SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList[i] = true;
		}
		
		Infomation11.text = "開放。";
	}

	public void OnClick_AddMemberButton()
	{
		// The first field holds the member id looked up in DbData. An empty first field does
		// nothing.
		InputField inputField = GameObject.Find("Canvas/AddMember/InputField/").GetComponent<InputField>();
		if(inputField.text != string.Empty) {

			MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(Convert.ToInt32(inputField.text));
			InputField inputField2 = GameObject.Find("Canvas/AddMember/InputField2/").GetComponent<InputField>();

			if(!this.checkMyTeamTeamId(member)) {

				// The second field is clamped only from above: empty gives 0, "7" gives 4, "3"
				// stays 3. A negative value such as "-2" passes through unchanged.
				SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Add(
				                                                                     new MemberData(member, (inputField2.text != string.Empty ? Convert.ToInt32(inputField2.text) < 5 ? Convert.ToInt32(inputField2.text) : 4 : 0)));

				int changeCount = 0;

				// Every reward member is marked SubBench2, but it is moved into
				// MyTeamSubMember2List only while that list holds fewer than 9. Once the list
				// reaches 9 no later member is added, so the moved members are always the first
				// changeCount entries.
				foreach(MemberData rewardMember in SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList) {

					rewardMember.Position = (int)StaticValues.Position.SubBench2;
					if(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count < 9) {
						SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Add(rewardMember);
						changeCount++;
					}
				}
				// Removes the moved members from the front of the list. Example: the sub list
				// holds 8 and the reward list holds 3. The first reward member is moved,
				// changeCount becomes 1, it is removed here, and 2 remain.
				for(int i = 0; i < changeCount; i++) {
					SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Remove(
					    SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList[0]);
				}

				// Any member left over stays in the reward list, and the label then reads
				// 削除リストへ追加. Otherwise it reads マイチームへ追加.
				if(0 < SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Count) {
					GameObject.Find("Canvas/AddMember/Result/").GetComponent<Text>().text = "削除リストへ追加";
				} else {
					GameObject.Find("Canvas/AddMember/Result/").GetComponent<Text>().text = "マイチームへ追加";
				}

			} else {

				// The member is already on the team by MemberId, so it goes to DuplicateMemberList
				// instead, using the same clamp on the second field.
				SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList.Add(
				                                                                  new MemberData(member, (inputField2.text != string.Empty ? Convert.ToInt32(inputField2.text) < 5 ? Convert.ToInt32(inputField2.text) : 4 : 0)));
				GameObject.Find("Canvas/AddMember/Result/").GetComponent<Text>().text = "重複リストへ追加";
			}
		}
	}

	public void OnClick_RandomEvent()
	{
		InputField inputField = GameObject.Find("Canvas/RandomEvent/InputField/").GetComponent<InputField>();
		// The flag is turned on even when the field is empty, and the previous Debug_RandomEventId
		// is then kept.
		SingletonMonoBehaviour<GameData>.Instance.Debug_RandomEvent = true;
		if(inputField.text != string.Empty) {
			SingletonMonoBehaviour<GameData>.Instance.Debug_RandomEventId = System.Convert.ToInt32(inputField.text);
		}
        RandomEventText.text = "有効";
    }

	public void OnClick_RandomEventOffButton()
	{
		SingletonMonoBehaviour<GameData>.Instance.Debug_RandomEvent = false;
		// Turning the event off also resets the id to 0, so the next enable without input uses 0.
		SingletonMonoBehaviour<GameData>.Instance.Debug_RandomEventId = 0;
        RandomEventText.text = "無効";
    }

	/// <summary>
	/// マイチームかどうかをチェックする
	/// </summary>
	/// <returns><c>true</c>, マイチームにいる場合, <c>false</c> そうでないとき.</returns>
	/// <param name="rewardMember">マイチーム判定を行いたい報酬の選手情報.</param>
	private bool checkMyTeamTeamId (MemberEntity rewardMember) {

		// Checks five lists, the reward list included, and returns true at the first match. Each
		// entry is resolved through DbData by its SerialId and compared by MemberId, so two copies
		// with different serials but the same MemberId count as a duplicate.
		for (int i = 0; i < 5; i++) {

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
			
			if(0 < memberList.Count) {
				int i2 = 0;
				foreach(MemberData member in memberList) {

					MemberEntity nowTeamMember = SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId);
					if(nowTeamMember.MemberId == rewardMember.MemberId) {
						return true;
					}
					i2++;
				}
			}
		}

		return false;
	}

	public void OnClick_UpdateButton()
	{
		// Only rows with text are written back, and empty rows keep their current values. This
		// handler does not call Save or change the scene.
		for(int i=0; i<this.rowCount; i++) {
		
			GameObject editArea = GameObject.Find("Canvas/EditArea/" + (i+1).ToString() + "/InputField/");
			InputField inputField = editArea.GetComponent<InputField>();
			
			if(!string.IsNullOrEmpty(inputField.text)) {
				switch(i) {
				case 0:
					SingletonMonoBehaviour<GameData>.Instance.Turn = Convert.ToInt32(inputField.text);
					break;
				case 1:
					SingletonMonoBehaviour<GameData>.Instance.Ticket = Convert.ToInt32(inputField.text);
					break;
				case 2:
					SingletonMonoBehaviour<GameData>.Instance.Point = Convert.ToInt32(inputField.text);
					break;
				case 3:
					SingletonMonoBehaviour<GameData>.Instance.MaxStamina = Convert.ToInt32(inputField.text);
					break;
				case 4:
					SingletonMonoBehaviour<GameData>.Instance.CurrentStamina = Convert.ToInt32(inputField.text);
					break;
				case 5:
					SingletonMonoBehaviour<GameData>.Instance.ElapsedDay = Convert.ToInt32(inputField.text);
					break;
				case 6:
					SingletonMonoBehaviour<GameData>.Instance.RoundCount = Convert.ToInt32(inputField.text);
					break;
				}
			}
		}
	}

	public void OnClick_UpdateBackButton()
	{
		// Unlike OnClick_UpdateButton, there is no empty check. Convert.ToInt32 throws
		// FormatException on an empty string, so all seven rows need numbers before Save and the
		// return to the previous scene happen.
		for(int i=0; i<this.rowCount; i++) {
			
			GameObject editArea = GameObject.Find("Canvas/EditArea/" + (i+1).ToString() + "/InputField/");
			InputField inputField = editArea.GetComponent<InputField>();
			
			switch(i) {
			case 0:
				SingletonMonoBehaviour<GameData>.Instance.Turn = Convert.ToInt32(inputField.text);
				break;
			case 1:
				SingletonMonoBehaviour<GameData>.Instance.Ticket = Convert.ToInt32(inputField.text);
				break;
			case 2:
				SingletonMonoBehaviour<GameData>.Instance.Point = Convert.ToInt32(inputField.text);
				break;
			case 3:
				SingletonMonoBehaviour<GameData>.Instance.MaxStamina = Convert.ToInt32(inputField.text);
				break;
			case 4:
				SingletonMonoBehaviour<GameData>.Instance.CurrentStamina = Convert.ToInt32(inputField.text);
				break;
			case 5:
				SingletonMonoBehaviour<GameData>.Instance.ElapsedDay = Convert.ToInt32(inputField.text);
				break;
			case 6:
				SingletonMonoBehaviour<GameData>.Instance.RoundCount = Convert.ToInt32(inputField.text);
				break;
			}
		}
		
		SingletonMonoBehaviour<GameData>.Instance.Save();
		
		SceneUtil.SceneChange(DebugContext.previousScene);
	}
		
	public void OnClick_DebugButton()
	{
		// Stores the current scene so that the close and update-back handlers can return to it.
		DebugContext.previousScene = Application.loadedLevelName;
		SceneUtil.SceneChange("S99_Debug");
	}

	public void OnClick_AllClearButton()
	{
		// Stops the music, clears GameData through DataClear, and restarts from the logo scene.
		SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();
		
		SingletonMonoBehaviour<GameData>.Instance.DataClear();
		
		SceneUtil.SceneChange("S0_Logo");
	}

	public void OnClick_CloseButton()
	{
		// Uses the scene saved by OnClick_DebugButton. The value is null if that handler has not
		// run.
		SceneUtil.SceneChange(DebugContext.previousScene);
	}

    public void OnClick_DataEditButton()
    {
        SceneUtil.SceneChange("S98_DbDataEdit");
    }
}

/// <summary>
/// Static, so the stored scene name lasts across scene changes. OnClick_DebugButton writes it, and
/// the close and update-back handlers read it.
/// </summary>
public static class DebugContext {
	public static string previousScene;
}
