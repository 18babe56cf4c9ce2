/*
 * Sets up the event scene and hands off to EventNextScenesProcess. On start it brings back the
 * ads, records scene id 6 and loads a TextController. For a random event it loads a generated
 * RandomEvent scenario and the member's sprite; otherwise it loads the messages of
 * GameData.EventList. IsEndEvent is saved as false before the scenario is built and saved as true
 * afterwards, so the stored game shows whether setup finished. A click after all text is shown
 * starts EventNextScenesProcess, which reads the match flag set here.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class EventController : MonoBehaviour
{
    public GameObject MemberImageObj; // 画像切り替え用のオブジェクト
    public Image MemberImage; // 画像切り替え用
    public GameObject EventTextObj;
    private TextController textController;
    private List<EventEntity> eventList; // イベントリスト
    /// <summary>
    /// Set on the first accepted click, so clicks in later frames cannot start the scene transition
    /// a second time.
    /// </summary>
    private bool lockFlg;

    private void Start()
    {
        // 下部バナーが表示されていない場合、再表示する
        if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
        {
            SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
        }

        // インタースティシャルを表示する
        SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);

        // 現在のシーン番号を保持
        SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = 6;

        // イベント終了フラグをリセット
        SingletonMonoBehaviour<GameData>.Instance.IsEndEvent = false;
        SingletonMonoBehaviour<GameData>.Instance.Save();

        if (SingletonMonoBehaviour<GameData>.Instance.IsRandomEvent)
        {
            var randomEvent = new RandomEvent();
            var scenario = randomEvent.RandomEventStart();
            // メンバー画像変更
            var memberPicturePath = randomEvent.GetMemeberPicturePath();
            // The picture path is read after RandomEventStart because updateStatus stores it while
            // building the scenario.
            MemberImage.sprite = Resources.Load<Sprite>("Sprites/Common/Member/" + memberPicturePath);

            textController = gameObject.GetComponent<TextController>();
            textController.SetScenarios(scenario);
        }
        else
        {
            eventList = SingletonMonoBehaviour<GameData>.Instance.EventList;
            // With an empty list, textController stays unassigned and Update takes the click at
            // once.
            if (0 < eventList.Count)
            {
                var scenario = new List<string>();
                var pictureIdList = new List<string>();
                foreach (var eventItem in eventList)
                {
                    // Events with an enemy team add no text and only raise the match flag, so a
                    // list holding nothing but such events gives an empty scenario.
                    if (eventItem.EnemyTeamId == 0 || eventItem.EnemyTeamId == null)
                    {
                        scenario.Add(eventItem.Message);
                        pictureIdList.Add(eventItem.PictureId);
                    }
                    else
                    {
                        // 試合シーンへ遷移するフラグ
                        SingletonMonoBehaviour<GameData>.Instance.IsMoveMatchScene = true;
                    }
                }

                textController = gameObject.GetComponent<TextController>();
                // Picture ids and messages are added in the same loop, so the two lists line up by
                // index.
                textController.SetPicturePathList(pictureIdList);
                textController.SetScenarios(scenario);
            }
        }

        // シーンエンド
        SingletonMonoBehaviour<GameData>.Instance.IsEndEvent = true;
        SingletonMonoBehaviour<GameData>.Instance.Save();
    }

    private void Update()
    {
        // A missing TextController counts as finished text, so with no scenario the first click
        // continues at once.
        if ((textController == null || textController.IsCompleteDisplayAllTexts) && Input.GetMouseButtonDown(0) && !lockFlg)
        {
            lockFlg = true;
            gameObject.GetComponent<EventNextScenesProcess>().NextScenesProcess();
        }
    }
}
