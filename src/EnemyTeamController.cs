/*
 * Sets up the opponent team screen. On start it shows team power with argument 2, ensures the
 * bottom banner and an interstitial, then starts the member field display. Going back writes Sg
 * and Fielder into GameData's enemy-team display settings before changing to the match scene.
 */
using UnityEngine;

public class EnemyTeamController : MonoBehaviour {

     public MemberFieldController _MemberFieldController;

     void Start () {
          FindObjectOfType<TeamPowerController>().DisplayTeamPower(2);
          if(!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible){
               SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
          }
          SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
          _MemberFieldController.DisplayStart();
     }

     public void OnClick_BackButton(){
          SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
          SingletonMonoBehaviour<GameData>.Instance.EnemyTeamSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
          SingletonMonoBehaviour<GameData>.Instance.EnemyTeamSceneDisplayType = MemberFieldController.DisplayType.Fielder;
          SceneUtil.SceneChange("S12_Match", 0.2f, Color.black);
     }
}
