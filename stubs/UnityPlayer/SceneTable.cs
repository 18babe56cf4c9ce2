// The console player's scene table: it stands in for the Unity scenes (which objects hold which of the game's
// components, the inspector values the code reads and does not set itself, and the length of each inspector list).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class SceneTable
{
	// the DB definition XML under Resources/ (no extension), assigned to S98's DbFile
	const string DbDefinitionPath = "DbDefinition";

	// the panels of the scene that start hidden and that the game opens (the player shows them when they open or close)
	public static readonly List<GameObject> Panels = new List<GameObject>();

	// builds the scene's objects; the runtime auto-wires and wakes them after this returns
	public static bool Build(string sceneName)
	{
		Panels.Clear();
		// the ad manager prefab every scene holds (a singleton kept across scenes); it starts before the scene's controllers
		Keep<AdGenerationManager>(AdManager);
		GameObject c = new GameObject("Canvas");
		// a screen-space canvas: its centre is the screen's centre (where the player's clicks land)
		c.transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		switch (sceneName)
		{
			case "S0_Logo":
			{
				var logo = c.AddComponent<LogoController>();
				logo.UsualScenesName = "S1_Title";
				logo.storeController = Keep<StoreController>(null);
				break;
			}
			case "S1_Title":
			{
				var t = c.AddComponent<TitleController>();
				c.AddComponent<TrainingNextScenesProcess>();
				c.AddComponent<EventNextScenesProcess>();
				c.AddComponent<MatchNextScenesProcess>();
				t.Confirm = Hidden(c, "Confirm");
				Buttons(t.Confirm, t, "OnClick_YesButton", "OnClick_NoButton");
				t.PolicyPanel = Hidden(c, "PolicyPanel");
				Buttons(t.PolicyPanel, t, "OnClick_AgreeButton", "OnClick_DisagreeButton", "OnClick_PolicyButton");
				t.NeedAgreePanel = Hidden(c, "NeedAgreePanel");
				Buttons(t.NeedAgreePanel, t, "OnClick_BackButton");
				t.NewMember = Hidden(c, "NewMember");
				t.LoginBonusPanel = Popup(c, "LoginBonusPanel").gameObject;
				Buttons(t.LoginBonusPanel, t, "OnClick_LoginBonusConfirmButton");
				t.CampaignPanel = Popup(c, "CampaignPanel").gameObject;
				Buttons(t.CampaignPanel, t, "OnClick_CampaignConfirmButton", "OnClick_PastCampaignButton");
				t.TitleCompleteRewardPanel = Popup(c, "TitleCompleteRewardPanel").gameObject;
				Buttons(t.TitleCompleteRewardPanel, t, "OnClick_GetCollectionCompleteReward");
				Under(t, t.CampaignPanel, "CampaignText", "CampaignScrollView");
				t.ContinueButton = Wire(c, "ContinueButton", t.OnClick_ContinueButton);
				// enabled only when the sign-in succeeds
				t.RankingButton = Wire(c, "RankingButton", t.OnClick_RankingButton);
				t.RankingButton.interactable = false;
				t.googleAnalytics = Add<GoogleAnalyticsV3>(null, "GAv3");
				// the debug build's button to S99: only its handler (the debug screen's own set-up and fields stay off here)
				var debug = Add<DebugController>(c, "DebugButton");
				debug.enabled = false;
				debug.Input1 = debug.Input2 = Unset<InputField>();
				break;
			}
			case "S2_Opening":
			{
				var o = c.AddComponent<OpeningController>();
				o.SkipButton = Wire(c, "SkipButton", o.OnClick_SkipButton);
				Story(c);
				break;
			}
			case "S3_DefaultMember":
			{
				var d = c.AddComponent<DefaultMemberController>();
				d.Buttons = Obj("Buttons", c);
				d.MemberResetButton = Wire(d.Buttons, "MemberResetButton", d.OnClick_MemberResetButton);
				Buttons(d.Buttons, d, "OnClick_StartWithThisMemberButton");
				d.AcceptPanel = Hidden(c, "AcceptPanel");
				d.AcceptYesButton = Wire(d.AcceptPanel, "YesButton", d.OnClick_YesButton);
				d.AcceptNoButton = Wire(d.AcceptPanel, "NoButton", d.OnClick_NoButton);
				d.TutorialPanel = Hidden(c, "TutorialPanel");
				d.TutorialYesButton = Wire(d.TutorialPanel, "TutorialYes", d.OnClick_TutorialYes);
				Buttons(d.TutorialPanel, d, "OnClick_TutorialNo");
				MemberField(c, MemberFieldController.TeamType.MainTeam, MemberFieldController.SceneType.DefaultMemberScene, true, true, true);
				Add<TeamPowerController>(c, "TeamPower");
				break;
			}
			case "S4_Main":
			{
				var m = c.AddComponent<MainController>();
				m.InfomationPanel = Hidden(c, "InfomationPanel");
				Under(m, m.InfomationPanel, "InfomationText");
				Buttons(m.InfomationPanel, m, "OnClick_RotInfomationButton");
				m.MoviePanel = Hidden(c, "MoviePanel");
				Under(m, m.MoviePanel, "MovieText");
				Buttons(m.MoviePanel, m, "OnClick_MovieButtonYes", "OnClick_MovieButtonNo");
				m.MoviePanel2 = Hidden(c, "MoviePanel2");
				Under(m, m.MoviePanel2, "MovieText2");
				Buttons(m.MoviePanel2, m, "OnClick_StaminaMovieButtonYes", "OnClick_StaminaMovieButtonNo");
				m.MovieRewardResultPanel = Hidden(c, "MovieRewardResultPanel");
				Buttons(m.MovieRewardResultPanel, m, "OnClick_MovieRewardResultCloseButton");
				m.AutoSortInfomationPanel = Hidden(c, "AutoSortInfomationPanel");
				m.TacticsPanel = Hidden(c, "TacticsPanel");
				Buttons(m.TacticsPanel, m, "OnClick_TacticsBackButton");
				m.TacticsPanel2 = Hidden(c, "TacticsPanel2");
				// the menu, and the one for a visit from the match screen, which hides the other
				m.MenuPanel = Obj("MenuPanel", c);
				Buttons(m.MenuPanel, m, "OnClick_TrainingButton", "OnClick_ScoutButton", "OnClick_ContributeButton", "OnClick_OthersButton",
					"OnClick_CoachSelectButton", "OnClick_ManagerSelectButton", "OnClick_TacticsButton", "OnClick_HintButton");
				m.Menu2Pacel = Hidden(c, "Menu2Pacel");
				Buttons(m.Menu2Pacel, m, "OnClick_TacticsButton", "OnClick_BackButton");
				m.NewMember = Hidden(c, "NewMember");
				var tips = Add<TipsController>(c, "Tips");
				tips.gameObject.AddComponent<Animator>();
				m.TipsTitle = Obj("TipsTitle", tips.gameObject);
				m.TipsDetail = Obj("TipsDetail", tips.gameObject);
				Under(tips, m.TipsTitle, "TitleText", "TitleText2");
				Under(tips, m.TipsDetail, "DetailText");
				var f = MemberField(c, MemberFieldController.TeamType.MainTeam, MemberFieldController.SceneType.MainScene, true, true, true);
				// the order-editing buttons: each runs the hub's handler, then the roster panel's handler of the same name
				Wire(m.TacticsPanel, "OrderChangeButton", m.OnClick_OrderChangeButton, f.OnClick_OrderChangeButton);
				m.TacticsOrderChangerButtonList = new List<Button>
				{
					Wire(m.TacticsPanel2, "BattingOrderChangeButton", m.OnClick_BattingOrderChangeButton, f.OnClick_BattingOrderChangeButton),
					Wire(m.TacticsPanel2, "DefenseChangeButton", m.OnClick_DefenseChangeButton, f.OnClick_DefenseChangeButton),
					Wire(m.TacticsPanel2, "MemberChangeButton", m.OnClick_MemberChangeButton, f.OnClick_MemberChangeButton),
				};
				Wire(m.TacticsPanel2, "MemberChangeAcceptButton", m.OnClick_MemberChangeAcceptButton, f.OnClick_MemberChangeAcceptButton);
				Wire(m.TacticsPanel2, "ResetMemberChangeButton", m.OnClick_ResetMemberChangeButton, f.OnClick_ResetMemberChangeButton);
				Wire(m.TacticsPanel2, "OrderChangeBackButton", m.OnClick_OrderChangeBackButton, f.OnClick_OrderChangeBackButton);
				Wire(m.TacticsPanel2, "AutoSortButton", m.OnClick_AutoSortButton);
				Wire(m.AutoSortInfomationPanel, "YesButton", m.OnClick_AutoSortInfomationYes, f.OnClick_AutoSortInfomationYes);
				Wire(m.AutoSortInfomationPanel, "NoButton", m.OnClick_AutoSortInfomationNo);
				Add<TeamPowerController>(c, "TeamPower");
				Add<TutorialPanelController>(c, "TutorialPanel");
				// the clubroom and movie buttons run the hub's handlers; their timers open and close them
				var room = Add<ClubroomTimer>(c, "ClubroomButton");
				room.EnterClubroomButton = Wire(room.gameObject, "EnterClubroomButton", m.OnClick_ClubroomButton);
				var movie = Add<MovieTimer>(c, "MovieButton");
				movie.MovieButton = Wire(movie.gameObject, "MovieButton", m.OnClick_MovieButton);
				Add<HeaderController>(c, "Header");
				Add<StaminaPanelController>(c, "StaminaPanel");
				Add<TapjoyManager>(c, "TapjoyManager");
				break;
			}
			case "S5_Training":
			{
				var t = c.AddComponent<TrainingController>();
				c.AddComponent<TrainingNextScenesProcess>();
				t.ResultPanel = Hidden(c, "ResultPanel");
				Under(t, t.ResultPanel, "ResultText");
				Buttons(t.ResultPanel, t, "OnClick_NextButton");
				t.NoStaminaPanel = Hidden(c, "NoStaminaPanel");
				Under(t, t.NoStaminaPanel, "NoStaminaText");
				break;
			}
			case "S6_Event":
				c.AddComponent<EventController>();
				Story(c);
				c.AddComponent<EventNextScenesProcess>();
				break;
			case "S7_ExpExchange":
			{
				var e = c.AddComponent<ExpExchangeController>();
				// each row's button breaks the limit of its own stat (rows 1..8)
				e.FieldList = new List<GameObject>();
				for (int i = 0; i < 8; i++)
				{
					int row = i + 1;
					e.FieldList.Add(Obj("FieldList" + i, c));
					Wire(e.FieldList[i], "Button", () => e.OnClick_ExpExchangeButton(row));
				}
				e.Infomation = Hidden(c, "Infomation");
				Under(e, e.Infomation, "InfomationTextObj");
				Buttons(e.Infomation, e, "OnClick_InfomationOKButton");
				e.UseSeasoningButtonObj = Wire(c, "UseSeasoningButtonObj", e.OnClick_UseSeasoningButton).gameObject;
				e.UsePreservativeButtonObj = Wire(c, "UsePreservativeButtonObj", e.OnClick_UsePreservativeButton).gameObject;
				// the seasoning is the store's pack 3
				e.ConfirmSeasoningObj = Hidden(c, "ConfirmSeasoningObj");
				Wire(e.ConfirmSeasoningObj, "BuyItem", () => e.OnClick_BuyItem(3));
				Buttons(e.ConfirmSeasoningObj, e, "OnClick_SeasoningNoButton");
				e.ConfirmPreservativeObj = Hidden(c, "ConfirmPreservativeObj");
				Buttons(e.ConfirmPreservativeObj, e, "OnClick_PreservativeYesButton", "OnClick_PreservativeNoButton");
				e.NoPointInfomationPanel = Hidden(c, "NoPointInfomationPanel");
				Buttons(e.NoPointInfomationPanel, e, "OnClick_NoPointInfomationPanelOk");
				Add<TeamPowerController>(c, "TeamPower");
				Add<HeaderController>(c, "Header");
				Keep<StoreController>(null);
				break;
			}
			case "S8_CoachSelect":
			{
				var s = c.AddComponent<CoachSelectController>();
				s.CoachSelectButton = Wire(c, "CoachSelectButton", s.OnClick_CoachSelectButton);
				s.ConfirmPanel = Hidden(c, "ConfirmPanel");
				Buttons(s.ConfirmPanel, s, "OnClick_ConfirmPanelYes", "OnClick_ConfirmPanelNo");
				break;
			}
			case "S9_ManagerSelect":
			{
				var s = c.AddComponent<ManagerSelectController>();
				s.ManagerSelectButton = Wire(c, "ManagerSelectButton", s.OnClick_ManagerSelectButton);
				s.ConfirmPanel = Hidden(c, "ConfirmPanel");
				Buttons(s.ConfirmPanel, s, "OnClick_ConfirmPanelYes", "OnClick_ConfirmPanelNo");
				break;
			}
			case "S10_Scout":
			{
				var s = c.AddComponent<ScoutController>();
				// one tab per ScoutType (Member, StarMember, Coach, Manager), each holding the parent of its rows
				GameObject tabs = Obj("Tabs", c);
				s.FieldList = new List<GameObject>();
				s.ParentList = new List<RectTransform>();
				foreach (string tab in new[] { "Member", "StarMember", "Coach", "Manager" })
				{
					GameObject field = Obj(tab + "Field", tabs);
					s.FieldList.Add(field);
					// Adding a Transform type returns the object's existing RectTransform, so no
					// second transform is made; in Unity, adding a RectTransform to an object
					// replaces its Transform.
					s.ParentList.Add(Add<RectTransform>(field, "List"));
				}
				Under(s, s.FieldList[1], "TicketHavingCountText", "StarMemberCountText");
				Buttons(s.FieldList[1], s, "OnClick_LotteryTicketButton", "OnClick_LotteryPaymentButton");
				// the staff tabs' buttons that recruit the selected coach or manager: enabled by a selection
				s.CoachScoutButton = Wire(s.FieldList[2], "CoachScoutButton", s.OnClick_ScoutStaffButton);
				s.ManagerScoutButton = Wire(s.FieldList[3], "ManagerScoutButton", s.OnClick_ScoutStaffButton);
				s.CoachScoutButton.interactable = s.ManagerScoutButton.interactable = false;
				s.ConfirmPanel = Hidden(c, "ConfirmPanel");
				Buttons(s.ConfirmPanel, s, "OnClick_ScoutConfirmPanelYes", "OnClick_ScoutConfirmPanelNo");
				s.NoTicketPanel = Hidden(c, "NoTicketPanel");
				Buttons(s.NoTicketPanel, s, "OnClick_NoTicketPanelConfirmButton");
				s.StarMemberFullInfomationPanel = Hidden(c, "StarMemberFullInfomationPanel");
				Buttons(s.StarMemberFullInfomationPanel, s, "OnClick_StarMemberFullInfomationOk");
				// shown by a scout's result
				s.MainButton = Hidden(c, "MainButton");
				s.MainButton.AddComponent<Button>().onClick.AddListener(s.OnClick_MainButton);
				GameObject lottery = Hidden(c, "Lottery");
				Under(s, lottery, "LotteryImageObject");
				s.LotteryConfirmButton = Hidden(lottery, "LotteryConfirmButton");
				s.LotteryConfirmButton.AddComponent<Button>().onClick.AddListener(s.OnClick_LotteryPanelConfirmButton);
				GameObject result = Hidden(c, "Result");
				Under(s, result, "ResulText");
				s.ResultStarMemberCountField = Hidden(result, "ResultStarMemberCountField");
				Under(s, s.ResultStarMemberCountField, "ResultStarMemberCountText");
				s.ResultCoachSelectButton = Hidden(result, "ResultCoachSelectButton");
				s.ResultCoachSelectButton.AddComponent<Button>().onClick.AddListener(s.OnClick_ResultCoachSelectButton);
				s.ResultManagerSelectButton = Hidden(result, "ResultManagerSelectButton");
				s.ResultManagerSelectButton.AddComponent<Button>().onClick.AddListener(s.OnClick_ResultManagerSelectButton);
				// a scout hides the tabs and the confirm panel (a star draw plays the lottery, then shows the result); Back on the result shows the tabs again
				s.DeactiveObject1 = new List<GameObject> { tabs, s.ConfirmPanel };
				s.ActiveObject1 = new List<GameObject> { lottery };
				s.DeactiveObject2 = new List<GameObject> { lottery };
				s.ActiveObject2 = new List<GameObject> { result };
				s.DeactiveObject3 = new List<GameObject> { result };
				s.ActiveObject3 = new List<GameObject> { tabs };
				s.headerController = Add<HeaderController>(c, "Header");
				Keep<StoreController>(null);
				break;
			}
			case "S11_Contribute":
			{
				// the buy buttons, each with its store pack (0 sponsor, 1 facility, 4 freshness)
				var s = c.AddComponent<ContributeController>();
				s.FacilityButton = Wire(c, "FacilityButton", () => s.OnClick_FacilityButton(1));
				s.FreezingButton = Wire(c, "FreezingButton", () => s.OnClick_FreezingButton(4));
				s.SponsorButton = Wire(c, "SponsorButton", () => s.OnClick_SponsorButton(0));
				s.Result = Hidden(c, "Result");
				Buttons(s.Result, s, "OnClick_ResultButon");
				Keep<StoreController>(null);
				break;
			}
			case "S12_Match":
				c.AddComponent<MatchController>();
				MatchScreen(c, Match.MatchType.Enemy);
				c.AddComponent<MatchNextScenesProcess>();
				break;
			case "S13_EnemyTeam":
				c.AddComponent<EnemyTeamController>();
				MemberField(c, MemberFieldController.TeamType.EnemyTeam, MemberFieldController.SceneType.EnemyTeamScene, false, false, false);
				Add<TeamPowerController>(c, "TeamPower");
				break;
			case "S14_Draft":
			{
				var d = c.AddComponent<DraftController>();
				Story(c);
				d.MainField = Obj("MainField", c);
				MemberField(d.MainField, MemberFieldController.TeamType.MainTeam, MemberFieldController.SceneType.DraftScene, true, true, true);
				d.Selected = Hidden(c, "Selected");
				d.Confirm = Hidden(c, "Confirm");
				Buttons(d.Confirm, d, "OnClick_YesButton", "OnClick_NoButton");
				d.InfomationPanel = Hidden(c, "InfomationPanel");
				d.ConfirmUpdateMemberObj = Hidden(c, "ConfirmUpdateMemberObj");
				Buttons(d.ConfirmUpdateMemberObj, d, "OnClick_UpdateMemberButtonYes", "OnClick_UpdateMemberButtonNo");
				d.ResultInfomationObj = Hidden(c, "ResultInfomationObj");
				Under(d, d.ResultInfomationObj, "ResultInfomationText");
				Buttons(d.ResultInfomationObj, d, "OnClick_ResultInfomationYes");
				break;
			}
			case "S15_DeleteMember":
			{
				var d = c.AddComponent<DeleteMemberController>();
				d.Header = Hidden(c, "Header");
				d.StaminaPanel = Hidden(c, "StaminaPanel");
				break;
			}
			case "S16_Others":
			{
				var o = c.AddComponent<OthersController>();
				o.Head = Hidden(c, "Head");
				o.headerController = o.Head.AddComponent<HeaderController>();
				o.StaminaPanel = Hidden(c, "StaminaPanel");
				Add<TapjoyManager>(c, "TapjoyManager");
				o.TitleButton = Wire(c, "TitleButton", o.OnClick_TitleButton).gameObject;
				o.TutorialButton = Wire(c, "TutorialButton", o.OnClick_TutorialButton);
				// the sound switches: the one that would change the setting can be pressed
				o.BgmOnButton = Wire(c, "BgmOnButton", o.OnClick_BgmOnButton);
				o.BgmOffButton = Wire(c, "BgmOffButton", o.OnClick_BgmOffButton);
				o.SeOnButton = Wire(c, "SeOnButton", o.OnClick_SeOnButton);
				o.SeOffButton = Wire(c, "SeOffButton", o.OnClick_SeOffButton);
				break;
			}
			case "S17_Collection":
			{
				var col = c.AddComponent<CollectionController>();
				col.Head = Hidden(c, "Head");
				col.StaminaPanel = Hidden(c, "StaminaPanel");
				col.BackToMainButton = Wire(c, "BackToMainButton", col.OnClick_BackToMainButton).gameObject;
				col.BackToTitleButton = Wire(c, "BackToTitleButton", col.OnClick_BackToTitleButton).gameObject;
				// each tab's panel holds its grid
				col.MemberField = Obj("MemberField", col.Member = Obj("Member", c));
				col.CoachField = Obj("CoachField", col.Coach = Obj("Coach", c));
				col.ManagerField = Obj("ManagerField", col.Manager = Obj("Manager", c));
				col.TitleField = Obj("TitleField", col.Title = Obj("Title", c));
				break;
			}
			case "S18_Clubroom":
			{
				var r = c.AddComponent<ClubroomController>();
				r.TutorialPanel = Obj("TutorialPanel", c);
				Buttons(r.TutorialPanel, r, "OnClick_StartButton");
				r.ResultPanel = Hidden(c, "ResultPanel");
				Under(r, r.ResultPanel, "ResultText");
				Buttons(r.ResultPanel, r, "OnClick_ResultButton");
				break;
			}
			case "S19_TutorialList":
			{
				var l = c.AddComponent<TutorialListController>();
				l.DetailPanel = Hidden(c, "DetailPanel");
				Under(l, l.DetailPanel, "TutorialPanelParent");
				break;
			}
			case "S20_MyTeam":
			{
				var m = c.AddComponent<MyTeamController>();
				m.TacticsPanel = Hidden(c, "TacticsPanel");
				m.AutoSortInfomationPanel = Hidden(c, "AutoSortInfomationPanel");
				m.DuplicateMemberPanel = Hidden(c, "DuplicateMemberPanel");
				Under(m, m.DuplicateMemberPanel, "DuplicateMemberTitleText");
				Buttons(m.DuplicateMemberPanel, m, "OnClick_DuplicateMemberOkButton");
				var f = MemberField(c, MemberFieldController.TeamType.MyTeam, MemberFieldController.SceneType.MyTeamScene, true, false, false);
				// the order-editing buttons: each runs the screen's handler, then the roster panel's handler of the same name
				m.OrderChangeButton = Wire(c, "OrderChangeButton", m.OnClick_OrderChangeButton, f.OnClick_OrderChangeButton).gameObject;
				m.TacticsOrderChangerButtonList = new List<Button>
				{
					Wire(m.TacticsPanel, "BattingOrderChangeButton", m.OnClick_BattingOrderChangeButton, f.OnClick_BattingOrderChangeButton),
					Wire(m.TacticsPanel, "DefenseChangeButton", m.OnClick_DefenseChangeButton, f.OnClick_DefenseChangeButton),
					Wire(m.TacticsPanel, "MemberChangeButton", m.OnClick_MemberChangeButton, f.OnClick_MemberChangeButton),
				};
				Wire(m.TacticsPanel, "MemberChangeAcceptButton", m.OnClick_MemberChangeAcceptButton, f.OnClick_MemberChangeAcceptButton);
				Wire(m.TacticsPanel, "ResetMemberChangeButton", m.OnClick_ResetMemberChangeButton, f.OnClick_ResetMemberChangeButton);
				Wire(m.TacticsPanel, "OrderChangeBackButton", m.OnClick_OrderChangeBackButton, f.OnClick_OrderChangeBackButton);
				Wire(m.TacticsPanel, "AutoSortButton", m.OnClick_AutoSortButton);
				Wire(m.AutoSortInfomationPanel, "YesButton", m.OnClick_AutoSortInfomationYes, f.OnClick_AutoSortInfomationYes);
				Wire(m.AutoSortInfomationPanel, "NoButton", m.OnClick_AutoSortInfomationNo);
				Add<TeamPowerController>(c, "TeamPower");
				break;
			}
			case "S21_Ending":
			{
				var e = c.AddComponent<EndingController>();
				Story(c);
				e.Sns = Hidden(c, "Sns");
				Under(e, e.Sns, "SnsCommentText");
				e.FacebookButton = Wire(e.Sns, "FacebookButton", e.OnClick_FacebookButton);
				e.TwitterButton = Wire(e.Sns, "TwitterButton", e.OnClick_TwitterButton);
				e.LineButton = Wire(e.Sns, "LineButton", e.OnClick_LineButton);
				Buttons(e.Sns, e, "OnClick_CloseSNSButton");
				e.Offer = Popup(c, "Offer").gameObject;
				Buttons(e.Offer, e, "OnClick_OfferButton", "OnClick_CloseOfferButton");
				e.GetSharePointPanel = SharePanel(c);
				break;
			}
			case "S22_MyTeamDetails":
				c.AddComponent<MyTeamDetails>();
				Add<TeamPowerController>(c, "TeamPower");
				break;
			case "S23_Tutorial":
			{
				var t = c.AddComponent<TutorialController>();
				t.MainScenesName = "S4_Main";
				t.OthersScenesName = "S16_Others";
				t.PrevButton = Wire(c, "PrevButton", t.OnClick_PrevButton);
				break;
			}
			case "S24_CpuTeamSelect":
			{
				var s = c.AddComponent<CpuTeamSelectController>();
				s.StaminaMaxButton = Wire(c, "StaminaMaxButton", () => s.OnClick_StaminaMaxButton(4));
				s.ResultPanel = Hidden(c, "ResultPanel");
				Buttons(s.ResultPanel, s, "OnClick_ResultButon");
				Keep<StoreController>(null);
				break;
			}
			case "S25_CpuTeam":
			{
				var t = c.AddComponent<CpuTeamController>();
				t.MatchConfirmPanel = Hidden(c, "MatchConfirmPanel");
				Buttons(t.MatchConfirmPanel, t, "OnClick_MatchConfirmButtonYes", "OnClick_MatchConfirmButtonNo");
				t.NoStaminaPanel = Hidden(c, "NoStaminaPanel");
				Buttons(t.NoStaminaPanel, t, "OnClick_NoStaminaPanelButton");
				t.CantMatchPanel = Hidden(c, "CantMatchPanel");
				Buttons(t.CantMatchPanel, t, "OnClick_CantMatchPanelButton");
				t.ResultPanel = Hidden(c, "ResultPanel");
				Buttons(t.ResultPanel, t, "OnClick_ResultButon");
				t.StaminaMaxButton = Wire(c, "StaminaMaxButton", () => t.OnClick_StaminaMaxButton(4));
				MemberField(c, MemberFieldController.TeamType.CpuTeam, MemberFieldController.SceneType.CpuScene, false, false, false);
				Add<TeamPowerController>(c, "TeamPower");
				Add<HeaderController>(c, "Header");
				Add<MatchTimer>(c, "MatchTimer");
				Keep<StoreController>(null);
				break;
			}
			case "S26_CpuMatch":
				c.AddComponent<CpuMatchController>();
				MatchScreen(c, Match.MatchType.Cpu);
				break;
			case "S27_DeleteDuplicateMember":
			{
				var d = c.AddComponent<DeleteDuplicateMemberController>();
				d.ConfirmPanel = Hidden(c, "ConfirmPanel");
				Buttons(d.ConfirmPanel, d, "OnClick_ConfirmPanelYes", "OnClick_ConfirmPanelNo");
				d.ResultPanel = Hidden(c, "ResultPanel");
				Buttons(d.ResultPanel, d, "OnClick_ResultPanelOk");
				break;
			}
			case "S98_DbDataEdit":
			{
				var d = c.AddComponent<DbDataEditController>();
				d.DbFile = Resources.Load<TextAsset>(DbDefinitionPath);
				// the paths the controller finds by name
				Obj("TableList", Obj("Table", Obj("TableInfo", c)));
				d.Contents = Obj("Contents", Obj("ScrollView", Obj("ColumnsInfo", c)));
				break;
			}
			case "S99_Debug":
			{
				c.AddComponent<DebugController>();
				// the input fields the controller finds by name
				GameObject area = Obj("EditArea", c);
				for (int i = 1; i <= 7; i++) Add<InputField>(Obj(i.ToString(), area), "InputField");
				GameObject add = Obj("AddMember", c);
				Add<InputField>(add, "InputField");
				Add<InputField>(add, "InputField2");
				Add<Text>(add, "Result");
				Add<InputField>(Obj("RandomEvent", c), "InputField");
				break;
			}
			default:
				// A name missing from the table builds nothing: the new canvas is destroyed and
				// false is returned, but the ad manager kept above stays. Unity instead logs an
				// error for a scene that is not in the build settings.
				Object.Destroy(c);
				return false;
		}
		return true;
	}

	// the length of each inspector list the code indexes (default: empty)
	public static int ListLength(System.Type owner, string field)
	{
		// In Unity these lengths come from the saved scene. Here the type name and the field name
		// are joined and looked up, so ScoutController and "FieldList" give 4, and any pair that
		// is not listed gives 0.
		switch (owner.Name + "." + field)
		{
			case "MemberFieldController.MemberGameObjectList":
			case "MemberFieldController.AbilityImageList":
			case "DeleteMemberController.MemberGameObjectList":
			case "DeleteMemberController.AbilityImageList":
			case "DeleteDuplicateMemberController.AbilityImageList":
			case "ScoutController.AbilityImageList":
				return 9;
			case "TrainingController.TrainingTextList":
				return 6;
			case "ExpExchangeController.FieldList":
			case "MyTeamDetails.FieldList":
				return 8;
			case "DeleteMemberController.MemberDisplayChangeButtonList":
				return 5;
			case "MemberFieldController.MemberDisplayChangeButtonList":
			case "ScoutController.FieldList":
			case "ScoutController.ParentList":
			case "ScoutController.DisplayChangeButtonList":
			case "ScoutController.LotteryImageSpriteList":
			case "CollectionController.TabList":
			case "CollectionController.TabImageList":
			case "CollectionController.TabSpriteList1":
			case "CollectionController.TabSpriteList2":
				return 4;
			case "MainController.TacticsOrderChangerButtonList":
			case "MyTeamController.TacticsOrderChangerButtonList":
				return 3;
			case "DeleteDuplicateMemberController.MemberGameObjectList":
			case "ScoutController.CoachDetailTextList":
			case "ScoutController.ManagerDetailTextList":
			case "TutorialController.TutorialImageList":
				return 2;
			case "FrameController.FrameSpriteList":
				return 1;
			default:
				return 0;
		}
	}

	// ---- helpers ----

	static GameObject Obj(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		if (!active) go.SetActive(false);
		return go;
	}

	static T Add<T>(GameObject parent, string name) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	// a panel the code opens itself: it starts hidden
	static GameObject Hidden(GameObject parent, string name)
	{
		GameObject panel = Obj(name, parent, false);
		Panels.Add(panel);
		return panel;
	}

	// the named inspector fields of a component as children of a panel (a GameObject, or one holding the field's component)
	static void Under(Component owner, GameObject panel, params string[] fields)
	{
		foreach (string field in fields)
		{
			FieldInfo f = owner.GetType().GetField(field);
			GameObject go = Obj(field, panel);
			f.SetValue(owner, f.FieldType == typeof(GameObject) ? go : (object)go.AddComponent(f.FieldType));
		}
	}

	// a button wired in the scene to one or more handlers, run in order when pressed
	static Button Wire(GameObject parent, string name, params UnityEngine.Events.UnityAction[] calls)
	{
		Button b = Add<Button>(parent, name);
		// These are runtime listeners added through AddListener. In a Unity scene, inspector
		// bindings are persistent calls, which run before any runtime listeners.
		foreach (UnityEngine.Events.UnityAction call in calls) b.onClick.AddListener(call);
		return b;
	}

	// buttons wired in the scene to the owner's handlers, each a child of the panel named after its handler
	static void Buttons(GameObject panel, Component owner, params string[] handlers)
	{
		foreach (string handler in handlers)
			Wire(panel, handler.Replace("OnClick_", ""), (UnityEngine.Events.UnityAction)System.Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), owner, handler));
	}

	// a hidden popup whose PanelController animates the panel itself
	static PanelController Popup(GameObject parent, string name)
	{
		PanelController p = Hidden(parent, name).AddComponent<PanelController>();
		p.AnimationObject = p.gameObject;
		return p;
	}

	// the "share reward" popup: SnsShareController closes it through the PanelController on the same object
	static GameObject SharePanel(GameObject parent)
	{
		PanelController p = Popup(parent, "GetSharePointPanel");
		p.gameObject.AddComponent<SnsShareController>().panelControler = p;
		return p.gameObject;
	}

	// the roster panel with the inspector values of its scene
	static MemberFieldController MemberField(GameObject parent, MemberFieldController.TeamType team, MemberFieldController.SceneType scene, bool rowButtons, bool grade, bool rot)
	{
		MemberFieldController m = Add<MemberFieldController>(parent, "MemberField");
		m._TeamType = team;
		m._SceneType = scene;
		m.IsSetMemberRowButton = rowButtons;
		m.IsDisplayGrade = grade;
		m.IsDisplayRotObject = rot;
		return m;
	}

	// the story text on the controller's object; without a Next button a tap on the screen advances it
	static void Story(GameObject c)
	{
		c.AddComponent<TextController>().NextScenarioButton = Unset<Button>();
	}

	// the match screen (Match on the controller's object; the score boards at the paths the code finds by name)
	static void MatchScreen(GameObject c, Match.MatchType type)
	{
		Match m = c.AddComponent<Match>();
		m._MatchType = type;
		m.BeforeMatch = Obj("BeforeMatch", c);
		Under(m, m.BeforeMatch, "MyTeamName", "EnemyTeamName", "EnemyComment", "EnemyImage");
		m.MatchButton = Wire(m.BeforeMatch, "MatchButton", m.OnClick_MatchStartButton);
		m.OrderSettingButton = Wire(m.BeforeMatch, "OrderSettingButton", m.OnClick_OrderSettingButton);
		m.EnemyTeamButton = Wire(m.BeforeMatch, "EnemyTeamButton", m.OnClick_EnemyTeamButton);
		m.MatchStartConfirmPanel = Hidden(c, "MatchStartConfirmPanel");
		Buttons(m.MatchStartConfirmPanel, m, "OnClick_MatchStartConfirmYesButton", "OnClick_MatchStartConfirmNoButton");
		m.MatchObj = Hidden(c, "MatchObj");
		Under(m, m.MatchObj, "MatchMyTeamNameText", "MatchEnemyTeamName", "MatchTotalScore1Obj", "MatchTotalScore2Obj", "SkillText");
		m.NextButton = Wire(m.MatchObj, "NextButton", m.OnCilck_SkipButton);
		m.FastButton = Wire(m.MatchObj, "FastButton", m.OnClick_FastButton);
		// the running totals are read back as numbers
		m.MatchTotalScore1Obj.AddComponent<Text>().text = "0";
		m.MatchTotalScore2Obj.AddComponent<Text>().text = "0";
		m.MatchResult = Hidden(c, "MatchResult");
		Under(m, m.MatchResult, "ResultMyTeamName", "MyTeamScoreText", "ResultHyphenText", "EnemyTeamScoreText", "ResultEnemyTeamName",
			"ResultTotalScore1Obj", "ResultTotalScore2Obj", "ResultImageObj", "ResultText");
		m.NextSceneButton = Wire(m.MatchResult, "NextSceneButton", m.OnClick_NextSceneButton);
		m.SNS = Hidden(c, "SNS");
		Under(m, m.SNS, "SNSHeadText", "SNSCommentText");
		m.FacebookButton = Wire(m.SNS, "FacebookButton", m.OnClick_FacebookButton);
		m.TwitterButton = Wire(m.SNS, "TwitterButton", m.OnClick_TwitterButton);
		m.LineButton = Wire(m.SNS, "LineButton", m.OnClick_LineButton);
		Buttons(m.SNS, m, "OnClick_CloseSNSButton");
		m.NewspaperPanel = Hidden(c, "NewspaperPanel");
		Under(m, m.NewspaperPanel, "NewspaperTitle", "NewspaperEnemyImage", "NewspaperEnemyComment", "NewspaperPoint");
		m.NewspaperButton = Wire(m.NewspaperPanel, "NewspaperButton", m.OnClick_NewspaperButton);
		GameObject boards = Obj("ScoreBoards", c);
		m.ScoreBoard1 = Hidden(boards, "ScoreBoard1");
		m.ScoreBoard2 = Hidden(boards, "ScoreBoard2");
		m.GetSharePointPanel = SharePanel(c);
		Add<HeaderController>(c, "Header");
	}

	// a component kept across scenes (DontDestroyOnLoad): the one already there, else a new one
	static T Keep<T>(System.Action<T> setUp) where T : Component
	{
		T kept = Object.FindObjectOfType<T>();
		if (kept != null) return kept;
		T made = new GameObject(typeof(T).Name).AddComponent<T>();
		if (setUp != null) setUp(made);
		return made;
	}

	// a reference the scene leaves empty: the code sees null (a destroyed object) and the auto-wiring leaves it alone
	static T Unset<T>() where T : Component
	{
		GameObject go = new GameObject("(none)");
		T c = go.AddComponent<T>();
		Object.Destroy(go);
		return c;
	}

	// the ad manager's inspector values: 3 rectangles (pause, clubroom, newspaper) and 5 interstitials, no ids
	static void AdManager(AdGenerationManager a)
	{
		a.TopAdType = AdGenerationManager.AdType.SP;
		a.BottomAdType = AdGenerationManager.AdType.SP;
		a.RectangleIosLocationID = Fill(3, "");
		a.RectangleAndroidLocationID = Fill(3, "");
		a.RectangleIosAdType = Fill(3, AdGenerationManager.AdType.RECT);
		a.RectangleAndroidAdType = Fill(3, AdGenerationManager.AdType.RECT);
		a.RectangleHorizontal = Fill(3, AdGenerationManager.Horizontal.CENTER);
		a.RectangleVertical = Fill(3, AdGenerationManager.Vertical.CENTER);
		a.RectangleIosWidth = Fill(3, 300);
		a.RectangleAndroidWidth = Fill(3, 300);
		a.RectangleIosHeight = Fill(3, 250);
		a.RectangleAndroidHeight = Fill(3, 250);
		a.IosInterLocationID = Fill(5, "");
		a.AndroidInterLocationID = Fill(5, "");
		a.Background = Fill(5, AdGenerationManager.BackgroundType.Normal);
		a.CloseButton = Fill(5, AdGenerationManager.CloseButtonType.Japanese1);
		a.Span = Fill(5, 3);
		a.MinSpan = Fill(5, 0);
		a.MaxSpan = Fill(5, 0);
	}

	static List<T> Fill<T>(int count, T value)
	{
		List<T> list = new List<T>();
		for (int i = 0; i < count; i++) list.Add(value);
		return list;
	}
}
