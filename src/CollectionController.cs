/*
 * Builds the collection screen from saved unlock flags. On start it uses the previous scene to
 * choose which header and back buttons to show. When the third completion title is not yet set, it
 * recounts the three completion titles from the member, coach and manager flags. It then fills
 * four grids with one instantiated button per entry and leaves only the member grid active. Each
 * entry shows a name and picture when its flag is set, and a lock icon with a disabled button
 * otherwise. A tap goes through an OnClick_* handler to selectChara, which highlights the frame,
 * fills DetailText and records the entry so unSelectChara can clear it when another entry or tab
 * is chosen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CollectionController : MonoBehaviour
{

    /// <summary>
    /// The values 0 to 3 double as positions in TabList, TabImageList and both tab sprite lists, so
    /// those lists must be ordered Member, Coach, Manager, Title.
    /// </summary>
    private enum DisplayType
    {
        Member,
        Coach,
        Manager,
        Title
    }

    public GameObject Head;
    public GameObject StaminaPanel;
    public GameObject BackToMainButton;
    public GameObject BackToTitleButton;
    public GameObject Member;
    public GameObject Coach;
    public GameObject Manager;
    public GameObject Title;

    /// <summary>
    /// Parents of the instantiated entries. Each child is named with its 1-based index, and
    /// selectChara and unSelectChara find it again by that name.
    /// </summary>
    public GameObject MemberField;
    public GameObject CoachField;
    public GameObject ManagerField;
    public GameObject TitleField;

    public GameObject DataPrefab;
    public GameObject TitlePrefab;
    public List<Button> TabList;
    public List<Image> TabImageList;
    /// <summary>
    /// TabSpriteList1 holds each tab's normal look and TabSpriteList2 the look of the open tab.
    /// Both are paired by index with TabImageList.
    /// </summary>
    public List<Sprite> TabSpriteList1;
    public List<Sprite> TabSpriteList2;
    public Text DetailText;

    public Sprite SelectedFrame;
    /// <summary>
    /// The highlighted entry: both fields are null when nothing is highlighted, and they are set
    /// and cleared together. The index is 1-based, like the child names.
    /// </summary>
    DisplayType? preSelectCharaType;
    int? preSelectCharaIndex;

    // Use this for initialization
    void Start()
    {
        // Only the tab images are set here. The tab buttons keep their scene state until a tab
        // handler calls changeButtonInteractable.
        changeTabImage(DisplayType.Member);

        // Opened from the title screen, only the back-to-title button remains. From any other
        // scene, the header, stamina panel and back-to-main button show and an interstitial is
        // requested instead.
        if (SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId != (int)SceneUtil.SceneId.S1_Title)
        {
            BackToTitleButton.SetActive(false);
            Head.SetActive(true);
            StaminaPanel.SetActive(true);

            // インタースティシャルの再生
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
        }
        else
        {
            BackToMainButton.SetActive(false);
        }

        // While the third title flag is set, the recount is skipped and the first two titles keep
        // their saved values.
        if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[2])
        {
            checkUnlockTitle();
        }

        // 広告の再生
        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);

        // Runs after checkUnlockTitle, so the title grid is drawn from the flags it just updated.
        createObject(DisplayType.Member);
        createObject(DisplayType.Coach);
        createObject(DisplayType.Manager);
        createObject(DisplayType.Title);

        // All four grids are built while active. The other three tabs are hidden afterwards, so
        // the member grid shows first, matching the tab image set above.
        Coach.SetActive(false);
        Manager.SetActive(false);
        Title.SetActive(false);
    }

    /// <summary>
    /// Counts every true flag in the member, coach and manager lists, plus one if the completion
    /// reward was taken. It compares the total with MaxCount at three thresholds. Each of the first
    /// three title flags is set when its threshold is reached and cleared when not, and the data is
    /// saved even if no flag changed.
    /// </summary>
    private void checkUnlockTitle(){
        int MaxCount = 419;
        int nowCount = 0;
        for (int i = 0; i < 3; ++i)
        {
            List<bool> list = new List<bool>();
            switch(i)
            {
                case 0:
                    list = SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList;
                    break;
                case 1:
                    list = SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList;
                    break;
                case 2:
                    list = SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList;
                    break;
            }
            foreach(bool b in list){
                if (b)
                {
                    nowCount += 1;
                }
            }
        }
        // The completion reward counts as one more item toward the thresholds.
        if(SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward){
            nowCount += 1;
        }
        Debug.Log(nowCount + " / " + MaxCount);
        for (int i = 0; i < 3; ++i)
        {
            switch (i)
            {
                case 0:
                    // With MaxCount 419, Ceiling(209.5) - 1 = 209, so this title needs nowCount of
                    // 210 or more.
                    if (System.Math.Ceiling(MaxCount * 0.5) - 1 < nowCount)
                    {
                        if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[0])
                            SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[0] = true;
                    }
                    else if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[0])
                        SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[0] = false;
                    break;
                case 1:
                    // Ceiling(335.2) - 1 = 335, so a nowCount of 336 or more sets this title.
                    if (System.Math.Ceiling(MaxCount * 0.8) - 1 < nowCount)
                    {
                        if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[1])
                            SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[1] = true;
                    }
                    else if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[1])
                        SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[1] = false;
                    break;
                case 2:
                    // A nowCount of 419 or more, the full MaxCount, sets the third title.
                    if (MaxCount - 1 < nowCount)
                    {
                        if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[2])
                            SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[2] = true;
                    }
                    else if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[2])
                        SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[2] = false;
                    break;
            }
        }

        SingletonMonoBehaviour<GameData>.Instance.Save();
    }

    /// <summary>
    /// Instantiates a fixed number of entries for one tab under its field. setData receives the
    /// 0-based index, while the child name and the click handler get the 1-based one.
    /// </summary>
    private void createObject(DisplayType type)
    {
        int max = 0;
        GameObject parent = null;
        UnityEngine.Events.UnityAction<int> action = null;
        switch (type)
        {
            case DisplayType.Member:
                // Member gets 347 slots. setData treats slots at or past ConstValue.MemberCount as
                // the special entry rather than reading the collection flags.
                max = 347;
                parent = MemberField;
                action = OnClick_Member;
                break;
            case DisplayType.Coach:
                max = 36;
                parent = CoachField;
                action = OnClick_Coach;
                break;
            case DisplayType.Manager:
                max = 36;
                parent = ManagerField;
                action = OnClick_Manager;
                break;
            // Every other value, which here is only Title, gets 16 slots built from the title
            // prefab.
            default:
                max = 16;
                parent = TitleField;
                action = OnClick_Title;
                break;
        }
        for (int i = 0; i < max; i++)
        {
            GameObject obj;
            if (type == DisplayType.Title)
            {
                obj = (GameObject)Instantiate(TitlePrefab);
            }
            else
            {
                obj = (GameObject)Instantiate(DataPrefab);
            }
            obj.transform.SetParent(parent.transform);
            // The names "1" to max are what selectChara and unSelectChara look up; changing them
            // would break the highlight.
            obj.name = (i + 1).ToString();
            // SetParent keeps world position by default and may rescale the child under a scaled
            // parent, so the local scale is reset to 1.
            obj.transform.localScale = new Vector3(1, 1, 1);
            setData(obj, i, type);

            Button button = obj.GetComponent<Button>();
            // A fresh copy per iteration is needed because a for loop's i is one shared variable.
            // A lambda capturing i directly would give every button the value i has after the
            // loop.
            int index = i + 1;
            button.onClick.AddListener(() => action(index));
        }
    }

    private void setData(GameObject obj, int index, DisplayType type)
    {
        // Slots at or past ConstValue.MemberCount do not read MemberCollectionList. They show
        // member 1752 once the completion reward is taken, and a lock icon with a disabled button
        // before that.
        if (type == DisplayType.Member && ConstValue.MemberCount <= index)
        {
            //作者情報
            if (SingletonMonoBehaviour<GameData>.Instance.IsGetCollectionCompleteReward)
            {
                // Member 1752 supplies both the name and the picture here; selectChara reads its
                // Personality for the same slot.
                obj.transform.FindChild("Name").gameObject.GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.getMember(1752).Name;
                obj.transform.FindChild("BackImage/Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Member/"+SingletonMonoBehaviour<DbData>.Instance.getMember(1752).PicturePath);
            }
            else
            {
                obj.transform.FindChild("BackImage/Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");
                obj.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            List<bool> collections = new List<bool>();
            switch (type)
            {
                case DisplayType.Member:
                    collections = SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList;
                    break;
                case DisplayType.Coach:
                    collections = SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList;
                    break;
                case DisplayType.Manager:
                    collections = SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList;
                    break;
                default:
                    collections = SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList;
                    break;
            }
            // Indexes the saved list directly, so each list needs at least as many entries as
            // createObject makes for that tab.
            if (collections[index])
            {
                switch (type)
                {
                    case DisplayType.Member:
                        // Member data is read at every fifth entry, so slot 2 reads
                        // MemberList[10].
                        obj.transform.FindChild("Name").gameObject.GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.MemberList[index * 5].Name;
                        obj.transform.FindChild("BackImage/Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Member/" + SingletonMonoBehaviour<DbData>.Instance.MemberList[index * 5].PicturePath);
                        break;
                    case DisplayType.Coach:
                        obj.transform.FindChild("Name").gameObject.GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.CoachList[index].Name;
                        obj.transform.FindChild("BackImage/Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Coach/" + SingletonMonoBehaviour<DbData>.Instance.CoachList[index].PictureId);
                        break;
                    case DisplayType.Manager:
                        obj.transform.FindChild("Name").gameObject.GetComponent<Text>().text = SingletonMonoBehaviour<DbData>.Instance.ManagerList[index].Name;
                        obj.transform.FindChild("BackImage/Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Manager/" + SingletonMonoBehaviour<DbData>.Instance.ManagerList[index].PictureId);
                        break;
                    default:
                        // Titles have no name text. The entry's own Image gets the icon, numbered
                        // from 1, so slot 0 loads icon_title_1.
                        obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Title/icon_title_" + (index + 1).ToString());
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case DisplayType.Member:
                    case DisplayType.Coach:
                    case DisplayType.Manager:
                        obj.transform.FindChild("BackImage/Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");
                        break;
                    default:
                        obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");
                        break;
                }
                // Locked entries cannot be clicked, so their OnClick_* handler and selectChara
                // never run for them.
                obj.GetComponent<Button>().interactable = false;
            }
        }
    }

    /// <summary>
    /// Gives the tab at the enum's position its TabSpriteList2 sprite and every other tab its
    /// TabSpriteList1 sprite. The loop runs over TabSpriteList1.Count, so TabImageList and
    /// TabSpriteList2 need at least that many entries.
    /// </summary>
    private void changeTabImage(DisplayType displayType)
    {
        for (int i = 0; i < TabSpriteList1.Count; ++i)
        {
            if (i == (int)displayType)
            {
                TabImageList[i].sprite = TabSpriteList2[i];
            }
            else
            {
                TabImageList[i].sprite = TabSpriteList1[i];
            }
        }
    }

    /// <summary>
    /// Disables the open tab's button and enables all others, so pressing the tab that is already
    /// open does nothing. A property is written only when its value differs.
    /// </summary>
    private void changeButtonInteractable(DisplayType displayType)
    {
        for (int i = 0; i < TabList.Count; ++i)
        {
            if (i == (int)displayType)
            {
                if (TabList[i].interactable)
                {
                    TabList[i].interactable = false;
                }
            }
            else
            {
                if (!TabList[i].interactable)
                {
                    TabList[i].interactable = true;
                }
            }
        }
    }

    /// <summary>
    /// index is 1-based to match the child name, and the list lookups subtract 1. Member, coach and
    /// manager entries use a frame named Frame2, while titles use one named Frame.
    /// </summary>
    private void selectChara(DisplayType displayType, int index)
    {
        unSelectChara();
        Image image;
        switch (displayType)
        {
            case DisplayType.Member:
                image = MemberField.transform.FindChild(index.ToString() + "/Frame2").gameObject.GetComponent<Image>();
                break;
            case DisplayType.Coach:
                image = CoachField.transform.FindChild(index.ToString() + "/Frame2").gameObject.GetComponent<Image>();
                break;
            case DisplayType.Manager:
                image = ManagerField.transform.FindChild(index.ToString() + "/Frame2").gameObject.GetComponent<Image>();
                break;
            default:
                image = TitleField.transform.FindChild(index.ToString() + "/Frame").gameObject.GetComponent<Image>();
                break;
        }
        image.sprite = SelectedFrame;
        // Alpha 1 makes the frame visible; unSelectChara sets it back to 0.
        image.color = new Color(image.color.r, image.color.g, image.color.b, 1f);
        switch (displayType)
        {
            case DisplayType.Member:
                // A 1-based index above MemberCount is the same slot that setData treats as
                // special. Otherwise the stride of 5 applies to index - 1, so index 3 reads
                // MemberList[10], the same entry setData used for that slot.
                if (ConstValue.MemberCount < index)
                {
                    DetailText.text = SingletonMonoBehaviour<DbData>.Instance.getMember(1752).Personality;
                }
                else
                {
                    DetailText.text = SingletonMonoBehaviour<DbData>.Instance.MemberList[(index - 1) * 5].Personality;
                }
                break;
            case DisplayType.Coach:
                DetailText.text = SingletonMonoBehaviour<DbData>.Instance.CoachList[index - 1].Personality;
                break;
            case DisplayType.Manager:
                DetailText.text = SingletonMonoBehaviour<DbData>.Instance.ManagerList[index - 1].Personality;
                break;
            default:
                DetailText.text = SingletonMonoBehaviour<DbData>.Instance.TitleList[index - 1].Comment;
                break;
        }
        // Stored last so that unSelectChara, at the start of the next selection, finds this frame.
        preSelectCharaType = displayType;
        preSelectCharaIndex = index;
    }

    private void unSelectChara()
    {
        Image image;
        // Does nothing when no entry is highlighted, which includes the first tap after a tab
        // switch.
        if (preSelectCharaType != null && preSelectCharaIndex != null)
        {
            switch (preSelectCharaType)
            {
                case DisplayType.Member:
                    image = MemberField.transform.FindChild(preSelectCharaIndex.ToString() + "/Frame2").gameObject.GetComponent<Image>();
                    break;
                case DisplayType.Coach:
                    image = CoachField.transform.FindChild(preSelectCharaIndex.ToString() + "/Frame2").gameObject.GetComponent<Image>();
                    break;
                case DisplayType.Manager:
                    image = ManagerField.transform.FindChild(preSelectCharaIndex.ToString() + "/Frame2").gameObject.GetComponent<Image>();
                    break;
                default:
                    image = TitleField.transform.FindChild(preSelectCharaIndex.ToString() + "/Frame").gameObject.GetComponent<Image>();
                    break;
            }
            // The frame is hidden, its sprite dropped and the selection fields cleared.
            image.color = new Color(image.color.r, image.color.g, image.color.b, 0f);
            image.sprite = null;
            preSelectCharaType = null;
            preSelectCharaIndex = null;
        }
    }

    /// <summary>
    /// Each tab handler follows the same order: sound, tab images, tab buttons, clear the
    /// highlight, then show only its own grid.
    /// </summary>
    public void OnClick_MemberButton()
    {
        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //Member表示
        changeTabImage(DisplayType.Member);
        changeButtonInteractable(DisplayType.Member);

        //Detailの初期化
        unSelectChara();
        Member.SetActive(true);
        Coach.SetActive(false);
        Manager.SetActive(false);
        Title.SetActive(false);

        // The tab switch clears the highlight, the stored selection and the detail text.
        DetailText.text = string.Empty;
    }

    public void OnClick_CoachButton()
    {
        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //Coach表示
        changeTabImage(DisplayType.Coach);
        changeButtonInteractable(DisplayType.Coach);

        //Detailの初期化
        unSelectChara();
        Coach.SetActive(true);
        Member.SetActive(false);
        Manager.SetActive(false);
        Title.SetActive(false);

        // Cleared here as well, so no text stays behind from an entry in the grid that was just
        // hidden.
        DetailText.text = string.Empty;
    }

    public void OnClick_ManagerButton()
    {
        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //Manager表示
        changeTabImage(DisplayType.Manager);
        changeButtonInteractable(DisplayType.Manager);

        //Detailの初期化
        unSelectChara();
        Manager.SetActive(true);
        Member.SetActive(false);
        Coach.SetActive(false);
        Title.SetActive(false);

        DetailText.text = string.Empty;
    }

    public void OnClick_TitlesButton()
    {
        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //Title表示
        changeTabImage(DisplayType.Title);
        changeButtonInteractable(DisplayType.Title);

        //Detailの初期化
        unSelectChara();
        Member.SetActive(false);
        Coach.SetActive(false);
        Manager.SetActive(false);
        Title.SetActive(true);

        DetailText.text = string.Empty;
    }

    /// <summary>
    /// num is the 1-based index bound in createObject. Tapping the entry that is already
    /// highlighted returns early, with no sound and no redraw.
    /// </summary>
    public void OnClick_Member(int num)
    {
        if (preSelectCharaType == DisplayType.Member && preSelectCharaIndex == num)
            return;

        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //詳細表示
        selectChara(DisplayType.Member, num);
    }

    /// <summary>
    /// Same guard as OnClick_Member. The match needs both type and index, so coach 3 and manager 3
    /// are different selections.
    /// </summary>
    public void OnClick_Coach(int num)
    {
        if (preSelectCharaType == DisplayType.Coach && preSelectCharaIndex == num)
            return;

        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //詳細表示
        selectChara(DisplayType.Coach, num);
    }

    public void OnClick_Manager(int num)
    {
        if (preSelectCharaType == DisplayType.Manager && preSelectCharaIndex == num)
            return;

        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //詳細表示
        selectChara(DisplayType.Manager, num);
    }

    /// <summary>
    /// Titles use the same guard, but selectChara fills DetailText from TitleList's Comment instead
    /// of a Personality.
    /// </summary>
    public void OnClick_Title(int num)
    {
        if (preSelectCharaType == DisplayType.Title && preSelectCharaIndex == num)
            return;

        //SE
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CLICK);

        //詳細表示
        selectChara(DisplayType.Title, num);
    }

    /// <summary>
    /// BackButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_BackButton()
    {
        // SEの再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CANCEL);

        // S16 Othersに切り替える
        SceneUtil.SceneChange(SceneUtil.SCENE_NAME_OTHERS);
    }

    /// <summary>
    /// BackToMainButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_BackToMainButton()
    {
        // SEの再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CANCEL);

        // S4 Main画面に切り替える
        SceneUtil.SceneChange("S4_Main");
    }

    /// <summary>
    /// BackToTitleButton をクリックしたときに呼ばれるメソッド
    /// </summary>
    public void OnClick_BackToTitleButton()
    {
        // SEの再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SceneUtil.SE_CANCEL);

        // 広告の非表示
        if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
            SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);

        // BGMの再生を止める
        SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();

        // Title画面に切り替える
        SceneUtil.SceneChange(SceneUtil.SCENE_NAME_TITLE);
    }
}
