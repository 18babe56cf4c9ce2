/*
 * Pages through TutorialImageList by swapping Background's sprite, starting at index 0 with the
 * previous button disabled. Start sets no sprite, so the first page is whatever Background already
 * shows in the scene. Going past the last image, or closing, leaves through SceneChange.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class TutorialController : MonoBehaviour
{

    [SerializeField] public string MainScenesName = null;
    [SerializeField] public string OthersScenesName = null;
    [SerializeField] public Button PrevButton = null;
    [SerializeField] public Button NextButton = null;
    [SerializeField] public Image Background = null;
    [SerializeField] public List<Sprite> TutorialImageList = null;

    private int pageIndex;

    void Start()
    {
        pageIndex = 0;

        PrevButton.interactable = false;
    }

    public void OnClick_NextButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

        // An index equal to Count means the last image has been passed: with three images,
        // pressing next on index 2 gives 3 and leaves the scene.
        pageIndex++;
        PrevButton.interactable = true;

        if (pageIndex < TutorialImageList.Count)
        {
            Background.sprite = TutorialImageList[pageIndex];
        }
        else
        {
            SceneChange();
        }
    }

    public void OnClick_PrevButton()
    {
        // Keeps the index from going below 0.
        if (pageIndex <= 0) return;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

        pageIndex--;
        Background.sprite = TutorialImageList[pageIndex];

        if (pageIndex <= 0)
        {
            PrevButton.interactable = false;
        }
    }

    public void OnClick_CloseButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

        SceneChange();
    }

    private void SceneChange()
    {
        // A CurrentScenesId of 16 selects OthersScenesName; every other value selects
        // MainScenesName.
        if (SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId == 16)
        {
            SceneUtil.SceneChange(OthersScenesName, 0.2f, Color.black);
        }
        else
        {
            SceneUtil.SceneChange(MainScenesName, 0.2f, Color.black);
        }
    }
}
