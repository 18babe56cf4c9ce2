/*
 * Acts as a splash screen: it loads saved game data and volume settings on start, then changes to
 * UsualScenesName with a one-second white fade. The change is triggered by a click or tap release,
 * or after about two seconds of accumulated fixed-time steps. Both triggers go through MoveNext,
 * whose flag lets the scene change be requested only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoController : MonoBehaviour
{
    //通常時に遷移するシーン名
    public string UsualScenesName;

    //通常時に流すサウンド
    public string UsualScenesBgm;

    //初回起動時に遷移するシーン名
    public string FirstBootScenesName;

    //初回起動時に流すサウンド
    public string FirstBootScenesBgm;

    private float fadePeriod = 1.0f;

    private float delayMoveTime = 2.0f;
    private float elapsedTime = 0;
    private bool guardDuplicate = false;
    public string ZucksProgramIdIOS;
    public string ZucksSecurityKeyIOS;
    public string ZucksProgramIdAndroid;
    public string ZucksSecurityKeyAndroid;
    public StoreController storeController;

    // Use this for initialization
    private void Start()
    {
        Application.targetFrameRate = 60;
        Input.multiTouchEnabled = false;

        //データをロードする
        SingletonMonoBehaviour<GameData>.Instance.Load();
        //保存したBGM・SEの設定を音量に反映する
        SingletonMonoBehaviour<SoundManager>.Instance.LoadVolume();
    }

    // Update is called once per frame
    private void Update()
    {
        //更新停止中は何もしない
        if (!SingletonMonoBehaviour<FadeFilter>.Instance.IsIdle) return;
        //クリックで次画面へ
        if (Input.GetMouseButtonUp(0))
        {
            //シーン切り替え
            MoveNext();
        }
    }

    private void FixedUpdate()
    {
        //時間で移動
        elapsedTime += Time.fixedDeltaTime;
        // Once past the threshold, this keeps calling MoveNext on every fixed step, and the guard
        // turns those calls into no-ops.
        if (elapsedTime >= delayMoveTime)
        {
            //シーン移動
            MoveNext();
        }
    }

    private void MoveNext()
    {
        //重複チェック
        if (guardDuplicate) return;
        // The flag is set before the scene change so a click and the timer landing together cannot
        // start two transitions.
        guardDuplicate = true;
        //タイトルシーンへ変更
        SceneUtil.SceneChange(UsualScenesName, fadePeriod, Color.white);
    }
}
