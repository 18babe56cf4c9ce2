/*
 * Shows a fixed grid of 36 manager slots and lets the player choose which manager to employ. Start
 * builds the buttons, then sets each slot's look from the flags in
 * GameData.Instance.CycleManagerList and ManagerScoutList. It then marks the current manager and
 * shows ads. Slots are named "1" to "36", while the lists are indexed from 0, so the code converts
 * with i+1 and i-1. GameData.Instance.Manager holds the current manager as a 1-based number.
 * Clicking a slot only changes selectIndex and the highlight. The choice is stored in GameData
 * only after the confirmation dialog's OK, which then reapplies the slot styling.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ManagerSelectController : MonoBehaviour {

  public GameObject CharaPrefab;
  public GameObject List;
  public GameObject ConfirmPanel;
	public Button ManagerSelectButton;
	public Sprite SelectedFrame;
	public Sprite SelectedFrame2;
	public Text AbilityText;
	public Text PersonalityText;

	/// <summary>
	/// The clicked slot number, from 1 to 36; it stays at 0 until a slot is clicked.
	/// </summary>
	private int selectIndex;

	// Use this for initialization
	void Start () {
    CreateManagerObjects();
    SetManagerData();
		// Must run after SetManagerData, which sets the slot images this method highlights on top
		// of.
		SelectCurrentManager();
    //広告初期化・ボトムバナー表示
    if(!AdGenerationManager.Instance.IsBottomVisible){
      // The bottom banner is shown only if it is not already visible, so it is not requested twice
      // on re-entry.
      AdGenerationManager.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
    }
    //広告表示
    AdGenerationManager.Instance.ShowInterstitial(0);
	}

  /**
   * 監督数分のオブジェクトを生成し、コールバックに各インデックスを登録する。
   */
  void CreateManagerObjects(){

    // The count is fixed at 36, matching the 1 to 36 loops elsewhere in this class.
    for(int i=0; i<36; i++){
      GameObject obj = (GameObject)Instantiate(CharaPrefab);
      obj.transform.SetParent(List.transform);
      obj.transform.localScale = new Vector3(1f,1f,1f);
      // The 1-based name is the key every FindChild lookup uses.
      obj.name = (i+1).ToString();
      // A copy is made on each pass because the for variable is shared. Capturing i would give 36
      // to every button.
      int j = i+1;
      obj.GetComponent<Button>().onClick.AddListener(() => OnClick_Chara(j));
    }
  }

  /**
   * 監督データに応じて、ビュー部分のデータを設定する
   */
  void SetManagerData(){

    for(int i=0; i<36; i++){

      // Each slot falls into one of three states. A slot flagged in CycleManagerList is shown
      // normally. A slot flagged only in ManagerScoutList is shown greyed out and disabled. Any
      // other slot is shown locked and disabled.
      bool managerExists = GameData.Instance.CycleManagerList[i];

      if(managerExists){
        // スカウト済み
        GameObject CharaImageObj = List.transform.FindChild((i+1).ToString() + "/Image").gameObject;
        if(CharaImageObj != null){
          // The sprite path is built from the manager's PictureId at the same index as the slot.
          CharaImageObj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Manager/" + DbData.Instance.ManagerList[i].PictureId);
        }

        // 名前
        GameObject CharaNameObj = List.transform.FindChild((i+1).ToString() + "/Name").gameObject;
        if(CharaNameObj != null){
          CharaNameObj.GetComponent<Text>().text = DbData.Instance.ManagerList[i].Name;
        }
      }else if(GameData.Instance.ManagerScoutList[i]){
        // 今期スカウト済み
        GameObject CharaImageObj = List.transform.FindChild((i+1).ToString() + "/Image").gameObject;
        if(CharaImageObj != null){
          CharaImageObj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Manager/" + DbData.Instance.ManagerList[i].PictureId);
        }

        //名前
        GameObject CharaNameObj = List.transform.FindChild((i+1).ToString() + "/Name").gameObject;
        if(CharaNameObj != null){
          CharaNameObj.GetComponent<Text>().text = DbData.Instance.ManagerList[i].Name;
        }

        // Frame2を灰色のオーバーレイで表示
        GameObject ManagerFrameObj = List.transform.FindChild((i+1).ToString() + "/Frame2").gameObject;
        if(ManagerFrameObj != null){
          // Greyed out with a light grey at 0.4 alpha over Frame2.
          ManagerFrameObj.GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.4f);
        }

        // ボタンを操作不能に
        GameObject ManagerButtonObj = List.transform.FindChild((i+1).ToString()).gameObject;
        if(ManagerButtonObj != null){
          ManagerButtonObj.GetComponent<Button>().interactable = false;
        }

      } else {
        // 未スカウト
        GameObject ImageObj = List.transform.FindChild((i+1).ToString()).gameObject;
        if(ImageObj != null){
          // 未スカウトアイコン表示
          List.transform.FindChild((i+1).ToString() + "/Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");

          // ボタンを操作不能に
          ImageObj.GetComponent<Button>().interactable = false;
        }
      }
    }

	}

	/**
	 * 現在の監督にFrame2を表示させる
	 */
	void SelectCurrentManager(){

		// Manager is 1-based, so 1 is used to look up ManagerList[0].
		ManagerEntity CurMessageManAry = DbData.Instance.ManagerList[GameData.Instance.Manager -1 ];
		// SerialId is used as the slot name, so it is expected to equal the manager's 1-based
		// position in ManagerList.
		GameObject ManagerFrameObj = List.transform.FindChild(CurMessageManAry.SerialId + "/Frame2").gameObject;

		if(ManagerFrameObj != null) {
			Image frame = ManagerFrameObj.GetComponent<Image>();
			frame.sprite = SelectedFrame2;
			// Keeps the tint but raises alpha so the frame shows; other frames are hidden with
			// alpha 0.
			frame.color = new Color(frame.color.r, frame.color.g, frame.color.b, 255);

			// Here the skill is found by matching SkillId, while the click handlers index
			// ManagerSkillList[SkillId - 1]. Both agree only when skill ids equal their 1-based
			// positions.
			foreach (ManagerSkillEntity skill in DbData.Instance.ManagerSkillList) {
				if (skill.SkillId == CurMessageManAry.SkillId) {
					AbilityText.text = skill.Comment;
					break;
				}
			}

			PersonalityText.text = DbData.Instance.ManagerList[CurMessageManAry.SerialId - 1].Personality;
		}
	}

	/**
   * 戻るボタンコールバック
   */
  public void OnClick_BackButon(){

		SoundManager.Instance.PlaySE("se_cancel", 0f);

    // A PreviousScenesId of 10 returns to the S10_Scout scene; any other value goes to S4_Main.
    if(GameData.Instance.PreviousScenesId == 10){
			SceneUtil.SceneChange("S10_Scout", 0.2f, Color.black);
    } else {
			SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
    }
  }

  /**
   * キャライメージのクリックコールバック
   */
  public void OnClick_Chara(int index){

		SoundManager.Instance.PlaySE("se_click", 0f);

		// Every slot's frame is redrawn below, based on this value.
		selectIndex = index;

		// Runs from 1 to 36, matching the slot names.
		for(int i=1; i < 37; i++){

			GameObject ManagerFrameObj = List.transform.FindChild(i.ToString() + "/Frame2").gameObject;
			Image frame = ManagerFrameObj.GetComponent<Image>();

			// The current manager keeps the SelectedFrame2 style even when another slot is picked.
			// When the picked slot is the current one, this branch wins, and the texts still
			// describe selectIndex.
			if(i == GameData.Instance.Manager) {
				frame.sprite = SelectedFrame2;
				frame.color = new Color(frame.color.r, frame.color.g, frame.color.b, 255);

				// 説明文変更
				ManagerSkillEntity skillEntity = DbData.Instance.ManagerSkillList [DbData.Instance.ManagerList [selectIndex - 1].SkillId - 1];
				AbilityText.text = skillEntity.Comment;
				PersonalityText.text = DbData.Instance.ManagerList [selectIndex - 1].Personality;

			} else if(i == selectIndex) {
				frame.sprite = SelectedFrame;
				frame.color = new Color(frame.color.r, frame.color.g, frame.color.b, 255);

				// 説明文変更
				ManagerSkillEntity skillEntity = DbData.Instance.ManagerSkillList [DbData.Instance.ManagerList [selectIndex - 1].SkillId - 1];
				AbilityText.text = skillEntity.Comment;
				PersonalityText.text = DbData.Instance.ManagerList [selectIndex - 1].Personality;

			} else if (GameData.Instance.ManagerScoutList[i - 1] && !GameData.Instance.CycleManagerList[i - 1]) {
				// 今期スカウト済み

				frame.color = new Color(0.8f, 0.8f, 0.8f, 0.4f);
				frame.sprite = null;

			} else {
				// Alpha 0 hides the frame while keeping its tint.
				frame.color = new Color(frame.color.r, frame.color.g, frame.color.b, 0);
				frame.sprite = null;

			}
		}

		// 現在の監督を選択した場合は起用ボタンを操作不能に
		if (selectIndex == GameData.Instance.Manager) {
			// Employing the manager who is already current is blocked.
			ManagerSelectButton.interactable = false;
		} else {
			ManagerSelectButton.interactable = true;
		}
  }

  /**
   * 起用ボタンコールバック
   */
  public void OnClick_ManagerSelectButton(){

		// Only opens the dialog; the manager changes in OnClick_ConfirmPanelYes.
		SoundManager.Instance.PlaySE("se_click", 0f);

    // 確認ダイヤログ表示
    ConfirmPanel.SetActive(true);
  }

  /**
   * ダイヤログの OK コールバック
   */
  public void OnClick_ConfirmPanelYes(){

		SoundManager.Instance.PlaySE("se_click", 0f);

    ConfirmPanel.SetActive(false);
		// Redraws every slot with selectIndex as the new current manager.
		for (int i = 1; i < 37; i++) {

			GameObject ManagerFrameObj = List.transform.FindChild(i.ToString() + "/Frame2").gameObject;
			Image frame = ManagerFrameObj.GetComponent<Image>();

			if(i == selectIndex) {
				// The newly employed manager gets the current-manager frame.
				frame.sprite = SelectedFrame2;
				frame.color = new Color(frame.color.r, frame.color.g, frame.color.b, 255);

				// 監督を差し替え
				GameData.Instance.Manager = selectIndex;

				// 説明文変更
				ManagerSkillEntity skillEntity = DbData.Instance.ManagerSkillList[DbData.Instance.ManagerList[selectIndex - 1].SkillId - 1];
				AbilityText.text = skillEntity.Comment;
				PersonalityText.text = DbData.Instance.ManagerList[selectIndex - 1].Personality;

			} else {
				// All other frames are hidden here, including the grey overlays. SetManagerData
				// below paints the overlays back.
				frame.color = new Color(frame.color.r, frame.color.g, frame.color.b, 0);
				frame.sprite = null;
			}
		}

		// Reapplies the state styling, such as the grey overlay and disabled buttons, after the
		// loop above cleared it.
		SetManagerData();

		// The selected slot is now the current manager, so employing it again is blocked.
		ManagerSelectButton.interactable = false;
  }

  /**
   * ダイヤログの いいえ コールバック
   */
  public void OnClick_ConfirmPanelNo(){

		SoundManager.Instance.PlaySE("se_cancel", 0f);

    // Closes the dialog without changing selectIndex or the current manager.
    ConfirmPanel.SetActive(false);
  }
}
