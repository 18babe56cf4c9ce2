/*
 * Settles a finished match and chooses the next scene. Pending match points are moved into the
 * total, and the win or loss is recorded through setMatchResult. Events due this turn are then
 * filtered by Condition: 3 after a win, 2 after a loss. If any remain, they replace
 * GameData.EventList and the event scene loads without advancing the turn. Otherwise the turn
 * advances, and events due on the new turn with Condition 4 are loaded; on the two April-member
 * turns, members are promoted and added first. If there are no such events, the main scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MatchNextScenesProcess : MonoBehaviour {

	/// <summary>
	/// Points move only when nonzero. MatchGetPoint is then cleared so a repeated call cannot add
	/// it twice. The header is refreshed only if one exists in the scene.
	/// </summary>
	public void NextScenesPocess () {
          if(SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint != 0){
               SingletonMonoBehaviour<GameData>.Instance.Point += SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint;
               if(FindObjectOfType<HeaderController>() != null){
                    FindObjectOfType<HeaderController>().DisplayPoint();
               }
               SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint = 0;
          }
          SingletonMonoBehaviour<GameData>.Instance.IsEndMatch = false;
          List<EventEntity> eventEntityList = new List<EventEntity>();

          //発生予定のbossバトルイベント
          List<EventEntity> bossBattleEventList = new List<EventEntity>();
          // Collects events from DbData due on the current turn, before it advances. The filters
          // below pick from this list.
          foreach (EventEntity eventData in SingletonMonoBehaviour<DbData>.Instance.EventList)
          {
               if(eventData.HappenTurn == SingletonMonoBehaviour<GameData>.Instance.Turn){
                    eventEntityList.Add(eventData);
               }
          }
          
          if(SingletonMonoBehaviour<GameData>.Instance.IsMatchWin){
               setMatchResult(true);
               if(0 != eventEntityList.Count){
                    foreach (EventEntity eventData in eventEntityList)
                    {
                         if(eventData.Condition == 3){
                              bossBattleEventList.Add(eventData);
                         }
                    }
               }

               // After a win, only turn 267 sets IsGotoDraftScene. After a loss, the listed turns
               // set it, while 238, 239 and all other turns leave it unchanged.
               switch(SingletonMonoBehaviour<GameData>.Instance.Turn){
               case 267:
                    SingletonMonoBehaviour<GameData>.Instance.IsGotoDraftScene = true;
                    break;
               default:
                    break;
               }
          }else{
               setMatchResult(false);
               if(0 != eventEntityList.Count){
                    foreach (EventEntity eventData in eventEntityList)
                    {
                         if(eventData.Condition == 2){
                              bossBattleEventList.Add(eventData);
                         }
                    }
               }
               switch(SingletonMonoBehaviour<GameData>.Instance.Turn){
               case 238:
                    break;
               case 239:
                    break;
               case 258:
               case 261:
               case 263:
               case 265:
               case 267:
               case 243:
               case 245:
               case 247:
               case 237:
               case 240:
                    SingletonMonoBehaviour<GameData>.Instance.IsGotoDraftScene = true;
                    break;
               default:
                    break;
               }
          }

          // When events are found, the turn is not advanced here, and the single-argument
          // SceneChange overload is used.
          if(0 != bossBattleEventList.Count){
               SingletonMonoBehaviour<GameData>.Instance.EventList = bossBattleEventList;
               SceneUtil.SceneChange("S6_Event");
          }else{
               // ターンを進める
               GameDataUpdate.NextTurnWithLogic();
               List<EventEntity> tempEventEntityList = new List<EventEntity>();
               List<EventEntity> acquireEventEntityList = new List<EventEntity>();

               // 発生予定のランダムイベント
               foreach (EventEntity eventData in SingletonMonoBehaviour<DbData>.Instance.EventList)
               {
                    if(eventData.HappenTurn == SingletonMonoBehaviour<GameData>.Instance.Turn){
                         tempEventEntityList.Add(eventData);
                    }
               }
               if(0 < tempEventEntityList.Count){
                    foreach (EventEntity eventData in tempEventEntityList)
                    {
                         if(eventData.Condition == 4){
                              acquireEventEntityList.Add(eventData);
                         }
                    }
               }

               if(0 < acquireEventEntityList.Count){
                    SingletonMonoBehaviour<GameData>.Instance.EventList = acquireEventEntityList;
                    // On either April-member turn, PromotionMembers runs before AddAprilMembers,
                    // and IsScoutEvent is set before the event scene loads.
                    switch(SingletonMonoBehaviour<GameData>.Instance.Turn){
                    case ConstValue.AddAprilMembersTurn1:
                    case ConstValue.AddAprilMembersTurn2:
                         GameDataUpdate.PromotionMembers();
                         GameDataUpdate.AddAprilMembers();
                         SingletonMonoBehaviour<GameData>.Instance.IsScoutEvent = true;
                         break;
                    }

                    SceneUtil.SceneChange("S6_Event", 0.2f, Color.black);
               }else{
                    // nextBgm is passed to SceneChange only when it differs from the track
                    // playing. A null CurrentBgm counts as different, so the overload that takes
                    // nextBgm is used.
                    string nextBgm = SingletonMonoBehaviour<GameData>.Instance.GetBgmByCurrentTurn();
                    if(SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm != null && SingletonMonoBehaviour<SoundManager>.Instance.CurrentBgm.Equals(nextBgm)){
                         SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
                    }else{
                         SceneUtil.SceneChange("S4_Main", nextBgm, 0.2f, Color.black);
                    }
               }
          }
     }

     /// <summary>
     /// Stores the result at the index the current turn has in MatchTurnList, and separately at its
     /// index in MatchTitleList. For example, if Turn is entry 2 of MatchTitleList, then
     /// MatchEventResultList[2] = result. A turn in neither list leaves both result lists
     /// unchanged.
     /// </summary>
     private void setMatchResult(bool result){

          if(SingletonMonoBehaviour<GameData>.Instance.MatchTurnList.Contains(SingletonMonoBehaviour<GameData>.Instance.Turn)){
               SingletonMonoBehaviour<GameData>.Instance.MatchResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTurnList.IndexOf(SingletonMonoBehaviour<GameData>.Instance.Turn)] = result;
          }
          
          if(SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.Contains(SingletonMonoBehaviour<GameData>.Instance.Turn)){
               SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(SingletonMonoBehaviour<GameData>.Instance.Turn)] = result;
          }

          // The entries set outright here (8, 11, 9, 12 and 10) unlock whenever that turn's match
          // is played, win or lose. The other entries also depend on results recorded on earlier
          // title turns. These lookups need 45, 111 and 156 to be in MatchTitleList, because an
          // IndexOf of -1 would throw.
          switch (SingletonMonoBehaviour<GameData>.Instance.Turn) {
               case 45:
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[8]){
                         SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[8] = true;
                    }
                    break;
               case 111:
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[11]){
                         SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[11] = true;

                    }
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[13]){
                         // Entry 13 can be reached from two turns: here through the turn-45
                         // result, and on turn 222 through the turn-156 result.
                         if(SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(45)]){
                              SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[13] = true;
                         }
                    }
                    break;
               case 156:
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[9]){
                         SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[9] = true;
                    }
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[14]){
                         // Entry 14 is checked on turns 156, 222 and 267, each time against a
                         // different earlier result: 45, 111 and 156 respectively.
                         if(SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(45)]){
                              SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[14] = true;
                         }
                    }
                    break;
               case 222:
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[12]){
                         SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[12] = true;
                    }
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[13]){
                         if(SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(156)]){
                              SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[13] = true;
                         }
                    }
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[14]){
                         if(SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(111)]){
                              SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[14] = true;
                         }
                    }
                    break;
               case 267:
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[10]){
                         SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[10] = true;
                    }
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[14]){
                         if(SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(156)]){
                              SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[14] = true;
                         }
                    }
                    // Entry 15 needs both recorded results, from turns 45 and 156, to be true.
                    if(!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[15]){
                         if(SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(45)] && SingletonMonoBehaviour<GameData>.Instance.MatchEventResultList[SingletonMonoBehaviour<GameData>.Instance.MatchTitleList.IndexOf(156)]){
                              SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[15] = true;
                         }
                    }
                    break;
               default:
                    break;
          }
     }

}
