/*
 * Decides where play goes after training. The current turn's DbData events are chosen by
 * condition: 0 always, 1 when the match result recorded for JudgeTurn is true, and 5 when it is
 * false or missing. Chosen events are stored in GameData.EventList and lead to the event or match
 * scene. With none, a roll starts a random event 60% of the time; otherwise the turn advances and
 * the new turn's condition-4 events or the main scene follow. When resuming from a continue,
 * IsContinueScene is cleared and the turn's BGM is passed unless it is already playing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TrainingNextScenesProcess : MonoBehaviour
{

    public void NextScenesProcess()
    {
        // イベントリストから対象ターンのイベントを抽出
        var eventList = new List<EventEntity>();
        // Events are collected in two passes, so condition-0 events come before conditions 1 and
        // 5, and the first entry decides the next scene.
        var eventListByTurn = new List<EventEntity>();
        foreach (var eventItem in SingletonMonoBehaviour<DbData>.Instance.EventList)
        {
            if (eventItem.HappenTurn == SingletonMonoBehaviour<GameData>.Instance.Turn)
            {
                eventList.Add(eventItem);
            }
        }

        // 該当イベントがあるか
        if (eventList.Count != 0)
        {
            // 無条件はイベント発生
            foreach (var eventItem in eventList)
            {
                if (eventItem.Condition == 0)
                {
                    eventListByTurn.Add(eventItem);
                }
            }

            // 判定ターン試合の結果がついているイベントを判別
            foreach (var eventItem in eventList)
            {
                // Events without a JudgeTurn are added only through the condition-0 pass above.
                if (eventItem.JudgeTurn != null)
                {
                    // 試合の結果がtrueならイベント発生
                    if (CheckMatchResult(eventItem.JudgeTurn.Value))
                    {
                        if (eventItem.Condition == 1)
                        {
                            eventListByTurn.Add(eventItem);
                        }
                    }
                    else
                    {
                        if (eventItem.Condition == 5)
                        {
                            eventListByTurn.Add(eventItem);
                        }
                    }
                }
            }
        }

        // リストに値が入ってたらイベントを発生
        if (0 < eventListByTurn.Count)
        {
            // Clearing the scout flag on an April member turn means EventNextScenesProcess later
            // takes its promotion and new-member branch for this turn.
            switch (SingletonMonoBehaviour<GameData>.Instance.Turn)
            {
                // ターン開始前のスカウトイベント回収
                case ConstValue.AddAprilMembersTurn1:
                case ConstValue.AddAprilMembersTurn2:
                    if (SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent)
                    {
                        SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent = false;
                    }
                    break;
            }

            // イベントシーンへ遷移
            SingletonMonoBehaviour<GameData>.Instance.EventList = eventListByTurn;

            // 敵がいない(自主トレ、ミーティング)
            var enemyTeamId = eventListByTurn[0].EnemyTeamId;
            // Only the first selected event decides between the event scene and the match scene;
            // an enemy id of 0 or null means no opponent, as in EventController, while any other
            // value goes to the match scene.
            if (enemyTeamId == 0 || enemyTeamId == null)
            {
                // The continue flag is cleared and saved before the change, so the BGM is chosen
                // again only on the first transition after resuming.
                if (SingletonMonoBehaviour<GameData>.Instance.IsContinueScene)
                {
                    SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = false;
                    SingletonMonoBehaviour<GameData>.Instance.Save();

                    // BGMを指定する
                    var nextBgm = SingletonMonoBehaviour<GameData>.Instance.GetBgmByCurrentTurn();
                    if (SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm != null && SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm.Equals(nextBgm))
                    {
                        SceneUtil.SceneChange("S6_Event", 0.2f, Color.black);
                    }
                    else
                    {
                        SceneUtil.SceneChange("S6_Event", nextBgm, 0.2f, Color.black);
                    }
                }
                else
                {
                    SingletonMonoBehaviour<GameData>.Instance.Save();
                    SceneUtil.SceneChange("S6_Event", 0.2f, Color.black);
                }
            }
            // 敵がいる場合(試合)
            else
            {
                if (SingletonMonoBehaviour<GameData>.Instance.IsContinueScene)
                {
                    SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = false;
                    SingletonMonoBehaviour<GameData>.Instance.Save();

                    // BGMを指定する
                    var nextBgm = SingletonMonoBehaviour<GameData>.Instance.GetBgmByCurrentTurn();
                    if (SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm != null && SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm.Equals(nextBgm))
                    {
                        SceneUtil.SceneChange("S12_Match", 0.2f, Color.black);
                    }
                    else
                    {
                        SceneUtil.SceneChange("S12_Match", nextBgm, 0.2f, Color.black);
                    }
                }
                else
                {
                    SingletonMonoBehaviour<GameData>.Instance.Save();
                    SceneUtil.SceneChange("S12_Match", 0.2f, Color.black);
                }
            }
        }

        // 6割の確率でランダムイベント
        else
        {
            // Range(1, 101) gives 1–100. Values 61–100 (40%) advance the turn here and 1–60 (60%)
            // start a random event.
            var randNum = UnityEngine.Random.Range(1, 101);
            if (60 < randNum)
            {
                switch (SingletonMonoBehaviour<GameData>.Instance.Turn)
                {
                    // ターン開始前のスカウトイベント回収
                    case ConstValue.AddAprilMembersTurn1:
                    case ConstValue.AddAprilMembersTurn2:
                        if (SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent)
                        {
                            SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent = false;
                        }
                        break;
                }
                // ターンを進める
                GameDataUpdate.NextTurnWithLogic();

                // イベントリストから対象ターンのイベントを抽出
                var eventList2 = new List<EventEntity>();
                var eventListByTurn2 = new List<EventEntity>();
                foreach (var eventItem in SingletonMonoBehaviour<DbData>.Instance.EventList)
                {
                    if (eventItem.HappenTurn == SingletonMonoBehaviour<GameData>.Instance.Turn)
                    {
                        eventList2.Add(eventItem);
                    }
                }
                // 対象ターンのイベント抽出
                if (0 < eventList2.Count)
                {
                    foreach (var eventItem in eventList2)
                    {
                        if (eventItem.Condition == 4)
                        {
                            eventListByTurn2.Add(eventItem);
                        }
                    }
                }

                if (0 < eventListByTurn2.Count)
                {
                    // イベントシーンへ遷移
                    SingletonMonoBehaviour<GameData>.Instance.EventList = eventListByTurn2;

                    // BGMを指定する
                    var nextBgm = SingletonMonoBehaviour<GameData>.Instance.GetBgmByCurrentTurn();
                    if (SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm != null && SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm.Equals(nextBgm))
                    {
                        SceneUtil.SceneChange("S6_Event", 0.2f, Color.black);
                    }
                    else
                    {
                        SceneUtil.SceneChange("S6_Event", nextBgm, 0.2f, Color.black);
                    }
                }
                else
                {
                    if (SingletonMonoBehaviour<GameData>.Instance.IsContinueScene)
                    {
                        SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = false;
                        SingletonMonoBehaviour<GameData>.Instance.Save();

                        // BGMを指定する
                        var nextBgm = SingletonMonoBehaviour<GameData>.Instance.GetBgmByCurrentTurn();
                        if (SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm != null && SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm.Equals(nextBgm))
                        {
                            SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
                        }
                        else
                        {
                            SceneUtil.SceneChange("S4_Main", nextBgm, 0.2f, Color.black);
                        }
                    }
                    else
                    {
                        SingletonMonoBehaviour<GameData>.Instance.Save();
                        SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
                    }
                }
            }
            // 6割をランダムイベント
            else
            {
                // The flag tells EventController to build a RandomEvent instead of reading
                // GameData.EventList; EventNextScenesProcess clears it on the way out of the event.
                SingletonMonoBehaviour<GameData>.Instance.IsRandomEvent = true;

                // Same continue handling as above, leading to the random event scene.
                if (SingletonMonoBehaviour<GameData>.Instance.IsContinueScene)
                {
                    SingletonMonoBehaviour<GameData>.Instance.IsContinueScene = false;
                    SingletonMonoBehaviour<GameData>.Instance.Save();

                    // BGMを指定する
                    var nextBgm = SingletonMonoBehaviour<GameData>.Instance.GetBgmByCurrentTurn();
                    if (SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm != null && SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm.Equals(nextBgm))
                    {
                        SceneUtil.SceneChange("S6_Event", 0.2f, Color.black);
                    }
                    else
                    {
                        SceneUtil.SceneChange("S6_Event", nextBgm, 0.2f, Color.black);
                    }
                }
                else
                {
                    SingletonMonoBehaviour<GameData>.Instance.Save();
                    SceneUtil.SceneChange("S6_Event", 0.2f, Color.black);
                }
            }
        }
    }

    // 過去の試合結果を確認
    private bool CheckMatchResult(int judgeTurn)
    {
        // The result sits at the same index as judgeTurn in MatchTurnList, so the two lists must
        // stay parallel. A turn with no recorded match returns false, which lets condition-5
        // events fire.
        if (SingletonMonoBehaviour<GameData>.Instance.MatchTurnList.Contains(judgeTurn))
        {
            return SingletonMonoBehaviour<GameData>.Instance.MatchResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTurnList.IndexOf(judgeTurn)];
        }
        return false;
    }
}
