/*
 * Runs one baseball match scene. It loads both rosters, works out every half-inning before
 * anything is shown, then replays the precomputed line score cell by cell with tweens and skill
 * dialogs. After the replay it shows the result, a newspaper summary and share buttons. The enemy
 * bats in odd half-innings and its runs go to totalScore1; the player bats in even ones and its
 * runs go to totalScore2. Team powers from calculateTeamPower, reshaped by member, staff,
 * attribute and harmony skills, drive the rolls in setScore. Enemy matches also write points,
 * training levels, member stat changes and flags into GameData, while Cpu matches only unlock the
 * next team and grant win rewards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Entry points are SetDefaultData, SetTeamData and the public OnClick_ handlers. The other methods
/// are reached from these, from coroutines, or from iTween completion callbacks that name them by
/// string. Those callbacks (displayScore, onCompleteHandler, totalScoreDisplayHandler) are looked
/// up by name at run time, so renaming one silently ends the replay chain instead of failing to
/// compile.
/// </summary>
public class Match : MonoBehaviour
{
	/// <summary>
	/// Enemy matches take the opponent from an event and enemyTeamData, and persist points,
	/// training changes and stat changes. Cpu matches read both rosters from the Cpu and MyTeam
	/// lists in GameData and skip all of those persistent changes.
	/// </summary>
	public enum MatchType
	{
		Enemy,
		Cpu
	}

	/// <summary>
	/// Chooses which roster lists and which attack/defence fields calculatePower,
	/// calculateTeamPower and reDisplayTeamPower work on.
	/// </summary>
	public enum TeamType
	{
		MyTeam,
		EnemyTeam
	}

	/// <summary>
	/// Many switches below branch on this value. A type with no case in a given switch simply skips
	/// that step, for example Cpu matches in setStaffAptitude.
	/// </summary>
	public Match.MatchType _MatchType;

	public GameObject BeforeMatch;

	public GameObject MatchObj;

	public GameObject MatchResult;

	public GameObject SNS;

	/// <summary>
	/// The enemy's running total during the replay; MatchTotalScore2Obj holds the player's. Each
	/// one pulses whenever its side scores.
	/// </summary>
	public GameObject MatchTotalScore1Obj;

	public GameObject MatchTotalScore2Obj;

	public GameObject ResultTotalScore1Obj;

	public GameObject ResultTotalScore2Obj;

	public Text MyTeamName;

	public Text MatchMyTeamNameText;

	public Text ResultMyTeamName;

	public Text EnemyTeamName;

	public Text MatchEnemyTeamName;

	public Text ResultEnemyTeamName;

	public Text EnemyComment;

	public Text SNSHeadText;

	public Text SNSCommentText;

	public Text MyTeamScoreText;

	public Text EnemyTeamScoreText;

	public Image ResultImageObj;

	public Text ResultText;

	/// <summary>
	/// ScoreBoard1 holds the animated replay and ScoreBoard2 the final board. Their cells are found
	/// by path under Canvas/ScoreBoards, so those object names must stay as written in the Find
	/// calls.
	/// </summary>
	public GameObject ScoreBoard1;

	public GameObject ScoreBoard2;

	public GameObject ResultTextArea;

	public GameObject GetSharePointPanel;

	public GameObject DialoguePanel;

	/// <summary>
	/// Each instance needs a PanelController and the children Remark/Text and Image, because
	/// dialogue configures and fills those by name.
	/// </summary>
	public GameObject DialoguePrefab;

	public RectTransform SkillScrollView;

	public Button FacebookButton;

	public Button TwitterButton;

	public Button LineButton;

	public Button OrderSettingButton;

	public Button EnemyTeamButton;

	public Button MatchButton;

	public Button NextButton;

	public Button NextSceneButton;

	public Image EnemyImage;

	public Sprite LoseImage;

	public Sprite WinImage;

	public Text ResultHyphenText;

	public Text SkillText;

	public GameObject NewspaperPanel;

	public Image NewspaperEnemyImage;

	public Text NewspaperTitle;

	public Text NewspaperEnemyComment;

	public Text NewspaperPoint;

	public Button NewspaperButton;

	public GameObject MatchStartConfirmPanel;

	public Button FastButton;

	/// <summary>
	/// dialogueDelay uses SkillViewRect and SkillTextRect to scroll the skill log after each
	/// dialog.
	/// </summary>
	public RectTransform SkillViewRect;

	public RectTransform SkillTextRect;

	public Image MyTeamTeamPowerImage;

	public Image EnemyTeamTeamPowerImage;

	public Text MyTeamTeamPowerText;

	public Text EnemyTeamPowerText;

	/// <summary>
	/// Supplies the pause and restart events that OnEnable subscribes to.
	/// </summary>
	public PauseController _PausePanelController;

	/// <summary>
	/// Fetched in SetDefaultData. displayScore2 parses their current text as an int and adds each
	/// half-inning's runs, so both must start as numeric text such as 0.
	/// </summary>
	private Text totalScore1Text;

	private Text totalScore2Text;

	/// <summary>
	/// The player's roster as returned by MemberDataDeepCopy in SetTeamData. Coach, manager,
	/// attribute and harmony effects multiply the StatusList values of these working lists.
	/// Post-match events in setMatchResult act on GameData's own lists instead.
	/// </summary>
	private List<MemberData> myTeamFielderList;

	private List<MemberData> myTeamPitcherList;

	private List<MemberData> myTeamSubList;

	/// <summary>
	/// Enemy roster. In Enemy matches it is built from EnemyEntity rows by batting order; in Cpu
	/// matches it is copied from the Cpu lists.
	/// </summary>
	private List<MemberData> enemyTeamFielderList;

	private List<MemberData> enemyTeamPitcherList;

	private List<MemberData> enemyTeamSubList;

	/// <summary>
	/// knockPower, mobilityPower, defencePower and pitcherPower belong to whichever side
	/// calculateTeamPower last ran for, each truncated to int. Skill code snapshots them before and
	/// after scaling stats so it can report the difference.
	/// </summary>
	private int knockPower;

	private int mobilityPower;

	private int defencePower;

	private int pitcherPower;

	/// <summary>
	/// Attack is knock × 2 + mobility and defence is pitcher × 2 + defence. calculateTeamPower
	/// writes these four side-specific fields, and setScore reads them for every half-inning.
	/// </summary>
	private int myTeamAttackPower;

	private int myTeamDefencePower;

	private int enemyTeamAttackPower;

	private int enemyTeamDefencePower;

	/// <summary>
	/// Sum of both sides' runs over all 18 half-innings.
	/// </summary>
	private int totalScore;

	/// <summary>
	/// Runs of the side batting in odd half-innings, the enemy. totalScore2 holds the player's
	/// runs. setScoreList guarantees the two differ once half-inning 18 is done.
	/// </summary>
	private int totalScore1;

	private int totalScore2;

	/// <summary>
	/// Runs per half-inning, index 0 being half-inning 1. setScoreList fills it, and displayScore2
	/// and the final board replay it.
	/// </summary>
	private List<int> allScoreList;

	/// <summary>
	/// One player team power per inning, appended at each even half-inning in setScore, so index 2
	/// holds the value stored at half-inning 6. dialogue reads it to show power after that inning's
	/// skills.
	/// </summary>
	private List<double> myTeamTeamPowerList = new List<double>();

	/// <summary>
	/// 1-based: SetTeamData reads EnemyTeamDetailList at enemyTeamId − 1.
	/// </summary>
	private int enemyTeamId;

	/// <summary>
	/// Added to the player's batting roll (even half-innings). Member skills accumulate here before
	/// the simulation runs.
	/// </summary>
	private int rndNum_Attack;

	/// <summary>
	/// Added to the player's defending roll (odd half-innings).
	/// </summary>
	private int rndNum_Defence;

	/// <summary>
	/// Set only when setMatchResult raises a training level. The skip handler then plays an extra
	/// sound effect.
	/// </summary>
	private bool trainingLevelAddFlg;

	/// <summary>
	/// Three parallel queues for attribute skills chosen in setScore: the inning each is due (3 or
	/// 7), the skill itself and its prepared text. dialogue removes the front of all three
	/// together, so they must keep the same length and order.
	/// </summary>
	private List<int> useAttributeIndexList = new List<int>();

	private List<AttributeEntity> useAttributeSkillList = new List<AttributeEntity>();

	private List<string> useAttributeCommentList = new List<string>();

	/// <summary>
	/// The same three-queue layout for harmony skills, also consumed from the front by dialogue.
	/// </summary>
	private List<int> useHarmonySkillIndexList = new List<int>();

	private List<HarmonyEntitiy> useHarmonySkillList = new List<HarmonyEntitiy>();

	private List<string> useHarmonySkillCommentList = new List<string>();

	/// <summary>
	/// How many attribute or harmony skills may be shown this match: 0, 1 or 2, rolled at start.
	/// Half-inning 6 uses firstDialogueCount of them and decrements this for each one used;
	/// half-inning 14 tries the rest.
	/// </summary>
	private int dialogueCount;

	/// <summary>
	/// How many of dialogueCount are tried at inning 3; each one lands there with a 50% chance.
	/// </summary>
	private int firstDialogueCount;

	/// <summary>
	/// Attribute skills that passed their trigger roll, sorted by DisplayPriority.
	/// attributeSkillCountList holds each skill's member count and attributeOriginalList its member
	/// names, index for index. setScore takes entries from the front.
	/// </summary>
	private List<AttributeEntity> occurrenceAttributeSkillList;

	private List<int> attributeSkillCountList;

	private List<List<string>> attributeOriginalList;

	/// <summary>
	/// Harmony skills that passed their roll, sorted by DisplayPriority, with harmonyOriginalList
	/// holding the members of each at the same index.
	/// </summary>
	private List<HarmonyEntitiy> occurrenceHarmonySkillList;

	private List<List<MemberEntity>> harmonyOriginalList;

	/// <summary>
	/// Set only in Enemy matches by SetTeamData. Every Enemy branch later reads its names, points
	/// and comments from here.
	/// </summary>
	private EnemyTeamDetailEntity enemyTeamData;

	/// <summary>
	/// Resources path of the opponent's picture, reused for the newspaper image.
	/// </summary>
	private string enemyPicturePath;

	private DateTime preGetTime;

	private bool wait;

	/// <summary>
	/// The four delays are the dialog fade-in, the fade-out, the pause before the next dialog, and
	/// each score-cell scale tween. OnClick_FastButton halves all four once.
	/// </summary>
	private float dialogueFadeInDelay = 1.2f;

	private float dialogueFadeOutDelay = 1.2f;

	private float dialogueWaitDelay = 1.6f;

	private float displayChangeDelay = 0.2f;

	/// <summary>
	/// True while the newspaper panel is up. onPause and onRestart only hide or reshow the
	/// rectangle ad in that state.
	/// </summary>
	private bool isDisplayNewspaper;

	/// <summary>
	/// Next half-inning to reveal, from 1 to 18; 19 means the replay is done. onCompleteHandler
	/// advances it after each cell.
	/// </summary>
	private int scoreNum = 1;

	/// <summary>
	/// Lines for the result panel, added by matchResultProcess, setMatchResult and updateStatus,
	/// then concatenated by the skip handler.
	/// </summary>
	private List<string> allResultText = new List<string>();

	/// <summary>
	/// Counts shares on the result screen; the third share closes the share panel.
	/// </summary>
	private int snsShareCount;

	/// <summary>
	/// Set for the whole start handler; a call that arrives while it is set returns immediately.
	/// </summary>
	private bool lockFlg;

	/// <summary>
	/// Subscribes onPause and onRestart. OnDisable removes the same two handlers, so enabling and
	/// disabling repeatedly never stacks duplicates.
	/// </summary>
	private void OnEnable()
	{
		_PausePanelController.OnPause += onPause;
		_PausePanelController.OnRestart += onRestart;
	}

	private void OnDisable()
	{
		_PausePanelController.OnPause -= onPause;
		_PausePanelController.OnRestart -= onRestart;
		// Also hides rectangle ad slot 2, the slot the newspaper panel shows.
		SingletonMonoBehaviour<AdGenerationManager>.Instance.HideRectangle(2);
	}

	/// <summary>
	/// Resets per-match state and the ad display. It must run before
	/// OnClick_MatchStartConfirmYesButton: it creates allScoreList and fetches the total-score
	/// Texts that setScoreList and displayScore2 depend on.
	/// </summary>
	public void SetDefaultData()
	{
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			// Enemy matches record scene id 12 as both current and previous scene, and clear the
			// end-of-match and training-success flags.
			SingletonMonoBehaviour<GameData>.Instance.CurrentScenesId = 12;
			if (SingletonMonoBehaviour<GameData>.Instance.IsMoveMatchScene)
			{
				SingletonMonoBehaviour<GameData>.Instance.IsMoveMatchScene = false;
			}
			SingletonMonoBehaviour<GameData>.Instance.IsEndMatch = false;
			SingletonMonoBehaviour<GameData>.Instance.TrainingSuccess = false;
			SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId = 12;
			break;
		}
		// Fixed label for the player's team name.
		MyTeamName.text = "銀シャリ高校";
		allScoreList = new List<int>();
		totalScore1Text = MatchTotalScore1Obj.GetComponent<Text>();
		totalScore2Text = MatchTotalScore2Obj.GetComponent<Text>();
		snsShareCount = 0;
		// The bottom banner is shown only if it is not already visible; an interstitial is
		// requested every time.
		if (!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
		}
		SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
	}

	/// <summary>
	/// Loads both rosters plus the enemy's name, comment and picture, then shows both team powers
	/// with calcAptitude true. Must run after SetDefaultData and before the match starts.
	/// </summary>
	public void SetTeamData()
	{
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
		{
			List<EventEntity> eventList = SingletonMonoBehaviour<GameData>.Instance.EventList;
			if (eventList.Count > 0)
			{
				// Every event is scanned without breaking, so if several carry an enemy id, the
				// last one decides the opponent.
				foreach (EventEntity eventEntity in eventList)
				{
					// HasValue is read before .Value, so an event without an enemy id is skipped.
					if (eventEntity.EnemyTeamId.HasValue && eventEntity.EnemyTeamId.Value != 0)
					{
						EnemyComment.text = eventEntity.Message;
						enemyTeamId = eventEntity.EnemyTeamId.Value;
						enemyPicturePath = "Sprites/Common/Member/" + eventEntity.PictureId.ToString();
						EnemyImage.sprite = Resources.Load<Sprite>(enemyPicturePath);
						// With enemyTeamId 3, this reads EnemyTeamDetailList[2].
						enemyTeamData = SingletonMonoBehaviour<DbData>.Instance.EnemyTeamDetailList[enemyTeamId - 1];
						EnemyTeamName.text = enemyTeamData.Name;
					}
				}
			}
			// Working copies for the match. Skill effects later multiply these copies' stats,
			// while post-match events in setMatchResult change GameData's lists.
			myTeamFielderList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.FielderList);
			myTeamPitcherList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.PitcherList);
			myTeamSubList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.SubMember1List);
			enemyTeamFielderList = new List<MemberData>();
			enemyTeamPitcherList = new List<MemberData>();
			enemyTeamSubList = new List<MemberData>();
			List<EnemyEntity> enemyTeamList = SingletonMonoBehaviour<DbData>.Instance.getEnemyTeamList(enemyTeamData.TeamId);
			SingletonMonoBehaviour<GameData>.Instance.EnemyTeamId = enemyTeamData.TeamId;
			// The chosen opponent's TeamId is stored and saved immediately, before the match is
			// played.
			SingletonMonoBehaviour<GameData>.Instance.Save();
			int addedMemberCount = 0;
			// BattingOrder slots 1 to 17: slots 1–9 become fielders, 10–12 pitchers and 13–17
			// subs. Only the first entity with a given order is taken for that slot. A slot with
			// no entity adds nothing, so any list can come out shorter than its slot range.
			for (int i = 0; i < 17; i++)
			{
				foreach (EnemyEntity enemyEntity in enemyTeamList)
				{
					if (enemyEntity.BattingOrder == i + 1)
					{
						if (i < 9)
						{
							enemyTeamFielderList.Add(new MemberData(enemyEntity));
						}
						else if (i < 12)
						{
							enemyTeamPitcherList.Add(new MemberData(enemyEntity));
						}
						else
						{
							enemyTeamSubList.Add(new MemberData(enemyEntity));
						}
						addedMemberCount++;
						break;
					}
				}
			}
			// The built enemy lists are also handed to GameData as the same list objects.
			SingletonMonoBehaviour<GameData>.Instance.EnemyFielderList = enemyTeamFielderList;
			SingletonMonoBehaviour<GameData>.Instance.EnemyPitcherList = enemyTeamPitcherList;
			SingletonMonoBehaviour<GameData>.Instance.EnemySubList = enemyTeamSubList;
			break;
		}
		case Match.MatchType.Cpu:
		{
			myTeamFielderList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList);
			myTeamPitcherList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList);
			myTeamSubList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List);
			enemyTeamFielderList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.CpuFielderList);
			enemyTeamPitcherList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.CpuPitcherList);
			enemyTeamSubList = SingletonMonoBehaviour<GameData>.Instance.MemberDataDeepCopy(SingletonMonoBehaviour<GameData>.Instance.CpuSubList);
			// Name, comment and picture come from the detail row whose TeamId matches the selected
			// CPU team. If none matches, those fields keep their earlier contents.
			foreach (CpuTeamDetailEntity cpuTeamDetail in SingletonMonoBehaviour<DbData>.Instance.CpuTeamDetailList)
			{
				if (cpuTeamDetail.TeamId == SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail.TeamId)
				{
					EnemyTeamName.text = cpuTeamDetail.Name;
					EnemyComment.text = cpuTeamDetail.Comment;
					enemyPicturePath = "Sprites/Common/Member/" + cpuTeamDetail.LeaderPicturePath;
					EnemyImage.sprite = Resources.Load<Sprite>(enemyPicturePath);
					break;
				}
			}
			break;
		}
		}
		// The first display passes calcAptitude true; after the start button, calculatePower
		// redraws with false.
		reDisplayTeamPower(Match.TeamType.MyTeam, true);
		reDisplayTeamPower(Match.TeamType.EnemyTeam, true);
	}

	/// <summary>
	/// Recomputes one side's whole-team power with GameDataCalculate and shows it as a number and a
	/// sprite. It leaves the attack and defence fields used by the simulation untouched.
	/// </summary>
	private void reDisplayTeamPower(Match.TeamType teamType, bool calcAptitude)
	{
		if (teamType != Match.TeamType.MyTeam)
		{
			double enemyTeamPower = GameDataCalculate.CalculateTeamPower(enemyTeamFielderList, enemyTeamPitcherList, enemyTeamSubList, GameDataCalculate.TeamType.EnemyTeam, calcAptitude);
			EnemyTeamPowerText.text = enemyTeamPower.ToString();
			EnemyTeamTeamPowerImage.sprite = GameDataDisplay.TeamPowerToSprite(enemyTeamPower);
		}
		else
		{
			double myTeamPower = GameDataCalculate.CalculateTeamPower(myTeamFielderList, myTeamPitcherList, myTeamSubList, GameDataCalculate.TeamType.MyTeam, calcAptitude);
			MyTeamTeamPowerText.text = myTeamPower.ToString();
			MyTeamTeamPowerImage.sprite = GameDataDisplay.TeamPowerToSprite(myTeamPower);
		}
	}

	/// <summary>
	/// Only opens the confirm panel; the match itself starts in OnClick_MatchStartConfirmYesButton.
	/// </summary>
	public void OnClick_MatchStartButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		MatchStartConfirmPanel.SetActive(true);
	}

	/// <summary>
	/// Decides the entire match at once, in this order: powers and skills, dialogue counts, all 18
	/// half-innings, then result and rewards. Only after that does the animated replay start, so
	/// every score is final before the first cell appears.
	/// </summary>
	public void OnClick_MatchStartConfirmYesButton()
	{
		if (lockFlg)
		{
			return;
		}
		lockFlg = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		MatchStartConfirmPanel.SetActive(false);
		MatchButton.interactable = false;
		// The bottom banner is hidden while the match view is up.
		if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
		}
		BeforeMatch.SetActive(false);
		MatchObj.SetActive(true);
		ScoreBoard1.SetActive(true);
		MatchMyTeamNameText.text = "銀シャリ";
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			MatchEnemyTeamName.text = enemyTeamData.ScoreboardName;
			break;
		case Match.MatchType.Cpu:
			MatchEnemyTeamName.text = SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail.ScoreboardName;
			break;
		}
		// The player's side is processed first because its skill steps call calculateTeamPower for
		// the player. The enemy call afterwards leaves the shared component fields holding enemy
		// values, while both sides' attack and defence fields stay set.
		calculatePower(Match.TeamType.MyTeam);
		calculatePower(Match.TeamType.EnemyTeam);
		// Roll 0–99: below 50 gives 2 dialogs (50%), 50–89 gives 1 (40%), 90–99 gives none (10%).
		int dialogueCountRoll = UnityEngine.Random.Range(0, 100);
		if (dialogueCountRoll < 50)
		{
			dialogueCount = 2;
		}
		else if (dialogueCountRoll >= 50 && dialogueCountRoll < 90)
		{
			dialogueCount = 1;
		}
		else
		{
			dialogueCount = 0;
		}
		UnityEngine.Debug.Log("DialogueCount : " + dialogueCount);
		firstDialogueCount = 0;
		if (dialogueCount > 0)
		{
			// Each planned dialog has an even chance to be due at inning 3; the rest wait for
			// inning 7. For example, dialogueCount 2 with rolls 30 and 70 gives firstDialogueCount
			// 1.
			for (int i = 0; i < dialogueCount; i++)
			{
				int firstDialogueRoll = UnityEngine.Random.Range(0, 100);
				if (firstDialogueRoll < 50)
				{
					firstDialogueCount++;
				}
			}
		}
		// Order matters here: setScoreList needs the powers and dialogue counts computed above,
		// and matchResultProcess needs the finished totals.
		setScoreList();
		matchResultProcess();
		switch (_MatchType)
		{
		// Enemy matches mark the match ended and save before the replay starts.
		case Match.MatchType.Enemy:
			SingletonMonoBehaviour<GameData>.Instance.IsEndMatch = true;
			SingletonMonoBehaviour<GameData>.Instance.Save();
			break;
		}
		// Starts the replay chain at scoreNum 1.
		displayScore();
		lockFlg = false;
	}

	/// <summary>
	/// Sorts batting order and positions first. For the player only, it then runs member skills,
	/// staff skills and attribute/harmony selection, in that order, before the final power
	/// calculation and redraw. Attribute and harmony effects are only picked here; setScore applies
	/// them at half-innings 6 and 14.
	/// </summary>
	private void calculatePower(Match.TeamType teamType)
	{
		if (teamType != Match.TeamType.MyTeam)
		{
			enemyTeamFielderList = GameDataCalculate.CalculateBattingOrder(enemyTeamFielderList, GameDataCalculate.TeamType.EnemyTeam);
			enemyTeamFielderList = GameDataCalculate.CalculatePosition(enemyTeamFielderList, GameDataCalculate.TeamType.EnemyTeam);
		}
		else
		{
			myTeamFielderList = GameDataCalculate.CalculateBattingOrder(myTeamFielderList, GameDataCalculate.TeamType.MyTeam);
			myTeamFielderList = GameDataCalculate.CalculatePosition(myTeamFielderList, GameDataCalculate.TeamType.MyTeam);
			setMemberSkill();
			setStaffAptitude();
			setAttributeAndHarmony();
		}
		calculateTeamPower(teamType);
		reDisplayTeamPower(teamType, false);
	}

	/// <summary>
	/// For every member of the player's three lists, each of that member's skills rolls 0–99
	/// against TriggerPercentage. A hit adds random offsets to rndNum_Attack and rndNum_Defence and
	/// writes a line to SkillText for each non-zero change.
	/// </summary>
	private void setMemberSkill()
	{
		for (int i = 0; i < 3; i++)
		{
			List<MemberData> memberList = new List<MemberData>();
			// i values 0, 1 and 2 select fielders, pitchers and subs. The same selection pattern
			// recurs in the other skill methods below.
			int serialId = i;
			if (serialId != 0)
			{
				if (serialId != 1)
				{
					if (serialId == 2)
					{
						memberList = myTeamSubList;
					}
				}
				else
				{
					memberList = myTeamPitcherList;
				}
			}
			else
			{
				memberList = myTeamFielderList;
			}
			int memberIndex = 0;
			foreach (MemberData member in memberList)
			{
				List<MemberSkillEntity> memberSkills = SingletonMonoBehaviour<DbData>.Instance.getMemberSkills(SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).MemberId);
				if (memberSkills.Count > 0)
				{
					foreach (MemberSkillEntity memberSkill in memberSkills)
					{
						// TriggerPercentage 30 fires on rolls 0–29, which is 30% of the time.
						if (UnityEngine.Random.Range(0, 100) < memberSkill.TriggerPercentage)
						{
							SkillText.text = SkillText.text + SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).Name + "が<color=#ff7800>" + memberSkill.Name + "</color>を発動！\n";
							// Min −2 and Max 3 give an offset from −2 to 3 inclusive; the + 1 is
							// needed because Range excludes its upper bound for ints.
							int attackChange = UnityEngine.Random.Range(memberSkill.RandomNumAttackMin, memberSkill.RandomNumAttackMax + 1);
							if (attackChange != 0)
							{
								if (attackChange > 0)
								{
									SkillText.text = SkillText.text + "<color=#0000FF>銀シャリ高校の打撃安定感が" + attackChange.ToString() + "上がった。</color>\n";
								}
								else
								{
									SkillText.text = SkillText.text + "<color=#FF0000>銀シャリ高校の打撃安定感が" + Math.Abs(attackChange).ToString() + "下がった。</color>\n";
								}
							}
							// Zero offsets are still added but print nothing; a blank separator
							// line follows only when something changed.
							rndNum_Attack += attackChange;
							int defenceChange = UnityEngine.Random.Range(memberSkill.RandomNumDefenseMin, memberSkill.RandomNumDefenseMax + 1);
							if (defenceChange != 0)
							{
								if (defenceChange > 0)
								{
									SkillText.text = SkillText.text + "<color=#0000FF>銀シャリ高校の守備安定感が" + defenceChange.ToString() + "上がった。</color>\n";
								}
								else
								{
									SkillText.text = SkillText.text + "<color=#FF0000>銀シャリ高校の守備安定感が" + Math.Abs(defenceChange).ToString() + "下がった。</color>\n";
								}
							}
							rndNum_Defence += defenceChange;
							if (attackChange != 0 || defenceChange != 0)
							{
								SkillText.text += "\n";
							}
						}
					}
				}
				memberIndex++;
			}
		}
	}

	/// <summary>
	/// Runs in Enemy matches only. The coach skill is tried first, then the manager skill. Each
	/// fires on its own TriggerPercentage roll, and only when at least one of its 13 multipliers
	/// differs from 100. A firing skill scales all 13 StatusList entries of every player member by
	/// multiplier / 100.
	/// </summary>
	private void setStaffAptitude()
	{
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
		{
			for (int i = 0; i < 2; i++)
			{
				switch (i)
				{
				case 0:
				{
					CoachSkillEntity coachSkill = SingletonMonoBehaviour<DbData>.Instance.getCoachSkill(SingletonMonoBehaviour<GameData>.Instance.Coach);
					// A skill whose multipliers are all 100 never fires, even on a winning roll.
					if (UnityEngine.Random.Range(0, 100) < coachSkill.TriggerPercentage && (coachSkill.Meet != 100.0 || coachSkill.Power != 100.0 || coachSkill.Run != 100.0 || coachSkill.Throw != 100.0 || coachSkill.Defensive != 100.0 || coachSkill.Speed != 100.0 || coachSkill.Control != 100.0 || coachSkill.Stamina != 100.0 || coachSkill.Slider != 100.0 || coachSkill.Curve != 100.0 || coachSkill.Fork != 100.0 || coachSkill.Sinker != 100.0 || coachSkill.Shoot != 100.0))
					{
						SkillText.text = SkillText.text + "監督スキル<color=#ff7800>" + coachSkill.Name + "</color>が発動！\n";
						// Power before the change is recomputed and copied into locals so the
						// difference can be reported after scaling.
						calculateTeamPower(Match.TeamType.MyTeam);
						double knockPower = (double)this.knockPower;
						double mobilityPower = (double)this.mobilityPower;
						double defencePower = (double)this.defencePower;
						double pitcherPower = (double)this.pitcherPower;
						for (int j = 0; j < 3; j++)
						{
							List<MemberData> memberList = new List<MemberData>();
							int serialId = j;
							if (serialId != 0)
							{
								if (serialId != 1)
								{
									if (serialId == 2)
									{
										memberList = myTeamSubList;
									}
								}
								else
								{
									memberList = myTeamPitcherList;
								}
							}
							else
							{
								memberList = myTeamFielderList;
							}
							foreach (MemberData member in memberList)
							{
								// StatusList indices 0–12 pair with Meet, Power, Run, Throw,
								// Defensive, Speed, Control, Stamina, Slider, Curve, Fork, Sinker
								// and Shoot in that order. For example, Control 80 turns a control
								// of 50 into 40.
								member.StatusList[0] = member.StatusList[0] * (coachSkill.Meet / 100.0);
								member.StatusList[1] = member.StatusList[1] * (coachSkill.Power / 100.0);
								member.StatusList[2] = member.StatusList[2] * (coachSkill.Run / 100.0);
								member.StatusList[3] = member.StatusList[3] * (coachSkill.Throw / 100.0);
								member.StatusList[4] = member.StatusList[4] * (coachSkill.Defensive / 100.0);
								member.StatusList[5] = member.StatusList[5] * (coachSkill.Speed / 100.0);
								member.StatusList[6] = member.StatusList[6] * (coachSkill.Control / 100.0);
								member.StatusList[7] = member.StatusList[7] * (coachSkill.Stamina / 100.0);
								member.StatusList[8] = member.StatusList[8] * (coachSkill.Slider / 100.0);
								member.StatusList[9] = member.StatusList[9] * (coachSkill.Curve / 100.0);
								member.StatusList[10] = member.StatusList[10] * (coachSkill.Fork / 100.0);
								member.StatusList[11] = member.StatusList[11] * (coachSkill.Sinker / 100.0);
								member.StatusList[12] = member.StatusList[12] * (coachSkill.Shoot / 100.0);
							}
						}
						// Recomputing refreshes both the component fields and myTeamAttackPower /
						// myTeamDefencePower, which setScore reads later.
						calculateTeamPower(Match.TeamType.MyTeam);
						double newKnockPower = (double)this.knockPower;
						double newMobilityPower = (double)this.mobilityPower;
						double newDefencePower = (double)this.defencePower;
						double newPitcherPower = (double)this.pitcherPower;
						// Differences come out as whole numbers because calculateTeamPower
						// truncates each component to int. A stat change worth less than one point
						// of power may print nothing.
						if (newKnockPower - knockPower != 0.0)
						{
							if (0.0 < newKnockPower - knockPower)
							{
								SkillText.text = SkillText.text + "<color=#0000FF>銀シャリ高校の打撃力が" + (newKnockPower - knockPower).ToString() + "上がった。</color>\n";
							}
							else
							{
								SkillText.text = SkillText.text + "<color=#FF0000>銀シャリ高校の打撃力が" + Math.Abs(newKnockPower - knockPower).ToString() + "下がった。</color>\n";
							}
						}
						if (newMobilityPower - mobilityPower != 0.0)
						{
							if (0.0 < newMobilityPower - mobilityPower)
							{
								SkillText.text = SkillText.text + "<color=#0000FF>銀シャリ高校の機動力が" + (newMobilityPower - mobilityPower).ToString() + "上がった。</color>\n";
							}
							else
							{
								SkillText.text = SkillText.text + "<color=#FF0000>銀シャリ高校の機動力が" + Math.Abs(newMobilityPower - mobilityPower).ToString() + "下がった。</color>\n";
							}
						}
						if (newDefencePower - defencePower != 0.0)
						{
							if (0.0 < newDefencePower - defencePower)
							{
								SkillText.text = SkillText.text + "<color=#0000FF>銀シャリ高校の守備力が" + (newDefencePower - defencePower).ToString() + "上がった。</color>\n";
							}
							else
							{
								SkillText.text = SkillText.text + "<color=#FF0000>銀シャリ高校の守備力が" + Math.Abs(newDefencePower - defencePower).ToString() + "下がった。</color>\n";
							}
						}
						if (newPitcherPower - pitcherPower != 0.0)
						{
							if (0.0 < newPitcherPower - pitcherPower)
							{
								SkillText.text = SkillText.text + "<color=#0000FF>銀シャリ高校の投手力が" + (newPitcherPower - pitcherPower).ToString() + "上がった。</color>\n";
							}
							else
							{
								SkillText.text = SkillText.text + "<color=#FF0000>銀シャリ高校の投手力が" + Math.Abs(newPitcherPower - pitcherPower).ToString() + "下がった。</color>\n";
							}
						}
						SkillText.text += "\n";
					}
					break;
				}
				case 1:
				{
					// The manager skill changes stats and power the same way as the coach skill
					// but writes no lines to SkillText.
					ManagerSkillEntity managerSkill = SingletonMonoBehaviour<DbData>.Instance.getManagerSkill(SingletonMonoBehaviour<GameData>.Instance.Manager);
					if (UnityEngine.Random.Range(0, 100) < managerSkill.TriggerPercentage && (managerSkill.Meet != 100.0 || managerSkill.Power != 100.0 || managerSkill.Run != 100.0 || managerSkill.Throw != 100.0 || managerSkill.Defensive != 100.0 || managerSkill.Speed != 100.0 || managerSkill.Control != 100.0 || managerSkill.Stamina != 100.0 || managerSkill.Slider != 100.0 || managerSkill.Curve != 100.0 || managerSkill.Fork != 100.0 || managerSkill.Sinker != 100.0 || managerSkill.Shoot != 100.0))
					{
						calculateTeamPower(Match.TeamType.MyTeam);
						for (int k = 0; k < 3; k++)
						{
							List<MemberData> memberList = new List<MemberData>();
							int serialId = k;
							if (serialId != 0)
							{
								if (serialId != 1)
								{
									if (serialId == 2)
									{
										memberList = myTeamSubList;
									}
								}
								else
								{
									memberList = myTeamPitcherList;
								}
							}
							else
							{
								memberList = myTeamFielderList;
							}
							foreach (MemberData member in memberList)
							{
								member.StatusList[0] = member.StatusList[0] * (managerSkill.Meet / 100.0);
								member.StatusList[1] = member.StatusList[1] * (managerSkill.Power / 100.0);
								member.StatusList[2] = member.StatusList[2] * (managerSkill.Run / 100.0);
								member.StatusList[3] = member.StatusList[3] * (managerSkill.Throw / 100.0);
								member.StatusList[4] = member.StatusList[4] * (managerSkill.Defensive / 100.0);
								member.StatusList[5] = member.StatusList[5] * (managerSkill.Speed / 100.0);
								member.StatusList[6] = member.StatusList[6] * (managerSkill.Control / 100.0);
								member.StatusList[7] = member.StatusList[7] * (managerSkill.Stamina / 100.0);
								member.StatusList[8] = member.StatusList[8] * (managerSkill.Slider / 100.0);
								member.StatusList[9] = member.StatusList[9] * (managerSkill.Curve / 100.0);
								member.StatusList[10] = member.StatusList[10] * (managerSkill.Fork / 100.0);
								member.StatusList[11] = member.StatusList[11] * (managerSkill.Sinker / 100.0);
								member.StatusList[12] = member.StatusList[12] * (managerSkill.Shoot / 100.0);
							}
						}
						calculateTeamPower(Match.TeamType.MyTeam);
					}
					break;
				}
				}
			}
			break;
		}
		}
	}

	/// <summary>
	/// Decides which attribute and harmony skills will fire this match and stores them, sorted, for
	/// setScore to apply. No stats change here.
	/// </summary>
	private void setAttributeAndHarmony()
	{
		List<int> attributeMemberCountList = new List<int>();
		List<List<string>> attributeMemberNameList = new List<List<string>>();
		occurrenceAttributeSkillList = new List<AttributeEntity>();
		attributeSkillCountList = new List<int>();
		// One counter and one name list per AttributeList entry, indexed by AttributeId − 1.
		for (int i = 0; i < SingletonMonoBehaviour<DbData>.Instance.AttributeList.Count; i++)
		{
			attributeMemberCountList.Add(0);
			attributeMemberNameList.Add(new List<string>());
		}
		for (int j = 0; j < 3; j++)
		{
			List<MemberData> memberList = new List<MemberData>();
			int serialId = j;
			if (serialId != 0)
			{
				if (serialId != 1)
				{
					if (serialId == 2)
					{
						memberList = myTeamSubList;
					}
				}
				else
				{
					memberList = myTeamPitcherList;
				}
			}
			else
			{
				memberList = myTeamFielderList;
			}
			foreach (MemberData memberData in memberList)
			{
				MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(memberData.SerialId);
				// AttributeId is 1-based, so a member with AttributeId 2 is counted at index 1.
				attributeMemberCountList[member.AttributeId - 1]++;
				attributeMemberNameList[member.AttributeId - 1].Add(member.Name);
			}
		}
		attributeOriginalList = new List<List<string>>();
		int attributeIndex = 0;
		foreach (int attributeMemberCount in attributeMemberCountList)
		{
			// An attribute needs at least 3 members sharing it before it rolls. With 4 such
			// members and TriggerPercentage 40, rolls 0–39 fire it, and the count 4 is kept for
			// setAttributeSkill's strength formula.
			if (attributeMemberCount >= 3)
			{
				AttributeEntity attributeEntity = SingletonMonoBehaviour<DbData>.Instance.AttributeList[attributeIndex];
				int triggerPercentage = attributeEntity.TriggerPercentage;
				int attributeTriggerRoll = UnityEngine.Random.Range(0, 100);
				if (attributeTriggerRoll < triggerPercentage)
				{
					occurrenceAttributeSkillList.Add(attributeEntity);
					attributeSkillCountList.Add(attributeMemberCount);
					attributeOriginalList.Add(attributeMemberNameList[attributeIndex]);
				}
			}
			attributeIndex++;
		}
		// Fielders, pitchers and subs are merged so harmony membership is checked against the
		// whole team.
		List<MemberData> allMemberList = new List<MemberData>();
		occurrenceHarmonySkillList = new List<HarmonyEntitiy>();
		for (int k = 0; k < 3; k++)
		{
			switch (k)
			{
			case 0:
				foreach (MemberData member in myTeamFielderList)
				{
					allMemberList.Add(member);
				}
				break;
			case 1:
				foreach (MemberData member in myTeamPitcherList)
				{
					allMemberList.Add(member);
				}
				break;
			case 2:
				foreach (MemberData member in myTeamSubList)
				{
					allMemberList.Add(member);
				}
				break;
			}
		}
		harmonyOriginalList = new List<List<MemberEntity>>();
		// Harmony ids run from 1 up to the HarmonyId of the last Harmony2List row. For each id,
		// the required member ids are gathered from every row carrying that id.
		for (int l = 1; l < SingletonMonoBehaviour<DbData>.Instance.Harmony2List[SingletonMonoBehaviour<DbData>.Instance.Harmony2List.Count - 1].HarmonyId + 1; l++)
		{
			List<MemberEntity> harmonyMemberList = new List<MemberEntity>();
			List<int> harmonyMemberIdList = new List<int>();
			int matchedMemberCount = 0;
			foreach (Harmony2Entity harmony2Entity in SingletonMonoBehaviour<DbData>.Instance.Harmony2List)
			{
				if (harmony2Entity.HarmonyId == l)
				{
					harmonyMemberIdList.Add(harmony2Entity.MemberId);
				}
			}
			foreach (MemberData memberData in allMemberList)
			{
				MemberEntity memberEntity = SingletonMonoBehaviour<DbData>.Instance.getMember(memberData.SerialId);
				if (harmonyMemberIdList.Contains(memberEntity.MemberId))
				{
					matchedMemberCount++;
					harmonyMemberList.Add(memberEntity);
				}
			}
			// A harmony qualifies when the number of team members found on its list equals the
			// list's length. An id with no rows has 0 required and 0 matched, so it also reaches
			// the roll.
			if (harmonyMemberIdList.Count == matchedMemberCount)
			{
				// HarmonyList is indexed by id − 1.
				HarmonyEntitiy harmonyEntitiy = SingletonMonoBehaviour<DbData>.Instance.HarmonyList[l - 1];
				int harmonyTriggerPercentage = harmonyEntitiy.TriggerPercentage;
				int harmonyTriggerRoll = UnityEngine.Random.Range(0, 100);
				if (harmonyTriggerRoll < harmonyTriggerPercentage)
				{
					occurrenceHarmonySkillList.Add(harmonyEntitiy);
					harmonyOriginalList.Add(harmonyMemberList);
				}
			}
		}
		List<AttributeEntity> sortedAttributeSkillList = new List<AttributeEntity>();
		List<int> sortedAttributeSkillCountList = new List<int>();
		List<List<string>> sortedAttributeOriginalList = new List<List<string>>();
		// Priority 5 comes first, down to 0; within one priority, trigger order is kept. Entries
		// whose DisplayPriority lies outside 0–5 are dropped. The parallel lists are rebuilt in
		// step, so index n still describes the same skill.
		for (int m = 5; m >= 0; m--)
		{
			for (int n = 0; n < occurrenceAttributeSkillList.Count; n++)
			{
				if (occurrenceAttributeSkillList[n].DisplayPriority == m)
				{
					sortedAttributeSkillList.Add(occurrenceAttributeSkillList[n]);
					sortedAttributeSkillCountList.Add(attributeSkillCountList[n]);
					sortedAttributeOriginalList.Add(attributeOriginalList[n]);
				}
			}
		}
		occurrenceAttributeSkillList = sortedAttributeSkillList;
		attributeSkillCountList = sortedAttributeSkillCountList;
		attributeOriginalList = sortedAttributeOriginalList;
		List<HarmonyEntitiy> sortedHarmonySkillList = new List<HarmonyEntitiy>();
		List<List<MemberEntity>> sortedHarmonyOriginalList = new List<List<MemberEntity>>();
		for (int priority = 5; priority >= 0; priority--)
		{
			for (int skillIndex = 0; skillIndex < occurrenceHarmonySkillList.Count; skillIndex++)
			{
				if (occurrenceHarmonySkillList[skillIndex].DisplayPriority == priority)
				{
					sortedHarmonySkillList.Add(occurrenceHarmonySkillList[skillIndex]);
					sortedHarmonyOriginalList.Add(harmonyOriginalList[skillIndex]);
				}
			}
		}
		occurrenceHarmonySkillList = sortedHarmonySkillList;
		harmonyOriginalList = sortedHarmonyOriginalList;
	}

	/// <summary>
	/// Computes one side's four component powers, each truncated to int, then its attack (knock × 2
	/// + mobility) and defence (pitcher × 2 + defence). Knock 120, mobility 80, pitcher 150 and
	/// defence 90 give attack 320 and defence 390. The component fields are shared by both sides
	/// and only hold the side computed last.
	/// </summary>
	private void calculateTeamPower(Match.TeamType teamType)
	{
		List<MemberData> fielderMemberList;
		List<MemberData> pitcherList;
		List<MemberData> subList;
		if (teamType != Match.TeamType.MyTeam)
		{
			fielderMemberList = enemyTeamFielderList;
			pitcherList = enemyTeamPitcherList;
			subList = enemyTeamSubList;
			knockPower = (int)GameDataCalculate.GetKnockPower(fielderMemberList, subList, GameDataCalculate.TeamType.EnemyTeam, false);
			mobilityPower = (int)GameDataCalculate.GetMobilityPower(fielderMemberList, subList, GameDataCalculate.TeamType.EnemyTeam, false);
			defencePower = (int)GameDataCalculate.GetDefencePower(fielderMemberList, subList, GameDataCalculate.TeamType.EnemyTeam, false);
			pitcherPower = (int)GameDataCalculate.GetPitcherPower(fielderMemberList, pitcherList, GameDataCalculate.TeamType.EnemyTeam, false);
			enemyTeamAttackPower = knockPower * 2 + mobilityPower;
			enemyTeamDefencePower = pitcherPower * 2 + defencePower;
		}
		else
		{
			fielderMemberList = myTeamFielderList;
			pitcherList = myTeamPitcherList;
			subList = myTeamSubList;
			knockPower = (int)GameDataCalculate.GetKnockPower(fielderMemberList, subList, GameDataCalculate.TeamType.MyTeam, false);
			mobilityPower = (int)GameDataCalculate.GetMobilityPower(fielderMemberList, subList, GameDataCalculate.TeamType.MyTeam, false);
			defencePower = (int)GameDataCalculate.GetDefencePower(fielderMemberList, subList, GameDataCalculate.TeamType.MyTeam, false);
			pitcherPower = (int)GameDataCalculate.GetPitcherPower(fielderMemberList, pitcherList, GameDataCalculate.TeamType.MyTeam, false);
			myTeamAttackPower = knockPower * 2 + mobilityPower;
			myTeamDefencePower = pitcherPower * 2 + defencePower;
		}
	}

	/// <summary>
	/// Starts each replay step, and iTween calls it by name once a cell shrinks back. Before
	/// half-innings 5 and 13, the tops of innings 3 and 7, it goes through dialogue so any due
	/// skill dialogs appear first.
	/// </summary>
	private void displayScore()
	{
		if (scoreNum == 5 || scoreNum == 13)
		{
			prepareDialogue();
		}
		else
		{
			displayScore2();
		}
	}

	/// <summary>
	/// Reveals half-inning scoreNum on ScoreBoard1, adds its runs to the matching total, and starts
	/// a scale-up tween. That tween's completion calls onCompleteHandler, which continues the
	/// chain. At scoreNum 19 it stops and enables NextButton instead.
	/// </summary>
	private void displayScore2()
	{
		if (scoreNum < 19)
		{
			GameObject scoreCellObj = GameObject.Find("Canvas/ScoreBoards/ScoreBoard1/Score/Score" + scoreNum.ToString());
			// If the cell isn't found, the chain ends here and NextButton stays disabled.
			if (scoreCellObj == null)
			{
				return;
			}
			Text scoreCellText = scoreCellObj.GetComponent<Text>();
			// The 18th cell gets a mark. It shows the last runs plus x when the player was tied or
			// behind before that half-inning and won in it. For example, 4–3 before, the player
			// scores 2: 5 − 2 = 3 < 4 < 5, so it shows 2x. It shows X when the player already led,
			// since setScoreList gave that half-inning 0 runs.
			if (scoreNum == 18 && totalScore1 == totalScore2 - allScoreList[allScoreList.Count - 1])
			{
				scoreCellText.text = allScoreList[allScoreList.Count - 1].ToString() + "x";
			}
			else if (scoreNum == 18 && totalScore2 - allScoreList[allScoreList.Count - 1] < totalScore1 && totalScore1 < totalScore2)
			{
				scoreCellText.text = allScoreList[allScoreList.Count - 1].ToString() + "x";
			}
			else if (scoreNum == 18 && totalScore1 < totalScore2)
			{
				scoreCellText.text = "X";
			}
			else
			{
				scoreCellText.text = allScoreList[scoreNum - 1].ToString();
			}
			scoreCellText.color = Color.white;
			scoreCellText.fontStyle = FontStyle.Bold;
			// Odd half-innings are the enemy's at-bats and feed the first total; even ones feed
			// the player's.
			if (scoreNum % 2 == 1)
			{
				totalScore1Text.text = (Convert.ToInt32(totalScore1Text.text) + allScoreList[scoreNum - 1]).ToString();
				// Only a scoring half-inning pulses its total.
				if (allScoreList[scoreNum - 1] != 0)
				{
					// totalScoreDisplayHandler gets the total object back and shrinks it. This
					// tween does not continue the replay chain.
					iTween.ScaleTo(MatchTotalScore1Obj, iTween.Hash(new object[]
					{
						"scale",
						new Vector3(1.2f, 1.2f, 0f),
						"time",
						displayChangeDelay,
						"oncomplete",
						"totalScoreDisplayHandler",
						"oncompleteparams",
						MatchTotalScore1Obj,
						"oncompletetarget",
						base.gameObject
					}));
				}
			}
			else
			{
				totalScore2Text.text = (Convert.ToInt32(totalScore2Text.text) + allScoreList[scoreNum - 1]).ToString();
				if (allScoreList[scoreNum - 1] != 0)
				{
					iTween.ScaleTo(MatchTotalScore2Obj, iTween.Hash(new object[]
					{
						"scale",
						new Vector3(1.2f, 1.2f, 0f),
						"time",
						displayChangeDelay,
						"oncomplete",
						"totalScoreDisplayHandler",
						"oncompleteparams",
						MatchTotalScore2Obj,
						"oncompletetarget",
						base.gameObject
					}));
				}
			}
			iTween.ScaleTo(scoreCellObj, iTween.Hash(new object[]
			{
				"scale",
				new Vector3(1.2f, 1.2f, 0f),
				"time",
				displayChangeDelay,
				"oncomplete",
				"onCompleteHandler",
				"oncompleteparams",
				scoreCellObj,
				"oncompletetarget",
				base.gameObject
			}));
		}
		else
		{
			NextButton.interactable = true;
		}
	}

	/// <summary>
	/// Called by iTween by name after a cell grows. It shrinks the cell, restores normal font and
	/// advances scoreNum. The shrink's completion calls displayScore, so the increment here happens
	/// before the next half-inning is shown.
	/// </summary>
	private void onCompleteHandler(GameObject obj)
	{
		iTween.ScaleTo(obj, iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 0f),
			"time",
			displayChangeDelay,
			"oncomplete",
			"displayScore",
			"oncompletetarget",
			base.gameObject
		}));
		Text scoreCellText = obj.GetComponent<Text>();
		scoreCellText.fontStyle = FontStyle.Normal;
		scoreNum++;
	}

	/// <summary>
	/// Shrinks a pulsed total back to normal size over displayChangeDelay.
	/// </summary>
	private void totalScoreDisplayHandler(GameObject obj)
	{
		iTween.ScaleTo(obj, iTween.Hash(new object[]
		{
			"scale",
			new Vector3(1f, 1f, 0f),
			"time",
			displayChangeDelay
		}));
	}

	/// <summary>
	/// Only forwards to dialogue.
	/// </summary>
	private void prepareDialogue()
	{
		dialogue();
	}

	/// <summary>
	/// Shows one due skill dialog for the inning of scoreNum, which is (5 + 1) / 2 = 3 or (13 + 1)
	/// / 2 = 7, or continues the replay if nothing is due. After a dialog, dialogueDelay and
	/// nextDialogueDelay call back here. That way every entry queued for the same inning is shown
	/// in turn before displayScore2 resumes.
	/// </summary>
	private void dialogue()
	{
		GameObject dialogueObj = null;
		if ((useAttributeIndexList.Count > 0 && useAttributeIndexList[0] == (scoreNum + 1) / 2) || (useHarmonySkillIndexList.Count > 0 && useHarmonySkillIndexList[0] == (scoreNum + 1) / 2))
		{
			dialogueObj = (GameObject)UnityEngine.Object.Instantiate(DialoguePrefab);
			dialogueObj.GetComponent<PanelController>().FadeInDelay = dialogueFadeInDelay;
			dialogueObj.GetComponent<PanelController>().FadeOutDelay = dialogueFadeOutDelay;
			// Parented to DialoguePanel at unit scale and stretched to fill it by zero offsets.
			dialogueObj.transform.SetParent(DialoguePanel.transform);
			dialogueObj.transform.localScale = new Vector3(1f, 1f, 1f);
			RectTransform dialogueRect = dialogueObj.GetComponent<RectTransform>();
			dialogueRect.offsetMax = new Vector2(0f, 0f);
			dialogueRect.offsetMin = new Vector2(0f, 0f);
			// Of the entries due this inning, an attribute is shown before a harmony. An entry not
			// yet due waits for its inning.
			if (useAttributeIndexList.Count > 0 && useAttributeIndexList[0] == (scoreNum + 1) / 2)
			{
				// The text is also appended to SkillText so the scrolling log keeps it after the
				// dialog closes.
				dialogueObj.transform.FindChild("Remark/Text").GetComponent<Text>().text += useAttributeCommentList[0];
				SkillText.text = SkillText.text + useAttributeCommentList[0] + "\n";
				dialogueObj.transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Harmony/" + useAttributeSkillList[0].PicturePath);
				// All three attribute queues drop their front entry together to stay aligned.
				useAttributeIndexList.RemoveAt(0);
				useAttributeSkillList.RemoveAt(0);
				useAttributeCommentList.RemoveAt(0);
			}
			else if (useHarmonySkillList.Count > 0)
			{
				dialogueObj.transform.FindChild("Remark/Text").GetComponent<Text>().text += useHarmonySkillCommentList[0];
				SkillText.text = SkillText.text + useHarmonySkillCommentList[0] + "\n";
				dialogueObj.transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Harmony/" + useHarmonySkillList[0].PicturePath);
				useHarmonySkillIndexList.RemoveAt(0);
				useHarmonySkillList.RemoveAt(0);
				useHarmonySkillCommentList.RemoveAt(0);
			}
			// Shows the player's power including the skill just applied. Index (5 − 1) / 2 = 2
			// reads the value stored at half-inning 6, after that half-inning's skills.
			double myTeamPower = myTeamTeamPowerList[(scoreNum - 1) / 2];
			MyTeamTeamPowerText.text = myTeamPower.ToString();
			MyTeamTeamPowerImage.sprite = GameDataDisplay.TeamPowerToSprite(myTeamPower);
			StartCoroutine(dialogueDelay(dialogueObj));
		}
		else
		{
			displayScore2();
		}
	}

	/// <summary>
	/// Applies an attribute skill to the player's working lists and returns its dialog text.
	/// Strength scales with how many members share the attribute: each multiplier becomes 100 +
	/// (value − 100) × count / 9 percent. Meet 130 with count 3 gives 110%, so 60 becomes 66; with
	/// count 9 the full 130% applies. It is called from setScore during the simulation, so later
	/// half-innings use the changed powers.
	/// </summary>
	private string setAttributeSkill(AttributeEntity attribute, List<string> originalNameList, int count)
	{
		string comment = string.Empty;
		// Member names are joined by one separator, and the last name gets a different ending.
		for (int i = 0; i < originalNameList.Count; i++)
		{
			if (i != originalNameList.Count - 1)
			{
				comment = comment + originalNameList[i] + "と";
			}
			else
			{
				comment = comment + originalNameList[i] + "が";
			}
		}
		comment = comment + "チーム能力<color=#ff7800>" + attribute.Name + "</color>を発動！\n";
		// Snapshot before scaling; after the loop, each component that changed is reported with
		// its difference.
		calculateTeamPower(Match.TeamType.MyTeam);
		double knockPower = (double)this.knockPower;
		double mobilityPower = (double)this.mobilityPower;
		double defencePower = (double)this.defencePower;
		double pitcherPower = (double)this.pitcherPower;
		for (int j = 0; j < 3; j++)
		{
			List<MemberData> memberList = new List<MemberData>();
			int serialId = j;
			if (serialId != 0)
			{
				if (serialId != 1)
				{
					if (serialId == 2)
					{
						memberList = myTeamSubList;
					}
				}
				else
				{
					memberList = myTeamPitcherList;
				}
			}
			else
			{
				memberList = myTeamFielderList;
			}
			foreach (MemberData member in memberList)
			{
				member.StatusList[0] = member.StatusList[0] * ((100.0 + (attribute.Meet - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[1] = member.StatusList[1] * ((100.0 + (attribute.Power - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[2] = member.StatusList[2] * ((100.0 + (attribute.Run - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[3] = member.StatusList[3] * ((100.0 + (attribute.Throw - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[4] = member.StatusList[4] * ((100.0 + (attribute.Defensive - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[5] = member.StatusList[5] * ((100.0 + (attribute.Speed - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[6] = member.StatusList[6] * ((100.0 + (attribute.Control - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[7] = member.StatusList[7] * ((100.0 + (attribute.Stamina - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[8] = member.StatusList[8] * ((100.0 + (attribute.Slider - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[9] = member.StatusList[9] * ((100.0 + (attribute.Curve - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[10] = member.StatusList[10] * ((100.0 + (attribute.Fork - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[11] = member.StatusList[11] * ((100.0 + (attribute.Sinker - 100.0) * ((double)count / 9.0)) / 100.0);
				member.StatusList[12] = member.StatusList[12] * ((100.0 + (attribute.Shoot - 100.0) * ((double)count / 9.0)) / 100.0);
			}
		}
		calculateTeamPower(Match.TeamType.MyTeam);
		double newKnockPower = (double)this.knockPower;
		double newMobilityPower = (double)this.mobilityPower;
		double newDefencePower = (double)this.defencePower;
		double newPitcherPower = (double)this.pitcherPower;
		if (newKnockPower - knockPower != 0.0)
		{
			if (0.0 < newKnockPower - knockPower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の打撃力が" + (newKnockPower - knockPower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の打撃力が" + Math.Abs(newKnockPower - knockPower).ToString() + "下がった。</color>\n";
			}
		}
		if (newMobilityPower - mobilityPower != 0.0)
		{
			if (0.0 < newMobilityPower - mobilityPower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の機動力が" + (newMobilityPower - mobilityPower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の機動力が" + Math.Abs(newMobilityPower - mobilityPower).ToString() + "下がった。</color>\n";
			}
		}
		if (newDefencePower - defencePower != 0.0)
		{
			if (0.0 < newDefencePower - defencePower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の守備力が" + (newDefencePower - defencePower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の守備力が" + Math.Abs(newDefencePower - defencePower).ToString() + "下がった。</color>\n";
			}
		}
		if (newPitcherPower - pitcherPower != 0.0)
		{
			if (0.0 < newPitcherPower - pitcherPower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の投手力が" + (newPitcherPower - pitcherPower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の投手力が" + Math.Abs(newPitcherPower - pitcherPower).ToString() + "下がった。</color>\n";
			}
		}
		return comment;
	}

	/// <summary>
	/// Works like setAttributeSkill, except the harmony's multipliers apply at full strength
	/// whatever the member count: Power 110 turns 50 into 55. Returns the dialog text listing the
	/// members and each changed component.
	/// </summary>
	private string setHarmonySkill(HarmonyEntitiy harmony, List<MemberEntity> originalList)
	{
		string comment = string.Empty;
		int memberIndex = 0;
		foreach (MemberEntity originalMember in originalList)
		{
			if (memberIndex < originalList.Count - 1)
			{
				comment = comment + originalMember.Name + "と";
			}
			else
			{
				comment = comment + originalMember.Name + "が";
			}
			memberIndex++;
		}
		comment = comment + "<color=#ff7800>" + harmony.Name + "</color>を発動！\n";
		calculateTeamPower(Match.TeamType.MyTeam);
		double knockPower = (double)this.knockPower;
		double mobilityPower = (double)this.mobilityPower;
		double defencePower = (double)this.defencePower;
		double pitcherPower = (double)this.pitcherPower;
		for (int i = 0; i < 3; i++)
		{
			List<MemberData> memberList = new List<MemberData>();
			int serialId = i;
			if (serialId != 0)
			{
				if (serialId != 1)
				{
					if (serialId == 2)
					{
						memberList = myTeamSubList;
					}
				}
				else
				{
					memberList = myTeamPitcherList;
				}
			}
			else
			{
				memberList = myTeamFielderList;
			}
			foreach (MemberData member in memberList)
			{
				member.StatusList[0] = member.StatusList[0] * (harmony.Meet / 100.0);
				member.StatusList[1] = member.StatusList[1] * (harmony.Power / 100.0);
				member.StatusList[2] = member.StatusList[2] * (harmony.Run / 100.0);
				member.StatusList[3] = member.StatusList[3] * (harmony.Throw / 100.0);
				member.StatusList[4] = member.StatusList[4] * (harmony.Defensive / 100.0);
				member.StatusList[5] = member.StatusList[5] * (harmony.Speed / 100.0);
				member.StatusList[6] = member.StatusList[6] * (harmony.Control / 100.0);
				member.StatusList[7] = member.StatusList[7] * (harmony.Stamina / 100.0);
				member.StatusList[8] = member.StatusList[8] * (harmony.Slider / 100.0);
				member.StatusList[9] = member.StatusList[9] * (harmony.Curve / 100.0);
				member.StatusList[10] = member.StatusList[10] * (harmony.Fork / 100.0);
				member.StatusList[11] = member.StatusList[11] * (harmony.Sinker / 100.0);
				member.StatusList[12] = member.StatusList[12] * (harmony.Shoot / 100.0);
			}
		}
		calculateTeamPower(Match.TeamType.MyTeam);
		double newKnockPower = (double)this.knockPower;
		double newMobilityPower = (double)this.mobilityPower;
		double newDefencePower = (double)this.defencePower;
		double newPitcherPower = (double)this.pitcherPower;
		if (newKnockPower - knockPower != 0.0)
		{
			if (0.0 < newKnockPower - knockPower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の打撃力が" + (newKnockPower - knockPower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の打撃力が" + Math.Abs(newKnockPower - knockPower).ToString() + "下がった。</color>\n";
			}
		}
		if (newMobilityPower - mobilityPower != 0.0)
		{
			if (0.0 < newMobilityPower - mobilityPower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の機動力が" + (newMobilityPower - mobilityPower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の機動力が" + Math.Abs(newMobilityPower - mobilityPower).ToString() + "下がった。</color>\n";
			}
		}
		if (newDefencePower - defencePower != 0.0)
		{
			if (0.0 < newDefencePower - defencePower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の守備力が" + (newDefencePower - defencePower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の守備力が" + Math.Abs(newDefencePower - defencePower).ToString() + "下がった。</color>\n";
			}
		}
		if (newPitcherPower - pitcherPower != 0.0)
		{
			if (0.0 < newPitcherPower - pitcherPower)
			{
				comment = comment + "<color=#0000FF>銀シャリ高校の投手力が" + (newPitcherPower - pitcherPower).ToString() + "上がった。</color>\n";
			}
			else
			{
				comment = comment + "<color=#FF0000>銀シャリ高校の投手力が" + Math.Abs(newPitcherPower - pitcherPower).ToString() + "下がった。</color>\n";
			}
		}
		return comment;
	}

	/// <summary>
	/// Waits out the fade-in plus fade-out time, scrolls the skill log, deactivates the dialog if
	/// it is still active, then hands off to nextDialogueDelay.
	/// </summary>
	private IEnumerator dialogueDelay(GameObject DialogueObj)
	{
		yield return new WaitForSeconds(dialogueFadeInDelay + dialogueFadeOutDelay);
		// If the text is shorter than the view, y becomes the leftover height: view 300 with text
		// 200 gives 100. Otherwise y becomes the text height: view 300 with text 500 gives 500.
		SkillViewRect.anchoredPosition = new Vector2(SkillViewRect.anchoredPosition.x, (SkillViewRect.rect.height - SkillTextRect.rect.height >= 0f) ? (SkillViewRect.rect.height - SkillTextRect.rect.height) : SkillTextRect.rect.height);
		if (DialogueObj.activeInHierarchy)
		{
			DialogueObj.GetComponent<PanelController>().Deactivate();
		}
		StartCoroutine(nextDialogueDelay());
		yield break;
	}

	/// <summary>
	/// After dialogueWaitDelay it re-enters dialogue, which shows the next due entry or resumes the
	/// score replay.
	/// </summary>
	private IEnumerator nextDialogueDelay()
	{
		yield return new WaitForSeconds(dialogueWaitDelay);
		dialogue();
		yield break;
	}

	/// <summary>
	/// Waits half a second, then reveals the next score cell.
	/// </summary>
	private IEnumerator deactiveDelay()
	{
		yield return new WaitForSeconds(0.5f);
		displayScore2();
		yield break;
	}

	public void OnClick_MatchStartConfirmNoButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);
		MatchStartConfirmPanel.SetActive(false);
	}

	/// <summary>
	/// The player loses only when the enemy total is higher; any other outcome counts as a win. For
	/// Enemy matches, IsMatchWin is set here before setMatchResult reads it through
	/// setLastScoreAchievement.
	/// </summary>
	private void matchResultProcess()
	{
		if (totalScore2 < totalScore1)
		{
			switch (_MatchType)
			{
			case Match.MatchType.Enemy:
				SingletonMonoBehaviour<GameData>.Instance.IsMatchWin = false;
				break;
			}
			allResultText.Add("試合に敗北・・・\n");
		}
		else
		{
			switch (_MatchType)
			{
			case Match.MatchType.Enemy:
				SingletonMonoBehaviour<GameData>.Instance.IsMatchWin = true;
				break;
			}
			allResultText.Add("試合に勝利！\n");
		}
		allResultText = setMatchResult();
	}

	/// <summary>
	/// Picks the outcome band (big win, win, big loss, loss) from this match's own score. That band
	/// sets the seven event chances, the training-level change and the points. The resulting list
	/// is also stored back into allResultText.
	/// </summary>
	private List<string> setMatchResult()
	{
		// Entries 0–2 are events that raise stats, 3 marks rot, and 4–6 lower stats, matching the
		// updateStatus calls below. Winning bands favour 0–2 and losing bands favour 3–6.
		List<int> eventChanceList = new List<int>();
		// A roll from 1 to 100. For example, "resultRoll <= 5" means a 5% chance.
		int resultRoll = UnityEngine.Random.Range(1, 101);
		int trainingLevelChange = 0;
		int matchPoint = 0;
		// totalScore1 ≤ totalScore2 means the player won; a margin of 10 or more selects the big
		// band.
		if (totalScore1 <= totalScore2)
		{
			if (totalScore2 - totalScore1 >= 10)
			{
				eventChanceList.Add(100);
				eventChanceList.Add(90);
				eventChanceList.Add(80);
				eventChanceList.Add(1);
				eventChanceList.Add(1);
				eventChanceList.Add(1);
				eventChanceList.Add(1);
				switch (_MatchType)
				{
				case Match.MatchType.Enemy:
					// 5% chance of +2 levels, otherwise +1.
					if (resultRoll <= 5)
					{
						trainingLevelChange = 2;
					}
					else
					{
						trainingLevelChange = 1;
					}
					// The bands use Point1 for a big win, Point2 for a win, Point3 for a loss and
					// Point4 for a big loss.
					matchPoint = enemyTeamData.Point1;
					break;
				}
			}
			else
			{
				eventChanceList.Add(100);
				eventChanceList.Add(50);
				eventChanceList.Add(20);
				eventChanceList.Add(5);
				eventChanceList.Add(5);
				eventChanceList.Add(5);
				eventChanceList.Add(5);
				switch (_MatchType)
				{
				case Match.MatchType.Enemy:
					// 70% chance of +1, otherwise no change.
					if (resultRoll <= 70)
					{
						trainingLevelChange = 1;
					}
					else
					{
						trainingLevelChange = 0;
					}
					matchPoint = enemyTeamData.Point2;
					break;
				}
			}
		}
		else if (totalScore1 - totalScore2 >= 10)
		{
			eventChanceList.Add(5);
			eventChanceList.Add(1);
			eventChanceList.Add(1);
			eventChanceList.Add(80);
			eventChanceList.Add(40);
			eventChanceList.Add(100);
			eventChanceList.Add(90);
			switch (_MatchType)
			{
			case Match.MatchType.Enemy:
				// 90% chance of no change, 10% chance of one level down.
				if (resultRoll <= 90)
				{
					trainingLevelChange = 0;
				}
				else
				{
					trainingLevelChange = -1;
				}
				matchPoint = enemyTeamData.Point4;
				break;
			}
		}
		else
		{
			eventChanceList.Add(30);
			eventChanceList.Add(5);
			eventChanceList.Add(1);
			eventChanceList.Add(20);
			eventChanceList.Add(10);
			eventChanceList.Add(60);
			eventChanceList.Add(50);
			switch (_MatchType)
			{
			case Match.MatchType.Enemy:
				// 20% chance of no change, 80% chance of one level down.
				if (resultRoll <= 20)
				{
					trainingLevelChange = 0;
				}
				else
				{
					trainingLevelChange = -1;
				}
				matchPoint = enemyTeamData.Point3;
				break;
			}
		}
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
		{
			SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint = 0;
			double bonusRate;
			// ElapsedDay indexes LoginBonusList; days past the end reuse the last entry's rate.
			if (SingletonMonoBehaviour<GameData>.Instance.ElapsedDay < SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count)
			{
				bonusRate = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<GameData>.Instance.ElapsedDay].BonusRateMatch;
			}
			else
			{
				bonusRate = SingletonMonoBehaviour<DbData>.Instance.LoginBonusList[SingletonMonoBehaviour<DbData>.Instance.LoginBonusList.Count - 1].BonusRateMatch;
			}
			int matchAttribute = -1;
			// The first event with a MatchAttribute decides it. When none has one it stays −1,
			// which no achievement case matches.
			foreach (EventEntity eventEntity in SingletonMonoBehaviour<GameData>.Instance.EventList)
			{
				if (eventEntity.MatchAttribute.HasValue)
				{
					matchAttribute = eventEntity.MatchAttribute.Value;
					break;
				}
			}
			// The product is truncated: 150 × 1.5 = 225, and 101 × 1.5 = 151.5 becomes 151.
			SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint = (int)((double)matchPoint * bonusRate);
			// Relies on IsMatchWin, already set in matchResultProcess.
			setLastScoreAchievement(matchAttribute);
			if (SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint != 0)
			{
				allResultText.Add(SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint + "ポイントを獲得。\n\n");
			}
			if (trainingLevelChange != 0)
			{
				// One of six training kinds is picked at random; the line added below uses the
				// same index.
				int trainingIndex = UnityEngine.Random.Range(0, 6);
				// A raise needs the level at 15 or below and a drop needs it above 1. Otherwise
				// nothing changes and no line is added.
				if ((trainingLevelChange > 0 && SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] <= 15) || (trainingLevelChange < 0 && SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] > 1))
				{
					int minTrainingLevel = 1;
					int maxTrainingLevel = 16;
					int trainingLevelStep;
					// The step is clamped to the range 1–16. Level 15 with +2 steps by 1 to 16,
					// and level 2 with −1 steps to 1.
					if (SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] + trainingLevelChange < minTrainingLevel)
					{
						trainingLevelStep = (SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] - minTrainingLevel) * -1;
					}
					else if (SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] < maxTrainingLevel && maxTrainingLevel < SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] + trainingLevelChange)
					{
						trainingLevelStep = maxTrainingLevel - SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex];
					}
					else
					{
						trainingLevelStep = trainingLevelChange;
					}
					switch (trainingIndex)
					{
					case 0:
						allResultText.Add("打撃練習レベルが");
						break;
					case 1:
						allResultText.Add("守備練習レベルが");
						break;
					case 2:
						allResultText.Add("走りこみ練習レベルが");
						break;
					case 3:
						allResultText.Add("座学練習レベルが");
						break;
					case 4:
						allResultText.Add("遠投練習レベルが");
						break;
					case 5:
						allResultText.Add("ピッチング練習レベルが");
						break;
					}
					// Appends old → new to the kind's line before the level itself is updated
					// below.
					allResultText[allResultText.Count - 1] = string.Concat(new object[]
					{
						allResultText[allResultText.Count - 1],
						SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex],
						"→",
						SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] + trainingLevelStep
					});
					if (trainingLevelChange < 0)
					{
						allResultText[allResultText.Count - 1] += "にダウン・・・\n\n";
					}
					else
					{
						allResultText[allResultText.Count - 1] += "にアップ！\n\n";
						trainingLevelAddFlg = true;
					}
					SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[trainingIndex] += trainingLevelStep;
				}
			}
			GameDataUpdate.CheckRot();
			SingletonMonoBehaviour<GameData>.Instance.IsCheckRotInMatchScene = true;
			break;
		}
		// Non-Enemy matches add only a blank line: no points, no training change and no rot check.
		default:
			allResultText.Add("\n");
			break;
		}
		int eventIndex = 0;
		List<int> usedSerialIdList = new List<int>();
		List<MemberData> fielderList;
		List<MemberData> pitcherList;
		List<MemberData> subList;
		// Event targets come from GameData's own lists, not the working copies used in the
		// simulation.
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			fielderList = SingletonMonoBehaviour<GameData>.Instance.FielderList;
			pitcherList = SingletonMonoBehaviour<GameData>.Instance.PitcherList;
			subList = SingletonMonoBehaviour<GameData>.Instance.SubMember1List;
			break;
		default:
			fielderList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
			pitcherList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
			subList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
			break;
		}
		// Each event is rolled on its own, and list index = event kind (eventIndex). A member may
		// receive at most one event.
		foreach (int eventChance in eventChanceList)
		{
			bool isMemberChosen = false;
			int eventRoll = UnityEngine.Random.Range(0, 100);
			if (eventRoll < eventChance)
			{
				MemberData memberData = new MemberData();
				MemberEntity memberEntity = new MemberEntity();
				// With no subs, fielders and pitchers are picked evenly. With subs but no
				// pitchers, only fielders are picked. Otherwise any of the three lists can be
				// picked. A member who already received an event is rejected and the loop draws
				// again.
				while (!isMemberChosen)
				{
					int listIndex;
					if (subList.Count == 0)
					{
						listIndex = UnityEngine.Random.Range(0, 2);
					}
					else if (pitcherList.Count == 0)
					{
						listIndex = 0;
					}
					else
					{
						listIndex = UnityEngine.Random.Range(0, 3);
					}
					switch (listIndex)
					{
					case 0:
					{
						int fielderIndex = UnityEngine.Random.Range(0, fielderList.Count);
						memberData = fielderList[fielderIndex];
						break;
					}
					case 1:
					{
						int pitcherIndex = UnityEngine.Random.Range(0, pitcherList.Count);
						memberData = pitcherList[pitcherIndex];
						break;
					}
					case 2:
					{
						int subIndex = UnityEngine.Random.Range(0, subList.Count);
						memberData = subList[subIndex];
						break;
					}
					}
					MemberEntity member = SingletonMonoBehaviour<DbData>.Instance.getMember(memberData.SerialId);
					if (!usedSerialIdList.Contains(member.SerialId))
					{
						memberEntity = member;
						usedSerialIdList.Add(memberEntity.SerialId);
						isMemberChosen = true;
					}
				}
				// The arguments are (stats, type): event 0 → 3 stats, base +1; 1 → 3 stats, +2; 2
				// → 4 stats, +2; 3 → no stat change, may mark rot; 4 → 3 stats, −4; 5 → 1 stat,
				// −3; 6 → 2 stats, −2. Only Enemy matches apply them; Cpu matches just print the
				// line.
				switch (eventIndex)
				{
				case 0:
					allResultText.Add(memberEntity.Name + "がまあまあの活躍！\n");
					switch (_MatchType)
					{
					case Match.MatchType.Enemy:
						updateStatus(memberData, 3, 0);
						break;
					}
					break;
				case 1:
					allResultText.Add(memberEntity.Name + "が大活躍！！\n");
					switch (_MatchType)
					{
					case Match.MatchType.Enemy:
						updateStatus(memberData, 3, 1);
						break;
					}
					break;
				case 2:
					allResultText.Add(memberEntity.Name + "が超活躍！！！\n");
					switch (_MatchType)
					{
					case Match.MatchType.Enemy:
						updateStatus(memberData, 4, 2);
						break;
					}
					break;
				case 3:
					allResultText.Add(memberEntity.Name + "がエラー連発！\n");
					switch (_MatchType)
					{
					case Match.MatchType.Enemy:
						updateStatus(memberData, 0, 3);
						break;
					}
					break;
				case 4:
					allResultText.Add(memberEntity.Name + "が試合中にケガ！\n");
					switch (_MatchType)
					{
					case Match.MatchType.Enemy:
						updateStatus(memberData, -3, 4);
						break;
					}
					break;
				case 5:
					allResultText.Add(memberEntity.Name + "が三振しまくり！\n");
					switch (_MatchType)
					{
					case Match.MatchType.Enemy:
						updateStatus(memberData, -1, 5);
						break;
					}
					break;
				case 6:
					allResultText.Add(memberEntity.Name + "が併殺打連発！\n");
					switch (_MatchType)
					{
					case Match.MatchType.Enemy:
						updateStatus(memberData, -2, 6);
						break;
					}
					break;
				}
			}
			eventIndex++;
		}
		return allResultText;
	}

	/// <summary>
	/// Counts a player win by 10 or more runs in slot 0. On a win, it also counts the event's
	/// MatchAttribute 1–4 in the slot of the same number; any other value, including −1, adds
	/// nothing.
	/// </summary>
	private void setLastScoreAchievement(int matchAttribute)
	{
		if (totalScore2 - totalScore1 >= 10)
		{
			SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[0]++;
		}
		if (SingletonMonoBehaviour<GameData>.Instance.IsMatchWin)
		{
			switch (matchAttribute)
			{
			case 1:
				SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[1]++;
				break;
			case 2:
				SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[2]++;
				break;
			case 3:
				SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[3]++;
				break;
			case 4:
				SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[4]++;
				break;
			}
		}
	}

	/// <summary>
	/// Changes statusCount distinct random stats (of 13) of one member by an amount set by type,
	/// clamped to the member's limits, and logs each change. Type 3 instead marks rot when PreRot
	/// is 0; it is called with statusCount 0, so no stat moves.
	/// </summary>
	private void updateStatus(MemberData member, int statusCount, int type)
	{
		MemberEntity memberEntity = SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId);
		int randomStatusIndex = 0;
		double baseChange = 0.0;
		List<int> statusIndexList = new List<int>();
		switch (type)
		{
		case 0:
			baseChange = 1.0;
			break;
		case 1:
			baseChange = 2.0;
			break;
		case 2:
			baseChange = 2.0;
			break;
		case 3:
			if (member.PreRot == 0)
			{
				member.Rot = 1;
				allResultText.Add(memberEntity.Name + "がくさりかけになりました。\n");
				SingletonMonoBehaviour<GameData>.Instance.RotInfomation2List.Add(memberEntity.Name + "がくさりかけになりました。\n");
			}
			break;
		case 4:
			baseChange = -4.0;
			break;
		case 5:
			baseChange = -3.0;
			break;
		case 6:
			baseChange = -2.0;
			break;
		}
		if (statusCount != 0)
		{
			do
			{
				// Draws until |statusCount| distinct indices are collected; a negative count gives
				// as many indices as its absolute value.
				randomStatusIndex = UnityEngine.Random.Range(0, 13);
				if (!statusIndexList.Contains(randomStatusIndex))
				{
					statusIndexList.Add(randomStatusIndex);
				}
			}
			while (statusIndexList.Count < Math.Abs(statusCount));
			// GrowthSpeed is applied twice: here and again in gain or loss below. With GrowthSpeed
			// 120 and base 2: 2 × 1.2 = 2.4, then gain = round(1.2 × 2.4, 1) = 2.9.
			baseChange *= (double)memberEntity.GrowthSpeed / 100.0;
			if (0.0 < baseChange)
			{
				// Rot 2 blocks every gain but none of the losses.
				if (member.Rot == 2)
				{
					return;
				}
				foreach (int statusIndex in statusIndexList)
				{
					// Upper limit for this stat, mode 1. A zero limit, or a gain that rounds to 0,
					// skips the stat.
					double limitStatusValue = member.GetLimitStatusValue((MemberEntity.StatusType)statusIndex, 1);
					double gain = Math.Round((double)memberEntity.GrowthSpeed / 100.0 * baseChange, 1);
					if (gain != 0.0 && limitStatusValue != 0.0)
					{
						// If the gain would reach or pass the limit, the stat is set exactly to
						// the limit and the logged amount is the actual rise: stat 48.5, limit 50,
						// gain 2.9 logs 1.5. A stat already at the limit is left alone.
						if (member.StatusList[statusIndex] < limitStatusValue && limitStatusValue <= Math.Round(member.StatusList[statusIndex] + gain, 1))
						{
							allResultText.Add(string.Concat(new string[]
							{
								"<color=#0000FF>",
								memberEntity.Name,
								"の",
								memberEntity.GetStatusName(statusIndex),
								"が",
								string.Format("{0:0.#}", Math.Round(limitStatusValue - member.StatusList[statusIndex], 1)),
								"上がった。</color>\n"
							}));
							member.StatusList[statusIndex] = limitStatusValue;
							// Reaching the limit may queue this member and stat for a limit break,
							// recorded in GameData.
							if (member.IsCanLimitBreak(memberEntity.GetStatusEnum(statusIndex)))
							{
								SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberSerialIdList.Add(memberEntity.SerialId);
								SingletonMonoBehaviour<GameData>.Instance.LimitBreakMemberStatusTypeList.Add(memberEntity.GetStatusEnum(statusIndex));
							}
						}
						else if (member.StatusList[statusIndex] < limitStatusValue && Math.Round(member.StatusList[statusIndex] + gain, 1) < limitStatusValue)
						{
							allResultText.Add(string.Concat(new object[]
							{
								"<color=#0000FF>",
								memberEntity.Name,
								"の",
								memberEntity.GetStatusName(statusIndex),
								"が",
								gain,
								"上がった。</color>\n"
							}));
							member.StatusList[statusIndex] = Math.Round(member.StatusList[statusIndex] + gain, 1);
						}
					}
				}
			}
			else
			{
				foreach (int statusIndex in statusIndexList)
				{
					// Lower limit, mode 0. Falling to or below it sets the stat to the limit and
					// logs the actual drop: stat 11.0, limit 10, loss 3.6 logs 1.
					double lowerLimitStatusValue = member.GetLimitStatusValue((MemberEntity.StatusType)statusIndex, 0);
					double loss = Math.Round((double)memberEntity.GrowthSpeed / 100.0 * Math.Abs(baseChange), 1);
					if (loss != 0.0 && lowerLimitStatusValue != 0.0)
					{
						if (lowerLimitStatusValue < member.StatusList[statusIndex] && Math.Round(member.StatusList[statusIndex] - loss, 1) <= lowerLimitStatusValue)
						{
							allResultText.Add(string.Concat(new string[]
							{
								"<color=#FF0000>",
								memberEntity.Name,
								"の",
								memberEntity.GetStatusName(statusIndex),
								"が",
								string.Format("{0:0.#}", Math.Round(member.StatusList[statusIndex] - lowerLimitStatusValue, 1)),
								"下がった。</color>\n"
							}));
							member.StatusList[statusIndex] = lowerLimitStatusValue;
						}
						else if (lowerLimitStatusValue < member.StatusList[statusIndex] && lowerLimitStatusValue < Math.Round(member.StatusList[statusIndex] - loss, 1))
						{
							allResultText.Add(string.Concat(new object[]
							{
								"<color=#FF0000>",
								memberEntity.Name,
								"の",
								memberEntity.GetStatusName(statusIndex),
								"が",
								loss,
								"下がった。</color>\n"
							}));
							member.StatusList[statusIndex] = Math.Round(member.StatusList[statusIndex] - loss, 1);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Simulates half-innings 1 to 18 in order, so skills applied inside setScore at 6 and 14
	/// affect every later half-inning. Odd runs go to the enemy, even runs to the player.
	/// </summary>
	private void setScoreList()
	{
		for (int i = 1; i < 19; i++)
		{
			int halfInningScore = setScore(i);
			if (i % 2 == 1)
			{
				totalScore1 += halfInningScore;
			}
			else if (i == 18)
			{
				// The player's last at-bat always produces a winner. Tied with no runs rolled
				// gives a forced 1-run win. If the player already leads, it is not played and
				// scores 0. Otherwise the runs are capped so the final lead is at most 4, and a
				// tie after adding them gets one more run. Example: enemy 5, player 3, rolled 8 →
				// capped at 5 + 4 − 3 = 6, final 9–5.
				if (totalScore1 == totalScore2 && halfInningScore == 0)
				{
					totalScore2++;
					halfInningScore++;
				}
				else
				{
					if (totalScore1 < totalScore2)
					{
						halfInningScore = 0;
					}
					else if (totalScore1 + 4 < totalScore2 + halfInningScore)
					{
						halfInningScore = totalScore1 + 4 - totalScore2;
					}
					totalScore2 += halfInningScore;
					if (totalScore1 == totalScore2)
					{
						totalScore2++;
						halfInningScore++;
					}
				}
			}
			else
			{
				totalScore2 += halfInningScore;
			}
			allScoreList.Add(halfInningScore);
			totalScore += halfInningScore;
		}
	}

	/// <summary>
	/// Returns the runs for half-inning value (1 to 18). Both rolls run from 1 to 30. The defending
	/// roll also gets the inning correction, and the player's side gets the skill offsets.
	/// </summary>
	private int setScore(int value)
	{
		int attackRoll = UnityEngine.Random.Range(1, 31);
		int defenceRoll = UnityEngine.Random.Range(1, 31);
		// A roll of 15 with rndNum_Attack 4 gives 19. On half-inning 1 the defence roll may gain
		// −20 from the inning correction, so it can drop below zero and shrink the defence
		// strength under its base value.
		attackRoll += (value % 2 == 0) ? rndNum_Attack : 0;
		defenceRoll += getInningCorrectValue(value);
		defenceRoll += (value % 2 == 1) ? rndNum_Defence : 0;
		double attackStrength = 0.0;
		double defenceStrength = 0.0;
		double damage = 0.0;
		// Each even half-inning stores the player's power for its inning. Half-innings 6 and 14
		// first apply the skills due then, so the stored power includes them.
		switch (value)
		{
		case 2:
		case 4:
		case 8:
		case 10:
		case 12:
		case 16:
		case 18:
			myTeamTeamPowerList.Add(GameDataCalculate.CalculateTeamPower(myTeamFielderList, myTeamPitcherList, myTeamSubList, GameDataCalculate.TeamType.MyTeam, false));
			break;
		case 6:
			// Runs the firstDialogueCount picks, tagged for inning 3 (6 / 2). Each pick flips a
			// coin for attribute or harmony first and falls back to the other kind; with both
			// queues empty the loop stops. A skill changes stats and powers immediately, before
			// this half-inning's damage is computed.
			if (dialogueCount > 0 && firstDialogueCount > 0)
			{
				for (int i = 0; i < firstDialogueCount; i++)
				{
					if (UnityEngine.Random.Range(0, 2) == 0)
					{
						if (occurrenceAttributeSkillList.Count > 0)
						{
							useAttributeIndexList.Add(value / 2);
							useAttributeCommentList.Add(setAttributeSkill(occurrenceAttributeSkillList[0], attributeOriginalList[0], attributeSkillCountList[0]));
							useAttributeSkillList.Add(occurrenceAttributeSkillList[0]);
							occurrenceAttributeSkillList.RemoveAt(0);
							attributeSkillCountList.RemoveAt(0);
							attributeOriginalList.RemoveAt(0);
							dialogueCount--;
						}
						else
						{
							if (occurrenceHarmonySkillList.Count <= 0)
							{
								break;
							}
							useHarmonySkillIndexList.Add(value / 2);
							useHarmonySkillCommentList.Add(setHarmonySkill(occurrenceHarmonySkillList[0], harmonyOriginalList[0]));
							useHarmonySkillList.Add(occurrenceHarmonySkillList[0]);
							occurrenceHarmonySkillList.RemoveAt(0);
							harmonyOriginalList.RemoveAt(0);
							dialogueCount--;
						}
					}
					else if (occurrenceHarmonySkillList.Count > 0)
					{
						useHarmonySkillIndexList.Add(value / 2);
						useHarmonySkillCommentList.Add(setHarmonySkill(occurrenceHarmonySkillList[0], harmonyOriginalList[0]));
						useHarmonySkillList.Add(occurrenceHarmonySkillList[0]);
						occurrenceHarmonySkillList.RemoveAt(0);
						harmonyOriginalList.RemoveAt(0);
						dialogueCount--;
					}
					else
					{
						if (occurrenceAttributeSkillList.Count <= 0)
						{
							break;
						}
						useAttributeIndexList.Add(value / 2);
						useAttributeCommentList.Add(setAttributeSkill(occurrenceAttributeSkillList[0], attributeOriginalList[0], attributeSkillCountList[0]));
						useAttributeSkillList.Add(occurrenceAttributeSkillList[0]);
						occurrenceAttributeSkillList.RemoveAt(0);
						attributeSkillCountList.RemoveAt(0);
						attributeOriginalList.RemoveAt(0);
						dialogueCount--;
					}
				}
			}
			myTeamTeamPowerList.Add(GameDataCalculate.CalculateTeamPower(myTeamFielderList, myTeamPitcherList, myTeamSubList, GameDataCalculate.TeamType.MyTeam, false));
			break;
		case 14:
			// Half-inning 14 tries the remaining dialogueCount picks, tagged for inning 7, by the
			// same rules.
			if (dialogueCount > 0)
			{
				for (int j = 0; j < dialogueCount; j++)
				{
					if (UnityEngine.Random.Range(0, 2) == 0)
					{
						if (occurrenceAttributeSkillList.Count > 0)
						{
							useAttributeIndexList.Add(value / 2);
							useAttributeCommentList.Add(setAttributeSkill(occurrenceAttributeSkillList[0], attributeOriginalList[0], attributeSkillCountList[0]));
							useAttributeSkillList.Add(occurrenceAttributeSkillList[0]);
							occurrenceAttributeSkillList.RemoveAt(0);
							attributeSkillCountList.RemoveAt(0);
							attributeOriginalList.RemoveAt(0);
						}
						else
						{
							if (occurrenceHarmonySkillList.Count <= 0)
							{
								break;
							}
							useHarmonySkillIndexList.Add(value / 2);
							useHarmonySkillCommentList.Add(setHarmonySkill(occurrenceHarmonySkillList[0], harmonyOriginalList[0]));
							useHarmonySkillList.Add(occurrenceHarmonySkillList[0]);
							occurrenceHarmonySkillList.RemoveAt(0);
							harmonyOriginalList.RemoveAt(0);
						}
					}
					else if (occurrenceHarmonySkillList.Count > 0)
					{
						useHarmonySkillIndexList.Add(value / 2);
						useHarmonySkillCommentList.Add(setHarmonySkill(occurrenceHarmonySkillList[0], harmonyOriginalList[0]));
						useHarmonySkillList.Add(occurrenceHarmonySkillList[0]);
						occurrenceHarmonySkillList.RemoveAt(0);
						harmonyOriginalList.RemoveAt(0);
					}
					else
					{
						if (occurrenceAttributeSkillList.Count <= 0)
						{
							break;
						}
						useAttributeIndexList.Add(value / 2);
						useAttributeCommentList.Add(setAttributeSkill(occurrenceAttributeSkillList[0], attributeOriginalList[0], attributeSkillCountList[0]));
						useAttributeSkillList.Add(occurrenceAttributeSkillList[0]);
						occurrenceAttributeSkillList.RemoveAt(0);
						attributeSkillCountList.RemoveAt(0);
						attributeOriginalList.RemoveAt(0);
					}
				}
			}
			myTeamTeamPowerList.Add(GameDataCalculate.CalculateTeamPower(myTeamFielderList, myTeamPitcherList, myTeamSubList, GameDataCalculate.TeamType.MyTeam, false));
			break;
		}
		// Odd half-innings pit enemy attack against player defence; even ones do the reverse. Each
		// strength grows by its roll as a percent: attack 300 with roll 20 gives 360, defence 300
		// with roll 10 gives 330, so damage ≈ 1.09.
		if (value % 2 == 1)
		{
			attackStrength = (double)enemyTeamAttackPower + (double)enemyTeamAttackPower * ((double)attackRoll / 100.0);
			defenceStrength = (double)myTeamDefencePower + (double)myTeamDefencePower * ((double)defenceRoll / 100.0);
			damage = attackStrength / defenceStrength;
		}
		else
		{
			attackStrength = (double)myTeamAttackPower + (double)myTeamAttackPower * ((double)attackRoll / 100.0);
			defenceStrength = (double)enemyTeamDefencePower + (double)enemyTeamDefencePower * ((double)defenceRoll / 100.0);
			damage = attackStrength / defenceStrength;
		}
		int score = calculateScore(damage);
		UnityEngine.Debug.Log(string.Concat(new object[]
		{
			"damage = ",
			damage,
			", score = ",
			score
		}));
		return score;
	}

	/// <summary>
	/// Takes the first MatchScoreList row whose Damage is above damage and reads Score_0…Score_9 as
	/// percent weights for 0 to 9 runs. Weights 40, 30, 20, … with roll 65: not below 40, but below
	/// 70, so 1 run. A roll at or past the sum of all weights returns 0.
	/// </summary>
	private int calculateScore(double damage)
	{
		MatchScoreEntity matchScoreEntity = new MatchScoreEntity();
		// The first qualifying row in list order is used, so a later row with a lower threshold is
		// never reached for that damage.
		foreach (MatchScoreEntity scoreRow in SingletonMonoBehaviour<DbData>.Instance.MatchScoreList)
		{
			if (damage < scoreRow.Damage)
			{
				matchScoreEntity = scoreRow;
				break;
			}
		}
		int scoreRoll = UnityEngine.Random.Range(0, 100);
		int cumulativeWeight = 0;
		for (int i = 0; i < 10; i++)
		{
			switch (i)
			{
			case 0:
				if (scoreRoll < matchScoreEntity.Score_0)
				{
					return 0;
				}
				cumulativeWeight += matchScoreEntity.Score_0;
				break;
			case 1:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_1)
				{
					return 1;
				}
				cumulativeWeight += matchScoreEntity.Score_1;
				break;
			case 2:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_2)
				{
					return 2;
				}
				cumulativeWeight += matchScoreEntity.Score_2;
				break;
			case 3:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_3)
				{
					return 3;
				}
				cumulativeWeight += matchScoreEntity.Score_3;
				break;
			case 4:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_4)
				{
					return 4;
				}
				cumulativeWeight += matchScoreEntity.Score_4;
				break;
			case 5:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_5)
				{
					return 5;
				}
				cumulativeWeight += matchScoreEntity.Score_5;
				break;
			case 6:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_6)
				{
					return 6;
				}
				cumulativeWeight += matchScoreEntity.Score_6;
				break;
			case 7:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_7)
				{
					return 7;
				}
				cumulativeWeight += matchScoreEntity.Score_7;
				break;
			case 8:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_8)
				{
					return 8;
				}
				cumulativeWeight += matchScoreEntity.Score_8;
				break;
			default:
				if (scoreRoll < cumulativeWeight + matchScoreEntity.Score_9)
				{
					return 9;
				}
				cumulativeWeight += matchScoreEntity.Score_9;
				break;
			}
		}
		return 0;
	}

	/// <summary>
	/// Half-innings 1–6 (innings 1–3) use the defending side's control and 13–18 (innings 7–9) its
	/// stamina. Half-innings 7–12 get no correction.
	/// </summary>
	private int getInningCorrectValue(int value)
	{
		int correctValue = 0;
		switch (value)
		{
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
			correctValue = totalControlToCorrectValue(getTotalControl(value), value);
			break;
		case 13:
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
			correctValue = totalStaminaToCorrectValue(getTotalStamina(value), value);
			break;
		}
		return correctValue;
	}

	/// <summary>
	/// Sums the catcher's (Position 0) stat × 6, the first pitcher's × 2, and the second and third
	/// pitchers' × 1. Odd values read the player's lists and even values read the enemy's. Only the
	/// enemy side guards against fewer than 3 pitchers.
	/// </summary>
	private double getTotalControl(int value)
	{
		double totalControl = 0.0;
		int parity = value % 2;
		if (parity == 1)
		{
			foreach (MemberData member in myTeamFielderList)
			{
				if (member.Position == 0)
				{
					totalControl += member.StatusList[6] * 6.0;
					break;
				}
			}
			totalControl += myTeamPitcherList[0].StatusList[6] * 2.0;
			totalControl += myTeamPitcherList[1].StatusList[6];
			totalControl += myTeamPitcherList[2].StatusList[6];
		}
		else
		{
			foreach (MemberData member in enemyTeamFielderList)
			{
				if (member.Position == 0)
				{
					totalControl += member.StatusList[6] * 6.0;
					break;
				}
			}
			if (enemyTeamPitcherList.Count > 0)
			{
				totalControl += enemyTeamPitcherList[0].StatusList[6] * 2.0;
			}
			if (enemyTeamPitcherList.Count > 1)
			{
				totalControl += enemyTeamPitcherList[1].StatusList[6];
			}
			if (enemyTeamPitcherList.Count > 2)
			{
				totalControl += enemyTeamPitcherList[2].StatusList[6];
			}
		}
		return totalControl;
	}

	/// <summary>
	/// Same weighting as getTotalControl, applied to StatusList[7]: catcher × 6, first pitcher × 2,
	/// second and third × 1. Odd values read the player's lists.
	/// </summary>
	private double getTotalStamina(int value)
	{
		double totalStamina = 0.0;
		int parity = value % 2;
		if (parity == 1)
		{
			foreach (MemberData member in myTeamFielderList)
			{
				if (member.Position == 0)
				{
					totalStamina += member.StatusList[7] * 6.0;
					break;
				}
			}
			totalStamina += myTeamPitcherList[0].StatusList[7] * 2.0;
			totalStamina += myTeamPitcherList[1].StatusList[7];
			totalStamina += myTeamPitcherList[2].StatusList[7];
		}
		else
		{
			foreach (MemberData member in enemyTeamFielderList)
			{
				if (member.Position == 0)
				{
					totalStamina += member.StatusList[7] * 6.0;
					break;
				}
			}
			if (enemyTeamPitcherList.Count > 0)
			{
				totalStamina += enemyTeamPitcherList[0].StatusList[7] * 2.0;
			}
			if (enemyTeamPitcherList.Count > 1)
			{
				totalStamina += enemyTeamPitcherList[1].StatusList[7];
			}
			if (enemyTeamPitcherList.Count > 2)
			{
				totalStamina += enemyTeamPitcherList[2].StatusList[7];
			}
		}
		return totalStamina;
	}

	/// <summary>
	/// Maps the total to a penalty in steps of 100: below 100 gives −20, below 200 gives −18, and
	/// so on up to −2 below 1000; 1000 or more gives 0. Half-innings 3–4 halve it and 5–6 quarter
	/// it, with integer division rounding toward zero. Control 350 gives −14, then −7 or −3.
	/// </summary>
	private int totalControlToCorrectValue(double control, int value)
	{
		double threshold = 100.0;
		int correction = -20;
		int result = 0;
		for (int i = 0; i < 10; i++)
		{
			if (control < threshold)
			{
				result = correction;
				break;
			}
			threshold += 100.0;
			correction += 2;
		}
		int inningIndex = (value - 1) / 2;
		switch (inningIndex)
		{
		case 1:
			return result / 2;
		case 2:
			return result / 4;
		default:
			return result;
		}
	}

	/// <summary>
	/// Uses the same mapping as totalControlToCorrectValue, but the penalty grows as the game goes
	/// on: a quarter at half-innings 13–14, a half at 15–16, and in full at 17–18. Stamina 250
	/// gives −16, so −4, −8, then −16.
	/// </summary>
	private int totalStaminaToCorrectValue(double stamina, int value)
	{
		double threshold = 100.0;
		int correction = -20;
		int result = 0;
		for (int i = 0; i < 10; i++)
		{
			if (stamina < threshold)
			{
				result = correction;
				break;
			}
			threshold += 100.0;
			correction += 2;
		}
		int inningIndex = (value - 1) / 2;
		switch (inningIndex)
		{
		case 6:
			return result / 4;
		case 7:
			return result / 2;
		default:
			return result;
		}
	}

	/// <summary>
	/// Jumps to the result screen. Enemy points are credited once, the whole line score is redrawn
	/// at once on ScoreBoard2, the result text is filled in, and the share panel opens after a
	/// second.
	/// </summary>
	public void OnCilck_SkipButton()
	{
		if (DialoguePanel.activeInHierarchy)
		{
			DialoguePanel.SetActive(false);
		}
		NextSceneButton.interactable = false;
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			// MatchGetPoint is zeroed after crediting, so a second call adds nothing.
			if (SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint != 0)
			{
				SingletonMonoBehaviour<GameData>.Instance.Point += SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint;
				UnityEngine.Object.FindObjectOfType<HeaderController>().DisplayPoint();
				SingletonMonoBehaviour<GameData>.Instance.MatchGetPoint = 0;
				SingletonMonoBehaviour<GameData>.Instance.Save();
			}
			SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId = 4;
			if (trainingLevelAddFlg)
			{
				SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_delight", 0f);
			}
			ResultEnemyTeamName.text = enemyTeamData.ScoreboardName;
			break;
		case Match.MatchType.Cpu:
			ResultEnemyTeamName.text = SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail.ScoreboardName;
			break;
		}
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		MatchObj.SetActive(false);
		ScoreBoard1.SetActive(false);
		MatchResult.SetActive(true);
		ScoreBoard2.SetActive(true);
		ResultMyTeamName.text = "銀シャリ";
		// totalScore2 is the player's total and is shown on the player's side.
		MyTeamScoreText.text = totalScore2.ToString();
		ResultHyphenText.text = "-";
		EnemyTeamScoreText.text = totalScore1.ToString();
		if (totalScore2 < totalScore1)
		{
			ResultImageObj.sprite = LoseImage;
		}
		else
		{
			ResultImageObj.sprite = WinImage;
			// A CPU win unlocks the next index if the current one is below 8 and still locked,
			// then grants any one-time reward.
			if (_MatchType == Match.MatchType.Cpu)
			{
				if (SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamIndex < 8 && !SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList[SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamIndex + 1])
				{
					SingletonMonoBehaviour<GameData>.Instance.CpuMatchUnlockList[SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamIndex + 1] = true;
					SingletonMonoBehaviour<GameData>.Instance.Save();
				}
				addWinReward();
			}
		}
		Text resultTotalScore1Text = ResultTotalScore1Obj.GetComponent<Text>();
		Text resultTotalScore2Text = ResultTotalScore2Obj.GetComponent<Text>();
		// The 18th cell gets the same x / X marks as in displayScore2.
		for (int i = 1; i < 19; i++)
		{
			GameObject scoreCellObj = GameObject.Find("Canvas/ScoreBoards/ScoreBoard2/Score/Score" + i.ToString());
			Text scoreCellText = scoreCellObj.GetComponent<Text>();
			if (i == 18 && totalScore1 == totalScore2 - allScoreList[allScoreList.Count - 1])
			{
				scoreCellText.text = allScoreList[allScoreList.Count - 1].ToString() + "x";
			}
			else if (i == 18 && totalScore2 - allScoreList[allScoreList.Count - 1] < totalScore1 && totalScore1 < totalScore2)
			{
				scoreCellText.text = allScoreList[allScoreList.Count - 1].ToString() + "x";
			}
			else if (i == 18 && totalScore1 < totalScore2)
			{
				scoreCellText.text = "X";
			}
			else
			{
				scoreCellText.text = allScoreList[i - 1].ToString();
			}
		}
		resultTotalScore1Text.text = totalScore1.ToString();
		resultTotalScore2Text.text = totalScore2.ToString();
		RectTransform resultTextAreaRect = ResultTextArea.GetComponent<RectTransform>();
		// The text area is sized at 25 units per entry in allResultText.
		resultTextAreaRect.sizeDelta = new Vector2(resultTextAreaRect.sizeDelta.x, (float)(allResultText.Count * 25));
		foreach (string resultLine in allResultText)
		{
			ResultText.text += resultLine;
		}
		SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
		StartCoroutine(dispSNS());
	}

	/// <summary>
	/// Halves every replay delay once; the button disables itself, so the halving can't repeat.
	/// Dialogs and tweens already started keep the values they were given.
	/// </summary>
	public void OnClick_FastButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		FastButton.interactable = false;
		displayChangeDelay /= 2f;
		dialogueFadeInDelay /= 2f;
		dialogueFadeOutDelay /= 2f;
		dialogueWaitDelay /= 2f;
	}

	/// <summary>
	/// Opens the newspaper panel. Its button stays disabled for 2 seconds, and the rectangle ad
	/// appears after 0.5 s if the panel is still open.
	/// </summary>
	public void OnClick_NextSceneButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		StartCoroutine(newspaperAdDelay());
		StartCoroutine(newspaperDelay());
		NextSceneButton.interactable = false;
		isDisplayNewspaper = true;
		setNewspaperPanelData();
		NewspaperPanel.SetActive(true);
	}

	/// <summary>
	/// Closing the share panel early also re-enables NextSceneButton.
	/// </summary>
	public void OnClick_CloseSNSButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel", 0f);
		SNS.SetActive(false);
		NextSceneButton.interactable = true;
	}

	private IEnumerator newspaperAdDelay()
	{
		yield return new WaitForSeconds(0.5f);
		if (NewspaperPanel.activeInHierarchy)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowRectangle(2);
		}
		yield break;
	}

	private IEnumerator newspaperDelay()
	{
		NewspaperButton.interactable = false;
		yield return new WaitForSeconds(2f);
		NewspaperButton.interactable = true;
		yield break;
	}

	/// <summary>
	/// Builds the newspaper from the final score. The loser's runs give a bucket: 0 → 0, 1–3 → 1,
	/// 4–6 → 2, 7–9 → 3, 10+ → 4. The first MatchResultList row with the right Result,
	/// PointDifference ≤ margin and that bucket supplies one of five random titles and the comment
	/// id. Example: the player wins 7–3, so margin 4 and bucket 1.
	/// </summary>
	private void setNewspaperPanelData()
	{
		MatchResultEntity matchResultEntity = null;
		string newspaperTitle = string.Empty;
		string newspaperEnemyComment = string.Empty;
		int loserScore;
		if (totalScore1 < totalScore2)
		{
			loserScore = totalScore1;
		}
		else
		{
			loserScore = totalScore2;
		}
		int point;
		if (loserScore == 0)
		{
			point = 0;
		}
		else if (loserScore < 4)
		{
			point = 1;
		}
		else if (loserScore < 7)
		{
			point = 2;
		}
		else if (loserScore < 10)
		{
			point = 3;
		}
		else
		{
			point = 4;
		}
		if (totalScore1 < totalScore2)
		{
			// Result 1 rows cover player wins; the else branch reads Result 0 rows.
			foreach (MatchResultEntity matchResult in SingletonMonoBehaviour<DbData>.Instance.MatchResultList)
			{
				if (matchResult.Result == 1 && matchResult.PointDifference <= totalScore2 - totalScore1 && matchResult.Point == point)
				{
					matchResultEntity = matchResult;
					switch (UnityEngine.Random.Range(0, 5))
					{
					case 0:
						newspaperTitle = matchResult.Comment_0;
						break;
					case 1:
						newspaperTitle = matchResult.Comment_1;
						break;
					case 2:
						newspaperTitle = matchResult.Comment_2;
						break;
					case 3:
						newspaperTitle = matchResult.Comment_3;
						break;
					default:
						newspaperTitle = matchResult.Comment_4;
						break;
					}
					break;
				}
			}
		}
		else
		{
			foreach (MatchResultEntity matchResult in SingletonMonoBehaviour<DbData>.Instance.MatchResultList)
			{
				if (matchResult.Result == 0 && matchResult.PointDifference <= totalScore1 - totalScore2 && matchResult.Point == point)
				{
					matchResultEntity = matchResult;
					switch (UnityEngine.Random.Range(0, 5))
					{
					case 0:
						newspaperTitle = matchResult.Comment_0;
						break;
					case 1:
						newspaperTitle = matchResult.Comment_1;
						break;
					case 2:
						newspaperTitle = matchResult.Comment_2;
						break;
					case 3:
						newspaperTitle = matchResult.Comment_3;
						break;
					default:
						newspaperTitle = matchResult.Comment_4;
						break;
					}
					break;
				}
			}
		}
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			// Comment ids 1–4 pick the opponent's Win1, Win2, Lose1 or Lose2 line; any other id
			// leaves the comment empty.
			switch (matchResultEntity.EnemyTeamCommentId)
			{
			case 1:
				newspaperEnemyComment = enemyTeamData.CommentWin1;
				break;
			case 2:
				newspaperEnemyComment = enemyTeamData.CommentWin2;
				break;
			case 3:
				newspaperEnemyComment = enemyTeamData.CommentLose1;
				break;
			case 4:
				newspaperEnemyComment = enemyTeamData.CommentLose2;
				break;
			}
			break;
		case Match.MatchType.Cpu:
			switch (matchResultEntity.EnemyTeamCommentId)
			{
			case 1:
				newspaperEnemyComment = SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail.CommentWin1;
				break;
			case 2:
				newspaperEnemyComment = SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail.CommentWin2;
				break;
			case 3:
				newspaperEnemyComment = SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail.CommentLose1;
				break;
			case 4:
				newspaperEnemyComment = SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamDetail.CommentLose2;
				break;
			}
			break;
		}
		// The player's runs are shown first.
		NewspaperPoint.text = totalScore2.ToString() + " - " + totalScore1.ToString();
		NewspaperTitle.text = newspaperTitle;
		NewspaperEnemyComment.text = newspaperEnemyComment;
		NewspaperEnemyImage.sprite = Resources.Load<Sprite>(enemyPicturePath);
	}

	/// <summary>
	/// Enemy matches hand over to MatchNextScenesProcess on the same object. Cpu matches go to
	/// duplicate-member cleanup when DuplicateMemberList has entries, such as one added by
	/// addWinReward, and otherwise back to CPU team selection.
	/// </summary>
	public void OnClick_NewspaperButton()
	{
		NewspaperButton.interactable = false;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		isDisplayNewspaper = false;
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			base.gameObject.GetComponent<MatchNextScenesProcess>().NextScenesPocess();
			break;
		case Match.MatchType.Cpu:
			SingletonMonoBehaviour<SoundManager>.Instance.StopBGM();
			if (SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList.Count > 0)
			{
				SingletonMonoBehaviour<GameData>.Instance.PreviousDuplicateMemberScene = 20;
				SceneUtil.SceneChange("S27_DeleteDuplicateMember", 0.2f, Color.black);
			}
			else
			{
				SceneUtil.SceneChange("S24_CpuTeamSelect", 0.2f, Color.black);
			}
			break;
		}
	}

	/// <summary>
	/// After one second, shows the share panel with the per-post reward and a heading chosen by the
	/// final score.
	/// </summary>
	private IEnumerator dispSNS()
	{
		yield return new WaitForSeconds(1f);
		SNS.SetActive(true);
		SNSCommentText.text = "１つのSNS投稿につき" + GameReward.GetSnsSharePoint().ToString() + "ポイントを追加します";
		if (totalScore2 < totalScore1)
		{
			SNSHeadText.text = "敗北したけれど\nアンタのナインを投稿してみないか？";
		}
		else if (totalScore1 == totalScore2)
		{
			SNSHeadText.text = "引き分けたけど\nアンタのナインを投稿してみないか？";
		}
		else if (totalScore2 > totalScore1)
		{
			SNSHeadText.text = "せっかく勝利したんだし\nアンタのナインを投稿してみないか？";
		}
		yield break;
	}

	public void OnClick_OrderSettingButton()
	{
		OrderSettingButton.interactable = false;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
	}

	public void OnClick_EnemyTeamButton()
	{
		EnemyTeamButton.interactable = false;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		SceneUtil.SceneChange("S13_EnemyTeam", 0.2f, Color.black);
	}

	/// <summary>
	/// Each share button disables itself after one post. Every share sets title flag 6, Enemy
	/// matches also pay the share reward, and the third share closes the panel and enables
	/// NextSceneButton.
	/// </summary>
	public void OnClick_FacebookButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
		FacebookButton.GetComponent<Button>().interactable = false;
		SnsUtil.PostMessage(SnsUtil.SnsType.Facebook, SnsMessageUtil.GetSnsPostMessage(SnsUtil.SnsType.Facebook), "http://apps.gamestudio.example/okazu", "Sprites/Common/Sns/Image_Sns", SnsUtil.ImageType.PNG);
		if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6])
		{
			SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6] = true;
		}
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			setSnsShareReward();
			break;
		}
		snsShareCount++;
		if (snsShareCount >= 3)
		{
			SNS.SetActive(false);
			NextSceneButton.interactable = true;
		}
	}

	/// <summary>
	/// Same flow as the first share button, posting without an image.
	/// </summary>
	public void OnClick_TwitterButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
		TwitterButton.GetComponent<Button>().interactable = false;
		SnsUtil.PostMessage(SnsUtil.SnsType.Twitter, SnsMessageUtil.GetSnsPostMessage(SnsUtil.SnsType.Twitter), "http://apps.gamestudio.example/okazu");
		if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6])
		{
			SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6] = true;
		}
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			setSnsShareReward();
			break;
		}
		snsShareCount++;
		if (snsShareCount >= 3)
		{
			SNS.SetActive(false);
			NextSceneButton.interactable = true;
		}
	}

	/// <summary>
	/// Same flow as the other share buttons, posting without an image.
	/// </summary>
	public void OnClick_LineButton()
	{
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click", 0f);
		SingletonMonoBehaviour<PauseController>.Instance.SetInvalidCount(1);
		LineButton.GetComponent<Button>().interactable = false;
		SnsUtil.PostMessage(SnsUtil.SnsType.Line, SnsMessageUtil.GetSnsPostMessage(SnsUtil.SnsType.Line), "http://apps.gamestudio.example/okazu");
		if (!SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6])
		{
			SingletonMonoBehaviour<GameData>.Instance.TitleCollectionList[6] = true;
		}
		switch (_MatchType)
		{
		case Match.MatchType.Enemy:
			setSnsShareReward();
			break;
		}
		snsShareCount++;
		if (snsShareCount >= 3)
		{
			SNS.SetActive(false);
			NextSceneButton.interactable = true;
		}
	}

	/// <summary>
	/// Adds the share point and ticket amounts from GameReward, saves, refreshes the header and
	/// shows the reward panel.
	/// </summary>
	private void setSnsShareReward()
	{
		int snsSharePoint = GameReward.GetSnsSharePoint();
		SingletonMonoBehaviour<GameData>.Instance.Point += snsSharePoint;
		int snsShareTicket = GameReward.GetSnsShareTicket();
		SingletonMonoBehaviour<GameData>.Instance.Ticket += snsShareTicket;
		SingletonMonoBehaviour<GameData>.Instance.Save();
		UnityEngine.Object.FindObjectOfType<HeaderController>().DisplayPoint();
		GetSharePointPanel.GetComponent<SnsShareController>().SetSnsShareData(snsSharePoint, snsShareTicket);
	}

	/// <summary>
	/// One-time rewards for beating the CPU teams at index 4 and 8, each guarded by its own flag.
	/// The member is marked collected, then queued onto the team, or added to DuplicateMemberList
	/// if its MemberId is already on a roster. Saves only when a reward was given.
	/// </summary>
	private void addWinReward()
	{
		MemberEntity memberEntity = null;
		switch (SingletonMonoBehaviour<GameData>.Instance.SelectCpuTeamIndex)
		{
		case 4:
			if (!SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward5)
			{
				memberEntity = SingletonMonoBehaviour<DbData>.Instance.getMember(1177);
				if (!SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[memberEntity.MemberId - 1])
				{
					SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[memberEntity.MemberId - 1] = true;
				}
				SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward5 = true;
			}
			break;
		case 8:
			if (!SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward9)
			{
				memberEntity = SingletonMonoBehaviour<DbData>.Instance.getMember(1295);
				if (!SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[memberEntity.MemberId - 1])
				{
					SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[memberEntity.MemberId - 1] = true;
				}
				SingletonMonoBehaviour<GameData>.Instance.IsGetCpuMatchWinReward9 = true;
			}
			break;
		}
		if (memberEntity != null)
		{
			if (!checkMyTeamTeamId(memberEntity))
			{
				List<MemberData> rewardMyTeamMemberList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
				rewardMyTeamMemberList.Add(new MemberData(memberEntity, 0));
				// Queued rewards move into the second sub list while it has fewer than 9 members,
				// each at Position 11. The moved entries are always the front of the queue, so
				// removing index 0 movedCount times drops exactly them.
				int movedCount = 0;
				foreach (MemberData member in SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList)
				{
					if (SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Count < 9)
					{
						member.Position = 11;
						SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List.Add(member);
						movedCount++;
					}
				}
				for (int i = 0; i < movedCount; i++)
				{
					SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList.Remove(SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList[0]);
				}
			}
			else
			{
				List<MemberData> duplicateMemberList = SingletonMonoBehaviour<GameData>.Instance.DuplicateMemberList;
				duplicateMemberList.Add(new MemberData(memberEntity, 0));
			}
			SingletonMonoBehaviour<GameData>.Instance.Save();
		}
	}

	/// <summary>
	/// True when any member of the four MyTeam lists or the reward queue has the reward's MemberId.
	/// </summary>
	private bool checkMyTeamTeamId(MemberEntity rewardMember)
	{
		bool result = false;
		for (int i = 0; i < 5; i++)
		{
			List<MemberData> rosterList = new List<MemberData>();
			int serialId = i;
			switch (serialId)
			{
			case 0:
				rosterList = SingletonMonoBehaviour<GameData>.Instance.MyTeamFielderList;
				break;
			case 1:
				rosterList = SingletonMonoBehaviour<GameData>.Instance.MyTeamPitcherList;
				break;
			case 2:
				rosterList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember1List;
				break;
			case 3:
				rosterList = SingletonMonoBehaviour<GameData>.Instance.MyTeamSubMember2List;
				break;
			case 4:
				rosterList = SingletonMonoBehaviour<GameData>.Instance.RewardMyTeamMemberList;
				break;
			}
			if (rosterList.Count > 0)
			{
				int memberIndex = 0;
				foreach (MemberData member in rosterList)
				{
					if (SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).MemberId == rewardMember.MemberId)
					{
						result = true;
						break;
					}
					if (result)
					{
						break;
					}
					memberIndex++;
				}
			}
			if (result)
			{
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Hides the newspaper's rectangle ad on pause, and onRestart shows it again, but only while
	/// the newspaper is displayed.
	/// </summary>
	private void onPause()
	{
		if (isDisplayNewspaper)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.HideRectangle(2);
		}
	}

	private void onRestart()
	{
		if (isDisplayNewspaper)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowRectangle(2);
		}
	}
}
