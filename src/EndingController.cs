/*
 * Runs the ending scene: it scores the finished round, grants end-of-round rewards and sends the
 * player back to the title screen. Start saves the scene state, unlocks team-power titles and
 * calls setData. setData turns achievement counts into a final score, a rank from S to G, and
 * point, ticket and training-level bonuses, then loads the ending dialogue into the
 * TextController. Update waits for the dialogue to finish, opens the SNS panel through dispSNS,
 * then waits until both the SNS panel and any first-achievement offer are closed. The bonuses are
 * kept in fields until the last click, when Update writes them to GameData once, guarded by
 * IsGetLastBonus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EndingController : MonoBehaviour
{
    /// <summary>
    /// Final-score ranks, best first; checkEvaluation maps scores to them, and setData and
    /// setBonusTrainingLevel map each rank to rewards.
    /// </summary>
    enum Evaluation
    {
        S,
        A,
        B,
        C,
        D,
        E,
        F,
        G,
    }

    public GameObject Sns;
    public GameObject Offer;
    public GameObject GetSharePointPanel;
    public Text SnsCommentText;
    public Image OfferImage;
    public Button FacebookButton;
    public Button TwitterButton;
    public Button LineButton;

    /// <summary>
    /// Which one-time offer dialog is showing; checkFirstAchievement sets it and
    /// OnClick_OfferButton reads it to pick the reward.
    /// </summary>
    private enum OfferType
    {
        /// <summary> 最初にエンディングを見た </summary>
        FirstEnding,

        /// <summary> 最初にA評価以上とった </summary>
        FirstEvaluationA,
    }

    /// <summary>
    /// Each value's integer is an index into GameData.LastScoreAchievementList, and
    /// calculateLastScore gives each index its own weight, so reordering or inserting values
    /// changes both the saved data and the score.
    /// </summary>
    public enum LastScoreAchievementType
    {
        /// <summary> 領域大会で10点以上の点差で勝つ </summary>
        MatchWin10PointAhead,

        /// <summary> 地方大会で勝つ </summary>
        MatchWinRegionalTournament,

        /// <summary> 全国大会で勝つ </summary>
        MatchWinMainTournament,

        /// <summary> 春の全国大会で優勝 </summary>
        MatchVictorySpringMainTournament,

        /// <summary> 夏の全国大会で優勝 </summary>
        MatchVictorySummerMainTournament,

        /// <summary> スター選手を獲得 </summary>
        GetStarMember,

        /// <summary> ドラフト会議で1位指名を受ける </summary>
        Draft1,

        /// <summary> ドラフト会議で2位または3位指名を受ける </summary>
        Draft2or3,

        /// <summary> エンド時の総合力がSまたはA </summary>
        LastTeamPowerSorA,

        /// <summary> エンド時の総合力がB </summary>
        LastTeamPowerB,
    }

    /// <summary>
    /// Reward amounts computed in setData, shown in the dialogue text, and written to GameData only
    /// in Update; OnClick_OfferButton can still raise bonusPoint or bonusLotteryTickets before
    /// that.
    /// </summary>
    int bonusPoint;
    int bonusLotteryTickets;
    int bonusTrainingLevelIndex;
    string bonusTrainingLevelName;
    int bonusTrainingLevel;
    TextController textController;
    /// <summary>
    /// setFlg marks setData as finished, snsSetFlg means the SNS panel has been started,
    /// snsClickFlg means it has been closed, and clickFlg stops Update from applying rewards and
    /// changing scene twice.
    /// </summary>
    bool setFlg = false;
    int lastScore = 0;
    bool snsSetFlg = false;
    bool snsClickFlg = false;
    bool clickFlg = false;
    bool isClickOffer = false;  //表彰ダイアログが閉じたか
    OfferType offerType;

    // Use this for initialization
    void Start()
    {
        // Saving the scene id and ending turn first means a restart of the app reopens this scene.
        // Turn must be set before setData, which uses it to look up the ending's event rows.
        SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = ScenesId.Ending;
        SingletonMonoBehaviour<GameData>.Instance.Turn = ConstValue.EndingTurn;
        SingletonMonoBehaviour<GameData>.Instance.Save();
        //==============================
        //称号解除確認
        //==============================
        //チーム総合力制覇特典
        checkTeamPowerTitleUnlock();



        //==============================
        //データ反映
        //==============================
        setData();

        // The interstitial ad is requested only after all data has been set, so the ad is shown
        // over a scene that is already fully prepared.
        SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(ConstValue.AdgInterStitial1);
    }

    /// <summary>
    /// 最終スコアの送信
    /// </summary>
    /// <param name="lastScore">送信するスコア</param>
    void setGameCenterScore(int lastScore)
    {
        // Googleログインしている場合ランキング送信
        if (SingletonMonoBehaviour<GameData>.Instance.IsGooglePlayGamesLoginSuccess)
        {
            // The score is sent only when the Google Play Games login flag is set; otherwise
            // nothing is sent.
            GameCenterUtil.SendScore("YOUR_LEADERBOARD_ID", lastScore);
        }
    }

    //SNSシェアチェック
    void checkSnsShere()
    {
        //フェイスブック
        if (SingletonMonoBehaviour<GameData>.Instance.IsShereEndingFacebook)
        {
            // Buttons for services already shared in an earlier ending stay disabled, so each
            // service pays its share reward only once.
            FacebookButton.GetComponent<Button>().interactable = false;
        }

        //ツイッター
        if (SingletonMonoBehaviour<GameData>.Instance.IsShereEndingTwitter)
        {
            TwitterButton.GetComponent<Button>().interactable = false;
        }

        //LINE
        if (SingletonMonoBehaviour<GameData>.Instance.IsShereEndingLine)
        {
            LineButton.GetComponent<Button>().interactable = false;
        }
    }

    void Update()
    {
        //エンディングのセリフ表示が終わっている状態かつクリックされたらSNSの描画
        if (setFlg)
        {
            // Clicks only count once the dialogue has fully displayed; when setData found no event
            // rows, textController is null and the first click goes straight on.
            if (Input.GetMouseButtonDown(0) && (textController == null || textController.IsCompleteDisplayAllTexts))
            {
                if (snsSetFlg == false)
                {
                    snsSetFlg = true;
                    // The first qualifying click starts dispSNS; every later click reaches the
                    // else branch instead.
                    StartCoroutine(dispSNS());
                }
                else
                {
                    //SNSが表示された状態で、SNSパネル上以外をクリックされたら次へ
                    if (snsClickFlg == true && isClickOffer == true)
                    {
                        if (Input.GetMouseButtonDown(0) && clickFlg == false)
                        {
                            clickFlg = true;
                            
                            // IsGetLastBonus is saved, so reopening this scene after a restart
                            // does not grant the end-of-round bonuses a second time.
                            if (!SingletonMonoBehaviour<GameData>.Instance.IsGetLastBonus)
                            {
                                // Point is replaced, not increased: the next round starts with the
                                // rank bonus plus the points saved from SNS shares. Example: rank
                                // B with a bonus rate of 1.0 and two shares worth 100 each gives
                                // 2000 + 200 = 2200.
                                SingletonMonoBehaviour<GameData>.Instance.Point = bonusPoint + SingletonMonoBehaviour<GameData>.Instance.SnsBonusPoint;
                                SingletonMonoBehaviour<GameData>.Instance.Ticket += bonusLotteryTickets;

                                //打席数増加分
                                if (SingletonMonoBehaviour<GameData>.Instance.RoundCount + 1 < SingletonMonoBehaviour<DbData>.Instance.MaxFreshnessList.Count)
                                {
                                    SingletonMonoBehaviour<StaminaController>.Instance.SetMaxStamina(SingletonMonoBehaviour<DbData>.Instance.MaxFreshnessList[SingletonMonoBehaviour<GameData>.Instance.RoundCount + 1].MaxFreshness);
                                }
                                SingletonMonoBehaviour<StaminaController>.Instance.AddStamina(1);
                                // RoundCount is incremented only after the max-stamina lookup
                                // above has used its old value.
                                SingletonMonoBehaviour<GameData>.Instance.RoundCount++;

                                SingletonMonoBehaviour<GameData>.Instance.IsGetLastBonus = true;
                                //トレーニングレベル上げ
                                if (bonusTrainingLevel != 0)
                                {
                                    // A fresh six-entry list with zeros everywhere except the
                                    // chosen training. Example: index 2 with level 5 gives [0, 0,
                                    // 5, 0, 0, 0].
                                    SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList = new List<int>();
                                    for (int j = 0; j < 6; ++j)
                                    {
                                        if (j == bonusTrainingLevelIndex)
                                        {
                                            SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList.Add(bonusTrainingLevel);
                                        }
                                        else
                                        {
                                            SingletonMonoBehaviour<GameData>.Instance.BonusTrainingLevelUpPointList.Add(0);
                                        }
                                    }
                                }
                            }

                            SingletonMonoBehaviour<GameData>.Instance.Save();
                            // Runs after the save above, with the Ending take-over type, before
                            // the scene changes to the title.
                            GameDataUpdate.TakeOverData(GameDataUpdate.TakeOverType.Ending);
                            SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();

                            //title
                            SceneUtil.SceneChange("S1_Title", 1f, Color.black);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlocks title slots 3, 4 and 5 in steps by final team power: 600 and up unlocks slot 3, 650
    /// and up adds slot 4, 800 and up adds slot 5. Example: 700 unlocks slots 3 and 4. Unlocked
    /// slots are never reset here.
    /// </summary>
    void checkTeamPowerTitleUnlock()
    {
        //自分
        double evaluation = GameDataCalculate.CalculateTeamPower(SingletonMonoBehaviour<GameData>.Instance.FielderList, SingletonMonoBehaviour<GameData>.Instance.PitcherList, SingletonMonoBehaviour<GameData>.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);

        // The debug flag replaces the calculated team power so the thresholds can be tested.
        if (SingletonMonoBehaviour<GameData>.Instance.Debug_LastTeamPower == true)
        {
            evaluation = SingletonMonoBehaviour<GameData>.Instance.Debug_LastTeamPowerNum;
        }

        if (800d <= evaluation)
        {
            if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[3] == false)
            {
                SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[3] = true;
            }
            if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[4] == false)
            {
                SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[4] = true;
            }
            if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[5] == false)
            {
                SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[5] = true;
            }
        }
        else if (650d <= evaluation)
        {
            if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[3] == false)
            {
                SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[3] = true;
            }
            if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[4] == false)
            {
                SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[4] = true;
            }
        }
        else if (600d <= evaluation)
        {
            if (SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[3] == false)
            {
                SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[3] = true;
            }
        }

        SingletonMonoBehaviour<GameData>.Instance.Save();
    }

    //最終スコアを元にデータをセット
    void setData()
    {
        //最終スコア
        setLastScoreAchievementList();
        // setLastScoreAchievementList must run first so the team-power achievement is counted in
        // this score.
        lastScore = calculateLastScore();
        if (SingletonMonoBehaviour<GameData>.Instance.Debug_LastScore == true)
        {
            lastScore = SingletonMonoBehaviour<GameData>.Instance.Debug_LastScoreNum;
        }

        //評価
        string evaluationString = string.Empty;

        //GameCenterはエンディングを見たら最終成績を送信とする
        if (!SingletonMonoBehaviour<GameData>.Instance.IsSetGameCenterScore)
        {
            //スコア送信
            setGameCenterScore(lastScore);
            SingletonMonoBehaviour<GameData>.Instance.IsSetGameCenterScore = true;
            SingletonMonoBehaviour<GameData>.Instance.Save();
        }

        // Example: a score of 9500 falls in 9000 to 10999, so the rank is B, with 2000 points and
        // 10 tickets before the login-bonus rate.
        Evaluation ev = checkEvaluation(lastScore);
        switch (ev)
        {
            case Evaluation.S:
                evaluationString = "S";
                bonusPoint = 10000;
                bonusLotteryTickets = 20;
                break;

            case Evaluation.A:
                evaluationString = "A";
                bonusPoint = 4000;
                bonusLotteryTickets = 12;
                break;

            case Evaluation.B:
                evaluationString = "B";
                bonusPoint = 2000;
                bonusLotteryTickets = 10;
                break;

            case Evaluation.C:
                evaluationString = "C";
                bonusPoint = 1000;
                bonusLotteryTickets = 8;
                break;

            case Evaluation.D:
                evaluationString = "D";
                bonusPoint = 500;
                bonusLotteryTickets = 6;
                break;

            case Evaluation.E:
                evaluationString = "E";
                bonusPoint = 300;
                bonusLotteryTickets = 4;
                break;

            case Evaluation.F:
                evaluationString = "F";
                bonusPoint = 100;
                bonusLotteryTickets = 2;
                break;

            case Evaluation.G:
                evaluationString = "G";
                bonusPoint = 20;
                bonusLotteryTickets = 1;
                break;
        }

        //ボーナストレーニングレベル選択処理
        setBonusTrainingLevel(ev);

        //ログインボーナスによるゲームポイント倍率適用
        double bonusRate = SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count ? SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay].BonusRateEnding : SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1].BonusRateEnding;
        // The cast drops the fraction. Example: 300 points at a rate of 1.25 gives 375, and at
        // 1.33 gives 399.
        bonusPoint = (int) (bonusPoint * bonusRate);

        //DBのデータを取得
        List<EventEntity> eventDataList = SingletonMonoBehaviour<DbData>.Instance.getEventDataList(SingletonMonoBehaviour<GameData>.Instance.Turn);

        if (0 < eventDataList.Count)
        {
            //シナリオ設定
            List<string> scenarios = new List<string>();
            List<string> picturePathList = new List<string>();

            //DBのデータ形成
            int i = 0;
            foreach (EventEntity eventEntity in eventDataList)
            {
                // Only rows without an enemy team are used as ending dialogue; other rows are
                // skipped but still counted by i.
                if (eventEntity.EnemyTeamId == null || eventEntity.EnemyTeamId == 0)
                {
                    string sce = eventEntity.Message;
                    // Placeholders: {0} score, {1} rank letter, {2} bonus points, {3} tickets, {4}
                    // training name and {5} training levels.
                    sce = sce.Replace("{0}", lastScore.ToString());
                    sce = sce.Replace("{1}", evaluationString);
                    sce = sce.Replace("{2}", bonusPoint.ToString());
                    sce = sce.Replace("{3}", bonusLotteryTickets.ToString());
                    if (bonusTrainingLevel != 0)
                    {
                        sce = sce.Replace("{4}", bonusTrainingLevelName);
                        sce = sce.Replace("{5}", bonusTrainingLevel.ToString());
                    }
                    else
                    {
                        // Rank G grants no training bonus, so the whole training-level clause is
                        // removed from the line rather than showing empty placeholders.
                        sce = sce.Replace("、{4}の練習レベル+{5}", string.Empty);
                    }

                    // エンディング終了確認セリフ後にゲーム再開するセリフを追加する
                    if (i < eventDataList.Count - 1)
                    {
                        scenarios.Add(sce);
                        picturePathList.Add(eventEntity.PictureId);
                    }
                    else
                    {
                        // 次の周があるならセリフを追加する
                        if (SingletonMonoBehaviour<GameData>.Instance.RoundCount + 1 < SingletonMonoBehaviour<DbData>.Instance.MaxFreshnessList.Count)
                        {
                            scenarios.Add(sce);
                            picturePathList.Add(eventEntity.PictureId);
                        }
                    }
                }

                i++;
            }

            // A TextController must be on the same GameObject; it receives the picture list before
            // the scenarios, and the two lists stay aligned index by index.
            textController = gameObject.GetComponent<TextController>();
            textController.SetPicturePathList(picturePathList);
            textController.SetScenarios(scenarios);
        }

        // Set even when no event rows exist; then textController stays null and the first click in
        // Update opens the share panel.
        setFlg = true;
    }

    /// <summary>
    /// Lower bounds are inclusive and are checked from the top down, so exactly 11000 is A and
    /// 10999 is B. Anything under 2000, including negative scores, is G.
    /// </summary>
    Evaluation checkEvaluation(double evaluation)
    {
        if (15000d <= evaluation)
        {
            return Evaluation.S;
        }
        else if (11000d <= evaluation)
        {
            return Evaluation.A;
        }
        else if (9000d <= evaluation)
        {
            return Evaluation.B;
        }
        else if (6000d <= evaluation)
        {
            return Evaluation.C;
        }
        else if (4000d <= evaluation)
        {
            return Evaluation.D;
        }
        else if (3000d <= evaluation)
        {
            return Evaluation.E;
        }
        else if (2000d <= evaluation)
        {
            return Evaluation.F;
        }
        else
        {
            return Evaluation.G;
        }
    }

    /// <summary>
    /// Maps rank S down to F to training levels 7 down to 1; G and any other value give 0, which
    /// means no training bonus. The training is then picked at random.
    /// </summary>
    void setBonusTrainingLevel(Evaluation eva)
    {
        switch (eva)
        {
            case Evaluation.S:
                bonusTrainingLevel = 7;
                break;
            case Evaluation.A:
                bonusTrainingLevel = 6;
                break;
            case Evaluation.B:
                bonusTrainingLevel = 5;
                break;
            case Evaluation.C:
                bonusTrainingLevel = 4;
                break;
            case Evaluation.D:
                bonusTrainingLevel = 3;
                break;
            case Evaluation.E:
                bonusTrainingLevel = 2;
                break;
            case Evaluation.F:
                bonusTrainingLevel = 1;
                break;
            default:
                bonusTrainingLevel = 0;
                break;
        }
        if (bonusTrainingLevel != 0)
        {
            //ランダムで選択する（0：打撃、1：守備、2：走りこみ、3：座学、4：遠投、5：ピッチング）
            // 上限値のほうは排他制御のため+1不要
            bonusTrainingLevelIndex = UnityEngine.Random.Range(0, SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList.Count);
            switch (bonusTrainingLevelIndex)
            {
                case 0://打撃
                    bonusTrainingLevelName = "打撃";
                    break;
                case 1://守備
                    bonusTrainingLevelName = "守備";
                    break;
                case 2://走りこみ
                    bonusTrainingLevelName = "走りこみ";
                    break;
                case 3://座学
                    bonusTrainingLevelName = "座学";
                    break;
                case 4://遠投
                    bonusTrainingLevelName = "遠投";
                    break;
                // Every index from 5 upward gets the last name.
                default://ピッチング
                    bonusTrainingLevelName = "ピッチング";
                    break;
            }
        }
    }

    /// <summary>
    /// 最終スコア計算の実績リストを設定
    /// </summary>
    void setLastScoreAchievementList()
    {
        //エンディング終了時の総合力がS・A
        double evaluation = GameDataCalculate.CalculateTeamPower(SingletonMonoBehaviour<GameData>.Instance.FielderList, SingletonMonoBehaviour<GameData>.Instance.PitcherList, SingletonMonoBehaviour<GameData>.Instance.SubMember1List, GameDataCalculate.TeamType.MyTeam, true);
        // The rank scale's thresholds: A from 650, B from 600. The flags are set to 1, not
        // incremented, so running this again has no effect.
        if (650d <= evaluation)
        {
            SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[(int)LastScoreAchievementType.LastTeamPowerSorA] = 1;
        }
        //エンディング終了時の総合力がB
        else if (600d <= evaluation)
        {
            SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[(int)LastScoreAchievementType.LastTeamPowerB] = 1;
        }
    }

    /// <summary>
    /// 最終スコアを計算する
    /// </summary>
    /// <returns>最終スコア</returns>
    int calculateLastScore()
    {
        double rate = 1;
        double num = 0;
        int i = 0;

        foreach (int cnt in SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList)
        {
            switch (i)
            {
                case (int)LastScoreAchievementType.MatchWin10PointAhead:
                    num = 0.01;
                    break;
                case (int)LastScoreAchievementType.MatchWinRegionalTournament:
                    num = 0.01;
                    break;
                case (int)LastScoreAchievementType.MatchWinMainTournament:
                    num = 0.02;
                    break;
                case (int)LastScoreAchievementType.MatchVictorySpringMainTournament:
                    num = 0.2;
                    break;
                case (int)LastScoreAchievementType.MatchVictorySummerMainTournament:
                    num = 0.3;
                    break;
                case (int)LastScoreAchievementType.GetStarMember:
                    num = 0.01;
                    break;
                case (int)LastScoreAchievementType.Draft1:
                    num = 0.05;
                    break;
                case (int)LastScoreAchievementType.Draft2or3:
                    num = 0.02;
                    break;
                case (int)LastScoreAchievementType.LastTeamPowerSorA:
                    num = 0.02;
                    break;
                case (int)LastScoreAchievementType.LastTeamPowerB:
                    num = 0.01;
                    break;
            }
            // A count of zero or less adds nothing.
            for (int n = 0; n < cnt; n++)
            {
                rate += num;
            }
            i++;
        }

        // Floor drops the fraction. Example: a base of 5005 times 1.01 is 5055.05, which becomes
        // 5055.
        int score = (int)Math.Floor(SingletonMonoBehaviour<GameData>.Instance.LastScoreBaseValue * rate);

        return score;
    }

    IEnumerator dispSNS()
    {
        // The one-second wait comes between the final click and the SNS panel appearing.
        yield return new WaitForSeconds(1.0f);

        //SNS要素表示
        Sns.SetActive(true);

        //Snsのコメント取得
        SnsCommentText.text = "１つのSNS投稿につき" + GameReward.GetSnsSharePoint() + "ポイントを次回最初から持っている分として追加します";

        //SNSシェアチェック
        checkSnsShere();
    }

    /// <summary>
    /// Closing the SNS panel either opens a one-time offer dialog or, when none qualifies, sets
    /// isClickOffer right away so the next click in Update can finish the ending.
    /// </summary>
    public void OnClick_CloseSNSButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
        snsClickFlg = true;         //SNS描画完了状態
        Sns.SetActive(false);

        if (checkFirstAchievement())
        {
            Offer.SetActive(true);

            setAchievementData(offerType);

            //新規実績が設定された場合、セーブ行う
            SingletonMonoBehaviour<GameData>.Instance.Save();
        }
        else
        {
            isClickOffer = true;
        }
    }
    public void OnClick_OfferButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        // Called before Application.OpenURL switches away from the app.
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
        Application.OpenURL("market://details?id=com.example.okazukoshien");

        // The extra reward only changes the pending fields, which reach GameData in Update when
        // the end-of-round bonus has not been granted yet.
        switch (offerType)
        {
            case OfferType.FirstEnding:
                bonusPoint += 500;
                break;

            case OfferType.FirstEvaluationA:
                bonusLotteryTickets += 3;
                break;
        }

        Offer.SetActive(false);
        isClickOffer = true;
    }

    public void OnClick_CloseOfferButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
        // Closing gives no reward but still lets Update continue.
        Offer.GetComponent<PanelController>().Deactivate();
        isClickOffer = true;
    }

    /// <summary>
    /// Returns true for at most one offer per ending. The first ending takes priority, so a first
    /// A-or-better result on that same ending waits for a later ending. The flag is set before the
    /// dialog shows, so the offer never comes back even if it is dismissed.
    /// </summary>
    bool checkFirstAchievement()
    {
        if (!SingletonMonoBehaviour<GameData>.Instance.IsFirstEnding)
        {
            SingletonMonoBehaviour<GameData>.Instance.IsFirstEnding = true;
            offerType = OfferType.FirstEnding;
            return true;
        }

        if (!SingletonMonoBehaviour<GameData>.Instance.IsFirstEvaluationA)
        {
            // S also counts, so any score of 11000 or more qualifies.
            if (checkEvaluation(lastScore).Equals(Evaluation.S) || checkEvaluation(lastScore).Equals(Evaluation.A))
            {
                SingletonMonoBehaviour<GameData>.Instance.IsFirstEvaluationA = true;
                offerType = OfferType.FirstEvaluationA;
                return true;
            }
        }

        return false;
    }

    void setAchievementData(OfferType offerType)
    {
        string text;

        switch (offerType)
        {
            case OfferType.FirstEnding:
                // The draft-member text is chosen only when GameData.DraftMember is not null.
                if (SingletonMonoBehaviour<GameData>.Instance.DraftMember != null)
                {
                    text = "ここまでプレイしてくれてありがとう！アンタのおかげでドラフト指名されたぜ。\n感想や応援メッセージがあれば書いてみてくれ。\n書いてくれたら500ポイントもらえるってよ。\n\n※このウインドウは閉じると二度と表示されません";
                }
                else
                {
                    text = "ここまでプレイしてくれてありがとう！\n感想や応援メッセージがあれば書いてみてくれ。\n書いてくれたら500ポイントもらえるってよ。\n\n※このウインドウは閉じると二度と表示されません";
                }
                break;

            case OfferType.FirstEvaluationA:
                text = "スコアA達成おめでとう！せっかくだから喜びのメッセージを送ってみないか？\n書いてくれたらちゅうせん券3枚もらえるってよ。\n\n※このウインドウは閉じると二度と表示されません";
                break;

            default:
                text = "";
                break;
        }

        if (SingletonMonoBehaviour<GameData>.Instance.DraftMember != null)
        {
            OfferImage.sprite = Resources.Load<Sprite>(SingletonMonoBehaviour<DbData>.Instance.getMember(SingletonMonoBehaviour<GameData>.Instance.DraftMember.SerialId).GetImagePath());
        }
        else
        {
            // With no draft member, the image of member id 1020 is loaded instead.
            OfferImage.sprite = Resources.Load<Sprite>(SingletonMonoBehaviour<DbData>.Instance.getMember(1020).GetImagePath());
        }

        // Requires a child at Achievement/Comment under Offer that has a Text component.
        Offer.transform.FindChild("Achievement/Comment").gameObject.GetComponent<Text>().text = text;
    }

    public void OnClick_FacebookButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
        // The button is disabled before posting, so repeat taps cannot post again or pay the
        // reward twice.
        FacebookButton.GetComponent<Button>().interactable = false;

        //Facebookポストにより、新しいシーン追加
        SnsUtil.PostMessage(SnsUtil.SnsType.Facebook, SnsMessageUtil.GetSnsPostMessage(SnsUtil.SnsType.Facebook), "http://apps.example/okazu", "Sprites/Common/Sns/Image_Sns", SnsUtil.ImageType.PNG);

        //称号開放
        if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6])
        {
            SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6] = true;
        }

        //Snsフラグ
        SingletonMonoBehaviour<GameData>.Instance.IsShereEndingFacebook = true;

        //SNSシェア獲得ポイント・チケットを付与
        setSnsShareReward();

        SingletonMonoBehaviour<GameData>.Instance.Save();

        //SNS投稿でイベント発生
        if (SingletonMonoBehaviour<GameData>.Instance.IsShereEndingFacebook && SingletonMonoBehaviour<GameData>.Instance.IsShereEndingTwitter && SingletonMonoBehaviour<GameData>.Instance.IsShereEndingLine)
        {
            Sns.SetActive(false);
            snsClickFlg = true; //SNS描画完了状態
            Sns.SetActive(false);

            if (checkFirstAchievement())
            {
                Offer.SetActive(true);

                setAchievementData(offerType);

                //新規実績が設定された場合、セーブ行う
                SingletonMonoBehaviour<GameData>.Instance.Save();
            }
            else
            {
                isClickOffer = true;
            }
        }
    }

    public void OnClick_TwitterButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
        // Same sequence as OnClick_FacebookButton, but the post sends no image.
        TwitterButton.GetComponent<Button>().interactable = false;

        //Twitterポストにより、新しいシーン追加
        SnsUtil.PostMessage(SnsUtil.SnsType.Twitter, SnsMessageUtil.GetSnsPostMessage(SnsUtil.SnsType.Twitter), "http://apps.example/okazu");

        //称号開放
        if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6])
        {
            SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6] = true;
        }

        //Snsフラグ
        SingletonMonoBehaviour<GameData>.Instance.IsShereEndingTwitter = true;

        //SNSシェア獲得ポイント・チケットを付与
        setSnsShareReward();

        SingletonMonoBehaviour<GameData>.Instance.Save();

        //SNS投稿でイベント発生
        if (SingletonMonoBehaviour<GameData>.Instance.IsShereEndingFacebook && SingletonMonoBehaviour<GameData>.Instance.IsShereEndingTwitter && SingletonMonoBehaviour<GameData>.Instance.IsShereEndingLine)
        {
            Sns.SetActive(false);
            snsClickFlg = true; //SNS描画完了状態
            Sns.SetActive(false);

            if (checkFirstAchievement())
            {
                Offer.SetActive(true);

                setAchievementData(offerType);

                //新規実績が設定された場合、セーブ行う
                SingletonMonoBehaviour<GameData>.Instance.Save();
            }
            else
            {
                isClickOffer = true;
            }
        }
    }

    public void OnClick_LineButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
        SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
        // Same sequence as OnClick_TwitterButton, but it sets the LINE share flag.
        LineButton.GetComponent<Button>().interactable = false;

        //LINEポストにより、新しいシーン追加
        SnsUtil.PostMessage(SnsUtil.SnsType.Line, SnsMessageUtil.GetSnsPostMessage(SnsUtil.SnsType.Line), "http://apps.example/okazu");

        //称号開放
        if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6])
        {
            SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6] = true;
        }

        //Snsフラグ
        SingletonMonoBehaviour<GameData>.Instance.IsShereEndingLine = true;

        //SNSシェア獲得ポイント・チケットを付与
        setSnsShareReward();

        SingletonMonoBehaviour<GameData>.Instance.Save();

        //SNS投稿でイベント発生
        if (SingletonMonoBehaviour<GameData>.Instance.IsShereEndingFacebook && SingletonMonoBehaviour<GameData>.Instance.IsShereEndingTwitter && SingletonMonoBehaviour<GameData>.Instance.IsShereEndingLine)
        {
            Sns.SetActive(false);
            snsClickFlg = true; //SNS描画完了状態
            Sns.SetActive(false);

            if (checkFirstAchievement())
            {
                Offer.SetActive(true);

                setAchievementData(offerType);

                //新規実績が設定された場合、セーブ行う
                SingletonMonoBehaviour<GameData>.Instance.Save();
            }
            else
            {
                isClickOffer = true;
            }
        }
    }

    /// <summary>
    /// Tickets are added to the saved total straight away. Points go to SnsBonusPoint, kept apart
    /// from Point, and survive into the next round because Update adds SnsBonusPoint.
    /// </summary>
    void setSnsShareReward()
    {
        //SNSシェア獲得ポイント
        int snsSharePoint = GameReward.GetSnsSharePoint();
        SingletonMonoBehaviour<GameData>.Instance.SnsBonusPoint += snsSharePoint;

        //SNSシェア獲得チケット
        int snsShareTicket = GameReward.GetSnsShareTicket();
        SingletonMonoBehaviour<GameData>.Instance.Ticket += snsShareTicket;

        SingletonMonoBehaviour<GameData>.Instance.Save();

        //注意喚起画面に値をセットする
        GetSharePointPanel.GetComponent<SnsShareController>().SetSnsShareData(snsSharePoint, snsShareTicket);
    }
}
