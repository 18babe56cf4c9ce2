/*
 * Shows the details of one member of the player's team and lets the player step through every
 * member. The static TargetMemberPosition holds a list kind (0 fielders, 1 pitchers, 2 and 3 the
 * two sub lists of GameData) and a 1-based position, and it must hold both entries when Start
 * runs. SetUpdateMember reads that pair to load the member's picture, rarity, name, arm, skills
 * and personality. SetData then draws the total power and one of three ability pages chosen by
 * displayType. The previous and next buttons move the pair round the four lists as a ring,
 * skipping empty lists, and then call both methods again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class MyTeamDetails : MonoBehaviour
{	

	/// <summary>
	/// Index 0 is the list kind and index 1 the 1-based position in that list. Because it is
	/// static, the pair outlives the scene and is read as last left.
	/// </summary>
	[SerializeField] public static List<int> TargetMemberPosition = new List<int>();

	[SerializeField] public Image MemberImage = null;
	[SerializeField] public Image MemberRareImage = null;
	[SerializeField] public Text MemberName = null;
	[SerializeField] public Text DominantArm = null;
	[SerializeField] public GameObject Abilitys = null;
	[SerializeField] public List<GameObject> FieldList = null;

	[SerializeField] public Image FielderPowerImage = null;
	[SerializeField] public Image PitcherPowerImage = null;
	[SerializeField] public Text FielderPowerAbilityValueText = null;
	[SerializeField] public Text PitcherPowerAbilityValueText = null;

    [SerializeField] public Text MemberDetail = null;
    [SerializeField] public Image Skill1Image = null;
    [SerializeField] public Image Skill2Image = null;
    [SerializeField] public Image Skill3Image = null;

	[SerializeField] public List<MemberData> AllMemberList;
	[SerializeField] public TeamPowerController _TeamPowerController = null;

	private StoreController storeController;
	
	/// <summary>
	/// Entry taken from a GameData list; its StatusList feeds the bars and total power in SetData.
	/// </summary>
	private MemberData targetMember;
	/// <summary>
	/// Database record looked up by targetMember.SerialId, supplying the picture, name, arm, skills
	/// and personality.
	/// </summary>
	private MemberEntity originalMember;
	/// <summary>
	/// Holds 0, 1 or 2 to select the ability page; it is kept across member changes, so stepping
	/// stays on the same page.
	/// </summary>
	private int displayType;
	/// <summary>
	/// Guards the previous and next buttons; each clears it at its end because it finishes within
	/// one call.
	/// </summary>
	private bool buttonPressed;
	/// <summary>
	/// Local position of the first bar cover as found on the first SetData; every bar is placed
	/// relative to this x.
	/// </summary>
	private Vector3 currentBarPosition = Vector3.zero;
	/// <summary>
	/// Width of the bar being drawn, re-read for each row.
	/// </summary>
	private float currentBarSize = 0;
	/// <summary>
	/// Ensures currentBarPosition is captured only once, before any bar has been moved.
	/// </summary>
	private bool setDefaltBarPositionFlg = false;
	
	void Start () {
		// The member must be loaded before SetData, which reads targetMember.
		SetUpdateMember();
		SetData(0);

        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }
	}

	private void SetUpdateMember()
	{
		var targetList = new List<MemberData>();
		// A kind outside 0–3 leaves targetList empty, so the indexing below throws.
		switch (TargetMemberPosition[0]) {
			case 0:
				targetList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
                break;
			case 1:
				targetList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
                break;
			case 2:
				targetList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
                break;
			case 3:
				targetList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
                break;
		}
		// The position is 1-based: position 1 reads element 0.
		targetMember = targetList[TargetMemberPosition[1] -1];
		
		originalMember = SingletonMonoBehaviour<DbData>.Instance.getMember(targetMember.SerialId);
		MemberImage.sprite = Resources.Load<Sprite> ("Sprites/Common/Member/" + originalMember.PicturePath);
		MemberRareImage.sprite = Resources.Load<Sprite> (originalMember.GetRareImagePath());

		MemberName.text = originalMember.Name;
		// DominantArm is 1-based against DominantArmList, so a value of 1 reads element 0.
		DominantArm.text = SingletonMonoBehaviour<DbData>.Instance.DominantArmList[originalMember.DominantArm - 1].DominantArm;
		
		//特性持ってない場合非表示等をつける
		List<MemberSkillEntity> memberSkillList = SingletonMonoBehaviour<DbData>.Instance.getMemberSkills(originalMember.MemberId);
		// Only the first three skills get icons; any further skills match no case but still raise
		// SkillCount.
		int SkillCount = 0;
		foreach(MemberSkillEntity memberSkill in memberSkillList) {
			switch(SkillCount) {
                case 0:
                    if (!Skill1Image.gameObject.activeInHierarchy) Skill1Image.gameObject.SetActive(true);
				    Skill1Image.sprite = Resources.Load<Sprite>("Sprites/Common/Skill/icon_skill_" + memberSkill.SkillId.ToString());
				    break;
			    case 1:
                    if (!Skill2Image.gameObject.activeInHierarchy) Skill2Image.gameObject.SetActive(true);
                    Skill2Image.sprite = Resources.Load<Sprite>("Sprites/Common/Skill/icon_skill_" + memberSkill.SkillId.ToString());
                    break;
                case 2:
                    if (!Skill3Image.gameObject.activeInHierarchy) Skill3Image.gameObject.SetActive(true);
                    Skill3Image.sprite = Resources.Load<Sprite>("Sprites/Common/Skill/icon_skill_" + memberSkill.SkillId.ToString());
                    break;
			}
			SkillCount++;
		}
		
		// Hides the unused slots; for example, one skill leaves SkillCount at 1 and hides slots 2
		// and 3. Without this, icons shown for a previous member would stay visible.
		for(int i=SkillCount; i<3; i++) {
			switch(i) {
                case 0:
                    if (Skill1Image.gameObject.activeInHierarchy) Skill1Image.gameObject.SetActive(false);
				    break;
			    case 1:
                    if (Skill2Image.gameObject.activeInHierarchy) Skill2Image.gameObject.SetActive(false);
                    break;
                case 2:
                    if (Skill3Image.gameObject.activeInHierarchy) Skill3Image.gameObject.SetActive(false);
                    break;
            }
		}
		
		MemberDetail.text = originalMember.Personality;
	}

	/// <summary>
	/// Cycles the page 0 → 1 → 2 → 0, and any other value also resets to 0. Only SetData is redone
	/// because the member is unchanged.
	/// </summary>
	public void OnClick_DisplayStatusChangeButton() {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
		switch(displayType) {
			case 0:
				displayType = 1;
				break;
			case 1:
				displayType = 2;
				break;
			default:
				displayType = 0;
                break;
		}
		
		SetData(displayType);
	}
	
	public void OnClick_PreviousMemberButton() {
		if(buttonPressed) return;
		buttonPressed = true;
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
		// At position 1, this moves to the last member of the nearest nonempty list, going
		// backwards round the ring 0 → 3 → 2 → 1 → 0; otherwise it steps back one. For example, on
		// pitcher 1 with nine fielders, the pair becomes [0, 9].
		switch(TargetMemberPosition[0]) {
			case 0:
				if(TargetMemberPosition[1]-1 < 1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count){
						TargetMemberPosition[0] = 3;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count){
						TargetMemberPosition[0] = 2;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count) {
						TargetMemberPosition[0] = 1;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count;
					} else {
						// Reached only when every other list is empty; position wraps to the last
						// member of the current list.
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] - 1;
				}
				break;
			case 1:
				// Same rule starting from the pitcher list: it tries the fielders, then sub list
				// 2, then sub list 1, else wraps to the last pitcher.
				if(TargetMemberPosition[1]-1 < 1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count){
						TargetMemberPosition[0] = 0;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count){
						TargetMemberPosition[0] = 3;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count) {
						TargetMemberPosition[0] = 2;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count;
					} else {
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] - 1;
				}
				break;
			case 2:
				// From sub list 1, the search tries the pitchers, then the fielders, then sub list
				// 2.
				if(TargetMemberPosition[1]-1 < 1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count){
						TargetMemberPosition[0] = 1;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count){
						TargetMemberPosition[0] = 0;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count) {
						TargetMemberPosition[0] = 3;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count;
					} else {
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] - 1;
				}
				break;
			case 3:
				// From sub list 2, the search tries sub list 1, then the pitchers, then the
				// fielders.
				if(TargetMemberPosition[1]-1 < 1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count){
						TargetMemberPosition[0] = 2;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count){
						TargetMemberPosition[0] = 1;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count) {
						TargetMemberPosition[0] = 0;
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count;
					} else {
						TargetMemberPosition[1] = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] - 1;
				}
				break;
		}
		// Reloads the member and redraws the current page once the pair has moved.
		SetUpdateMember();
		SetData(displayType);
		
		buttonPressed = false;
	}
	
	public void OnClick_NextMemberButton() {
		if(buttonPressed) return;
		buttonPressed = true;
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
		// When the next position would pass the list's Count, this moves to position 1 of the
		// nearest nonempty list, going forwards round the ring 0 → 1 → 2 → 3 → 0; otherwise it
		// steps forward one. For example, on fielder 9 of 9 with no pitchers but two members in
		// sub list 1, the pair becomes [2, 1].
		switch(TargetMemberPosition[0]) {
			case 0:
				if(SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count < TargetMemberPosition[1]+1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count){
						TargetMemberPosition[0] = 1;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count){
						TargetMemberPosition[0] = 2;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count) {
						TargetMemberPosition[0] = 3;
						TargetMemberPosition[1] = 1;
					} else {
						// Reached only when every other list is empty; position wraps to the
						// start of the current list.
						TargetMemberPosition[1] = 1;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] + 1;
				}
				break;
			case 1:
				if(SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count < TargetMemberPosition[1]+1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count){
						TargetMemberPosition[0] = 2;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count){
						TargetMemberPosition[0] = 3;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count) {
						TargetMemberPosition[0] = 0;
						TargetMemberPosition[1] = 1;
					} else {
						TargetMemberPosition[1] = 1;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] + 1;
				}
				break;
			case 2:
				if(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count < TargetMemberPosition[1]+1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count){
						TargetMemberPosition[0] = 3;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count){
						TargetMemberPosition[0] = 0;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count) {
						TargetMemberPosition[0] = 1;
						TargetMemberPosition[1] = 1;
					} else {
						TargetMemberPosition[1] = 1;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] + 1;
				}
				break;
			case 3:
				if(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count < TargetMemberPosition[1]+1){
					if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList.Count){
						TargetMemberPosition[0] = 0;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList.Count){
						TargetMemberPosition[0] = 1;
						TargetMemberPosition[1] = 1;
					}
					else if(0 < SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List.Count) {
						TargetMemberPosition[0] = 2;
						TargetMemberPosition[1] = 1;
					} else {
						TargetMemberPosition[1] = 1;
					}
				} else {
					TargetMemberPosition[1] = TargetMemberPosition[1] + 1;
				}
				break;
		}
		SetUpdateMember();
		SetData(displayType);
		
		buttonPressed = false;
	}
	
	/// <summary>
	/// Reactivates every row so each page starts with all rows visible and hides only the rows it
	/// does not use.
	/// </summary>
	void ResetButtons() {
		foreach(GameObject FieldListObj in FieldList) {
			if(!FieldListObj.activeInHierarchy) FieldListObj.SetActive(true);
		}
	}

	/// <summary>
	/// Fills in the total power for both roles, then lays out Count rows for the page. Type 0 uses
	/// 5 rows from StatusList 0–4, type 1 uses 8 rows from 5–12, and type 2 uses 7 rows from 13–19.
	/// Any other type leaves Count at 0 and draws no rows.
	/// </summary>
	void SetData(int type) {
		//ここから総合値
		for(var loop = 0; loop < 2; loop++) {
			// Both totals are floored before display, so 63.8 shows as 63.
			double radarAbilityValue;
			switch(loop) {
				case 0:
					radarAbilityValue = Math.Floor(GameDataCalculate.getFielderTotalPower(targetMember));
					FielderPowerAbilityValueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.TotalPower, radarAbilityValue);
					_TeamPowerController.SetTotalPowerImage(FielderPowerImage, radarAbilityValue, 1);
					break;
				case 1:
					radarAbilityValue = Math.Floor(GameDataCalculate.getPitcherTotalPower(targetMember));
					PitcherPowerAbilityValueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.TotalPower, radarAbilityValue);
					_TeamPowerController.SetTotalPowerImage(PitcherPowerImage, radarAbilityValue, 1);
					break;
			}
		}
		//ここまで総合値
		
		var Count = 0;
		ResetButtons();
		
		// Types 0 and 1 make the row buttons non-interactable and give them one sprite; type 2
		// only swaps the sprite.
		switch(type) {
			case 0:
                Count = 5;
				for(int i=0; i<Count; i++) {
					var btnObj = FieldList[i].transform.FindChild("Button").gameObject;
					Button btn = btnObj.GetComponent<Button>();
					btn.interactable = false;
					Image img =btnObj.GetComponent<Image>();
					img.sprite = Resources.Load<Sprite>("Sprites/S7/S7_btn_4");
				}
				// Rows past the page's count are hidden. Type 1 skips this step, so every row that
				// ResetButtons reactivated stays visible.
				for(int i=Count; i < FieldList.Count; i++) {
					if(FieldList[i].activeInHierarchy) FieldList[i].SetActive(false);
				}
				break;
			case 1:
                Count = 8;
				for(int i=0; i<Count; i++) {
					var btnObj = FieldList[i].transform.FindChild("Button").gameObject;
					Button btn = btnObj.GetComponent<Button>();
					btn.interactable = false;
					Image img =btnObj.GetComponent<Image>();
					img.sprite = Resources.Load<Sprite>("Sprites/S7/S7_btn_4");
				}
				break;
			case 2:
                Count = 7;
				for(int i=0; i<Count; i++) {
					var btnObj = FieldList[i].transform.FindChild("Button").gameObject;
					Image img =btnObj.GetComponent<Image>();
					img.sprite = Resources.Load<Sprite>("Sprites/S7/S7_btn_3");
				}
				for(int i=Count; i < FieldList.Count; i++) {
					if(FieldList[i].activeInHierarchy) FieldList[i].SetActive(false);
				}
				break;
		}
		
		for(var loop = 0; loop < Count; loop++) {
			Image barObj = FieldList[loop].transform.FindChild("Bar/Cover").GetComponent<Image>();
			Text abilityNameText = FieldList[loop].transform.FindChild("AbilityName").GetComponent<Text>();
			Text sgText = FieldList[loop].transform.FindChild("Sg").GetComponent<Text>();
			Text valueText = FieldList[loop].transform.FindChild("Value").GetComponent<Text>();
			// Taken from row 0 before its bar is moved below; later rows reuse this x, so all bar
			// covers are assumed to share one starting x.
			if(!setDefaltBarPositionFlg) {
				currentBarPosition = barObj.rectTransform.localPosition;
				setDefaltBarPositionFlg = true;
			}
			currentBarSize = barObj.GetComponent<RectTransform>().rect.width;
			
			double barPower = 0;
			switch(type) {
				case 0:
					// Fielder row loop reads StatusList[loop] directly.
					barPower = targetMember.StatusList[0+loop];
					abilityNameText.text = ConstValue.FielderAbilityNames[loop];
					sgText.text = GameDataDisplay.ValueToSg(Math.Floor(targetMember.StatusList[0+loop]));
					valueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(barPower));
					break;
				case 1:
					// Offset 5: pitcher row 0 is StatusList[5]. For that row, 70 is subtracted
					// after the texts are set, so only the bar uses the reduced value: 150 draws
					// as 80.
					barPower = targetMember.StatusList[5+loop];
					abilityNameText.text = ConstValue.PitcherAbilityNames[loop];
					if(loop == 0){
						// The first pitcher row converts through SpeedToSgValue before grading and
						// uses the Speed display type for its number.
						sgText.text = GameDataDisplay.ValueToSg(Math.Floor(GameDataDisplay.SpeedToSgValue(barPower)));
						valueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Speed, Math.Floor(barPower));
					} else {
						sgText.text = GameDataDisplay.ValueToSg(Math.Floor(barPower));
						valueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(barPower));
					}
					//バーの位置を調整（バークソ長い）
					if(loop == 0) barPower = barPower - 70;
					break;
				case 2:
					// Offset 13: defence row 0 is StatusList[13].
					barPower = targetMember.StatusList[13+loop];
					abilityNameText.text = ConstValue.DefenceAbilityNames[loop];
					sgText.text = GameDataDisplay.ValueToSg(Math.Floor(barPower));
					valueText.text = GameDataDisplay.ValueToColorValue(GameDataDisplay.DisplayValueType.Usually, Math.Floor(barPower));
					break;
			}

			// The cover moves right from the saved x by width × power / 100. For example, a width
			// of 200 and a power of 50 shift it by 100; a power of 100 shifts it a full width, and
			// larger values move it further.
			barObj.transform.localPosition = new Vector3(currentBarPosition.x + (currentBarSize * ((float)barPower / 100)) ,0.0f,0.0f);
		}
	}
	
	/// <summary>
	/// Changes scene without the fade arguments that the other handlers pass.
	/// </summary>
	public void OnClick_BackButton() {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
		SceneUtil.SceneChange("S20_MyTeam");
	}
}
