/*
 * Shows the tutorial pages for a given turn as a stack of UI pages. DisplayTutorial gathers that
 * turn's entries into tutorialList, and SetTutorial creates one page per entry under a shared
 * panel, with the first entry on top. Next hides the current page to reveal the one beneath it,
 * and Prev shows the one above again. When no page is left active, the entry's group is unlocked,
 * the turn is marked as read, the data is saved and OnClick_TutorialCloseButton fires.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// チュートリアル用パネル
/// </summary>
public class TutorialPanelController : MonoBehaviour
{
    /// <summary>
    /// チュートリアルのパネルの親
    /// </summary>
    public Transform Parent;

    /// <summary>
    /// チュートリアルパネル
    /// </summary>
    public GameObject TutorialPanelPrefab;

    /// <summary>
    /// チュートリアルのプレハブ
    /// </summary>
    public GameObject TutorialPrefab;

    /// <summary>
    /// 表示したチュートリアルのオブジェクトリスト
    /// </summary>
    List<GameObject> objList;

    /// <summary>
    /// 表示するチュートリアルのリスト
    /// </summary>
    List<TutorialEntity> tutorialList;

    /// <summary>
    /// 親に戻るボタンを押した時のアクション
    /// </summary>
    public System.Action OnClick_TutorialCloseButton = () => { };

    /// <summary>
    /// チュートリアルを表示するか
    /// </summary>
    /// <param name="turn">現在のターン数</param>
    public bool IsDisplayTutorial(int turn)
    {
        //チュートリアルを見たくない 又は 該当のターンではチュートリアルを表示している
        if (!GameData.Instance.ShowTutorial || GameData.Instance.IsReadTutorialThisTurn)
        {
            // Finishing or closing the pages sets this flag, so this returns false for as long as
            // it stays set.
            return false;
        }

        //チュートリアルを表示するかチェック
        foreach (TutorialEntity entity in DbData.Instance.TutorialList)
        {
            // One matching entry is enough; for example, turn 3 with entries for turns 1 and 3
            // returns true on the second entry.
            if (turn == entity.Turn)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// チュートリアル
    /// </summary>
    /// <param name="turn">現在のターン数</param>
    public void DisplayTutorial(int turn)
    {
        // Rebuilt on every call and keeps only the entries for this turn, in list order; if there
        // are none, no UI is created.
        tutorialList = new List<TutorialEntity>();

        //チュートリアルを表示するかチェック
        foreach (TutorialEntity entity in DbData.Instance.TutorialList)
        {
            if (turn == entity.Turn)
            {
                tutorialList.Add(entity);
            }
        }

        //チュートリアルを表示
        if (0 < tutorialList.Count)
        {
            SetTutorial();
        }
    }

    /// <summary>
    /// チュートリアルを表示
    /// </summary>
    void SetTutorial()
    {
		RectTransform rect;
        GameObject tutorialObj;

        // Reset on every call; the button handlers index it with the same indices as tutorialList.
        objList = new List<GameObject>();

        //チュートリアルのパネル
        GameObject tutorialPanelObj = Instantiate(TutorialPanelPrefab);
        tutorialPanelObj.transform.SetParent(Parent);
        tutorialPanelObj.transform.localScale = new Vector3(1f, 1f, 1f);

        rect = tutorialPanelObj.GetComponent<RectTransform>();
        // Zero offsets put the rect's edges exactly on its anchors.
        rect.offsetMax = new Vector2(0f, 0f);
        rect.offsetMin = new Vector2(0f, 0f);


        //チュートリアルを表示
        for (int i=tutorialList.Count-1; 0<=i; i--)
        {
            //チュートリアル
            tutorialObj = Instantiate(TutorialPrefab);
            // Pages are built from the last entry down, so entry 0 becomes the last child and is
            // drawn above the rest; three entries give children 2, 1, 0 with 0 on top.
            tutorialObj.transform.SetParent(tutorialPanelObj.transform);
            tutorialObj.transform.localScale = new Vector3(1f, 1f, 1f);

            rect = tutorialObj.GetComponent<RectTransform>();
            rect.offsetMax = new Vector2(0f, 0f);
            rect.offsetMin = new Vector2(0f, 0f);

            //画像
			tutorialObj.transform.FindChild("Image").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Tutorial/" + tutorialList[i].PicturePath);

            //「戻るボタン」に「OnClick_PrevButton」メソッドを登録
            int index = i;
            // The copy binds each listener to its own page; capturing i directly would give every
            // listener the value i has after the loop.
            tutorialObj.transform.FindChild("PrevButton").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => { OnClick_PrevButton(index); });
            // The first page has no earlier page, so Prev is disabled; otherwise
            // OnClick_PrevButton would read objList[-1].
            if(i == 0)
            {
                tutorialObj.transform.FindChild("PrevButton").GetComponent<UnityEngine.UI.Button>().interactable = false;
            }

            //「次へボタン」に「OnClick_NextButton」メソッドを登録
            tutorialObj.transform.FindChild("NextButton").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => { OnClick_NextButton(index); });

            //「閉じるボタン」に「OnClick_CloseButton」メソッドを登録
            tutorialObj.transform.FindChild("CloseButton").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => { OnClick_CloseButton(index); });

            // Pages are added in reverse here; the Reverse below makes objList[i] match
            // tutorialList[i] again.
            objList.Add(tutorialObj);
        }

        //反転させる
        objList.Reverse();
    }

    /// <summary>
    /// 「戻るボタン」を押した時の処理
    /// </summary>
    public void OnClick_PrevButton(int index)
    {
        //キャンセル音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);

        //表示
        objList[index-1].SetActive(true);
    }

    /// <summary>
    /// 「次へボタン」を押した時の処理
    /// </summary>
    public void OnClick_NextButton(int index)
    {
        //決定音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);

        //チュートリアルを閉じる
        objList[index].SetActive(false);

        //まだ表示するチュートリアルが残っているなら処理を終了
        foreach (GameObject obj in objList)
        {
            // With three pages, Next on pages 0 and 1 returns here, and Next on page 2 falls
            // through to finish the tutorial.
            if (obj.activeInHierarchy)
            {
                return;
            }
        }

        //チュートリアル開放
        GameData.Instance.TutorialUnlockList[tutorialList[index].GroupId-1] = true;

        //次ターンまで、チュートリアルを読んだ事にする。
        GameData.Instance.IsReadTutorialThisTurn = true;

        // Saves the group unlock (GroupId 1 maps to slot 0) together with the read flag, before
        // the owner is notified.
        GameData.Instance.Save();

        OnClick_TutorialCloseButton();
    }

    /// <summary>
    /// 「閉じるボタン」を押した時の処理
    /// </summary>
    public void OnClick_CloseButton(int index)
    {
        //キャンセル音再生
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);

        //閉じる
        foreach (GameObject obj in objList)
        {
            // Hides every visible page at once, so Close from any page ends the tutorial.
            if (obj.activeInHierarchy)
            {
                obj.SetActive(false);
            }
        }

        //チュートリアル開放
        GameData.Instance.TutorialUnlockList[tutorialList[index].GroupId-1] = true;

        //次ターンまで、チュートリアルを読んだ事にする。
        GameData.Instance.IsReadTutorialThisTurn = true;

        // These are the same finishing steps as the last Next, so closing early still unlocks the
        // group and marks the turn as read.
        GameData.Instance.Save();

        OnClick_TutorialCloseButton();
    }
}
