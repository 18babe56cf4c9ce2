/*
 * Runs the scout screen, where the player spends points to recruit listed players, coaches and
 * managers, or draws a random star player with a ticket or a payment. Start builds one clickable
 * clone per entry of the shared GameData lists, fills each from the database, and enables only the
 * clones that are unlocked and that the current points can pay for. A clone's 1-based index flows
 * through the click handlers into currentScoutIndex, and scout uses that index to update GameData,
 * save it and show a result view. The back button then rebuilds the lists and rechecks what can be
 * afforded. A star draw first plays a lottery animation and two timed coroutines before its result
 * can be confirmed; when payments are enabled, a paid draw runs only once the store reports the
 * purchase.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Soomla.Store;

/// <summary>
/// [E02-S02]スカウトシーンコントローラー
/// </summary>
public class ScoutController : MonoBehaviour {

	#region enum

	/// <summary>
	/// スカウトの種類
	/// </summary>
	private enum ScoutType {
		/// <summary>
		/// The ordinal of each value (Member 0, StarMember 1, Coach 2, Manager 3) is used as an
		/// index into ParentList, FieldList and DisplayChangeButtonList, so reordering these values
		/// changes which tab panel, parent and button each type uses.
		/// </summary>
		Member,
		StarMember,
		Coach,
		Manager,
	};

	/// <summary>
	/// スター選手 抽選の種類
	/// </summary>
	private enum StarMemberLotteryType {
		/// <summary>
		/// Set before scout runs; starMemberScout reads it to choose the rarity table and to decide
		/// whether a ticket is spent.
		/// </summary>
		Ticket,
		Payment
	}

	/// <summary>
	/// 戻りシーンの種類
	/// </summary>
	private enum BackScene {
		/// <summary>
		/// Decides what the back button does: Scout means a result view is showing and the button
		/// returns to the lists, Main means the lists are showing and the button leaves the scene.
		/// </summary>
		Scout,		// スカウト選択シーンへ
		Main,		// メインシーンへ
	}

	#endregion

	#region インスペクターから設定

	/// <summary>
	/// 選手の複製オブジェクト
	/// </summary>
	[Tooltip("選手の複製オブジェクト")]
	public GameObject MemberObjectPrefab = null;

	/// <summary>
	/// 選手データの複製オブジェクト
	/// </summary>
	[Tooltip("選手データの複製オブジェクト")]
	public GameObject DataPrefab = null;

	/// <summary>
	/// 監督、マネージャーの複製オブジェクト
	/// </summary>
	[Tooltip("スタッフの複製オブジェクト")]
	public GameObject StaffObjectPrefab = null;

	/// <summary>
	/// 各タブ切替のオブジェクトリスト
	/// </summary>
	[Tooltip("各タブの親リスト")]
	public List<GameObject> FieldList = null;

	/// <summary>
	/// 各複製オブジェクトの親オブジェクトリスト
	/// </summary>
	[Tooltip("各複製オブジェクトの親オブジェクトリスト")]
	public List<RectTransform> ParentList = null;

	/// <summary>
	/// 各タブ表示切替ボタンのリスト
	/// </summary>
	[Tooltip("表示切替ボタンリスト")]
	public List<Button> DisplayChangeButtonList = null;

	/// <summary>
	/// 教示切り替えボタンリスト２
	/// </summary>
	[Tooltip("教示切り替えボタンリスト2")]
	public List<GameObject> DisplayChangeButtonList2 = null;

	/// <summary>
	/// 選手、監督、マネージャー勧誘確認パネル
	/// </summary>
	[Tooltip("選手、監督、マネージャー勧誘確認パネル")]
	public GameObject ConfirmPanel = null;

	/// <summary>
	/// 非表示オブジェクトリスト
	/// </summary>
	[Tooltip("通常→スター選手アニメーション時の非表示オブジェクトリスト")]
	public List<GameObject> DeactiveObject1 = null;

	/// <summary>
	/// 表示オブジェクトリスト
	/// </summary>
	[Tooltip("通常→スター選手アニメーション時の表示オブジェクトリスト")]
	public List<GameObject> ActiveObject1 = null;

	/// <summary>
	/// 非表示オブジェクトリスト2
	/// </summary>
	[Tooltip("通常、スター選手アニメーション→結果時の非表示オブジェクトリスト")]
	public List<GameObject> DeactiveObject2 = null;

	/// <summary>
	/// 表示オブジェクトリスト2
	/// </summary>
	[Tooltip("通常、スター選手アニメーション→結果時の表示オブジェクトリスト")]
	public List<GameObject> ActiveObject2 = null;

	/// <summary>
	/// 非表示オブジェクトリスト3
	/// </summary>
	[Tooltip("結果→通常時の非表示オブジェクトリスト")]
	public List<GameObject> DeactiveObject3 = null;

	/// <summary>
	/// 表示オブジェクトリスト3
	/// </summary>
	[Tooltip("結果→通常時の表示オブジェクトリスト")]
	public List<GameObject> ActiveObject3 = null;
	
	/// <summary>
	/// 抽選確認ボタン
	/// </summary>
	[Tooltip("抽選確認ボタン")]
	public GameObject LotteryConfirmButton = null;

	/// <summary>
	/// 抽選画像
	/// </summary>
	[Tooltip("抽選画像")]
	public GameObject LotteryImageObject = null;

	/// <summary>
	/// 初期抽選画像
	/// </summary>
	[Tooltip("初期抽選画像")]
	public Sprite DefaultLotteryImage = null;

	/// <summary>
	/// 抽選アニメーションに使用される画像
	/// </summary>
	[Tooltip("抽選アニメーションに使用される画像リスト")]
	public List<Sprite> LotteryImageSpriteList = null;

	/// <summary>
	/// メインに戻るボタン
	/// </summary>
	[Tooltip("メインに戻るボタン")]
	public GameObject MainButton = null;

	/// <summary>
	/// ちゅうせん券所持枚数表示テキスト
	/// </summary>
	[Tooltip("ちゅうせん券所持枚数表示テキスト")]
	public Text TicketHavingCountText = null;

	/// <summary>
	/// 結果画面の選手背景画像
	/// </summary>
	[Tooltip("結果画面の選手背景画像")]
	public Image ResultCharaBackImage = null;

	/// <summary>
	/// 結果画面のキャラ画像
	/// </summary>
	[Tooltip("結果画面のキャラ画像")]
	public Image ResultCharaImage = null;

	/// <summary>
	/// 結果画面の選手のレア画像
	/// </summary>
	[Tooltip("結果画面の選手のレア画像")]
	public Image ResultCharaRareImage = null;

	/// <summary>
	/// 結果テキスト
	/// </summary>
	[Tooltip("結果テキスト")]
	public Text ResulText = null;

	/// <summary>
	/// スター選手勧誘数テキスト
	/// </summary>
	[Tooltip("スター選手数表示テキスト")]
	public Text StarMemberCountText = null;

	/// <summary>
	/// 結果画面のスター選手勧誘数表示オブジェクト
	/// </summary>
	[Tooltip("結果画面のスター選手数表示オブジェクト")]
	public GameObject ResultStarMemberCountField = null;

	/// <summary>
	/// 結果画面のスター選手勧誘数テキスト
	/// </summary>
	[Tooltip("結果画面のスター選手数表示テキスト")]
	public Text ResultStarMemberCountText = null;

	/// <summary>
	/// 結果画面の監督選択画面遷移ボタン
	/// </summary>
	[Tooltip("結果画面の監督選択画面遷移ボタン")]
	public GameObject ResultCoachSelectButton = null;

	/// <summary>
	/// 結果画面のマネージャ選択画面遷移ボタン
	/// </summary>
	[Tooltip("結果画面のマネージャ選択画面遷移ボタン")]
	public GameObject ResultManagerSelectButton = null;

	/// <summary>
	/// ちゅうせん券がありません用のパネル
	/// </summary>
	[Tooltip("ちゅうせん券がありません用のパネル")]
	public GameObject NoTicketPanel = null;

	/// <summary>
	/// ちゅうせんボタンのリスト
	/// </summary>
	[Tooltip("ちゅうせんボタンリスト")]
	public List<Button> LotteryButtonList = null;

	/// <summary>
	/// 監督詳細テキストリスト
	/// </summary>
	[Tooltip("監督詳細テキストリスト")]
	public List<Text> CoachDetailTextList = null;

	/// <summary>
	/// マネージャー詳細テキストリスト
	/// </summary>
	[Tooltip("マネージャー詳細テキストリスト")]
	public List<Text> ManagerDetailTextList = null;

	/// <summary>
	/// 監督勧誘ボタン
	/// </summary>
	public Button CoachScoutButton = null;

	/// <summary>
	/// マネージャー勧誘ボタン
	/// </summary>
	public Button ManagerScoutButton = null;

	/// <summary>
	/// 能力表示のUIImageリスト
	/// </summary>
	public List<Image> AbilityImageList = null;

	/// <summary>
	/// 通常枠画像
	/// </summary>
	public Sprite MainThinFrameBlack = null;

	/// <summary>
	/// スター選手勧誘上限到達時のパネル
	/// </summary>
	public GameObject StarMemberFullInfomationPanel = null;

	/// <summary>
	/// ヘッダーコントローラー
	/// </summary>
	public HeaderController headerController = null;

	#endregion

	#region フィールド
	/// <summary>
	/// 戻りシーンの種類
	/// </summary>
	private BackScene backScene = BackScene.Main;

	/// <summary>
	/// 選手オブジェクトのリスト
	/// </summary>
	private List<GameObject> memberGameObjectList = null;

	/// <summary>
	/// 監督オブジェクトのリスト
	/// </summary>
	private List<GameObject> coachGameObjectList = null;

	/// <summary>
	/// マネージャーオブジェクトのリスト
	/// </summary>
	private List<GameObject> managerGameObjectList = null;

	/// <summary>
	/// 選手データオブジェクトのリスト
	/// </summary>
	private List<List<GameObject>> dataGameObjectList = null;

	/// <summary>
	/// 現在のスカウトの種類
	/// </summary>
	private ScoutType currentScoutType = ScoutType.Member;

	/// <summary>
	/// 現在選択中のスター選手抽選の種類
	/// </summary>
	private StarMemberLotteryType selectStarMeberLotteryType = StarMemberLotteryType.Ticket;

	/// <summary>
	/// 現在のスカウトの添え字
	/// </summary>
	private int currentScoutIndex = -1;

	/// <summary>
	/// 選択対象のリストの種類
	/// </summary>
	private ScoutType? selectScoutType = null;

	/// <summary>
	/// 選択対象の添え字
	/// </summary>
	private int? selectIndex = null;

	// ボタンが押されたか
	private bool isButtonPressed = false;

	/// <summary>
	/// ストアコントローラー
	/// </summary>
	private StoreController storeController = null;

	#endregion

	#region totsなメッソド

	/// <summary>
	/// Enable
	/// </summary>
	private void OnEnable() {
		// Subscribed here and removed in OnDisable, so the store callbacks reach this object only
		// while it is enabled.
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
	}

	/// <summary>
	/// Disable
	/// </summary>
	private void OnDisable() {
		StoreEvents.OnMarketPurchase -= OnMarketPurchase;
		StoreEvents.OnMarketPurchaseCancelled -= OnMarketPurchaseCancelled;
	}

	/// <summary>
	/// Start
	/// </summary>
	private void Start() {

		//戻るボタン用シーンIDを格納
		SingletonMonoBehaviour<GameData>.Instance.PreviousScenesId = 10;

		// Looked up once here; OnClick_LotteryPaymentButton and OnMarketPurchase both dereference
		// it, so a StoreController must exist in the scene before either runs.
		storeController = FindObjectOfType<StoreController>();

		// The bottom ad is requested only when it is not already visible, so entering this scene
		// again does not request it a second time.
		if (SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible == false)
		{
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG (AdGenerationManager.ADGType.Bottom);
		}

		// スカウト対象の選手のオブジェクトを配置
		instantiateGameObjects (ScoutType.Member);
		// Data cells are created after the member clones because each cell is parented under the
		// clone's DataField child; reversing the two calls would read memberGameObjectList before
		// it is filled.
		instantiateDataGameObjects (ScoutType.Member);

		// setData has to follow both instantiations, since it writes into memberGameObjectList
		// and, through displayStatus, into dataGameObjectList.
		setData (ScoutType.Member);

		currentScoutType = ScoutType.Member;
		// Shows only the member tab's field and its display-switch buttons, and the next call
		// disables the member tab button, so the screen opens on the player list.
		displayChange (ScoutType.Member);
		displayChangeButtonInteractable (currentScoutType);

		// スカウト対象の監督とマネージャーを配置
		instantiateGameObjects (ScoutType.Coach);
		setData (ScoutType.Coach);

		instantiateGameObjects (ScoutType.Manager);
		setData (ScoutType.Manager);

		// Runs last because it walks all three object lists built above and sets each clone's
		// interactable state from the current points.
		checkCanScout ();
		
	}

	#endregion

	#region 	#region default

	/// <summary>
	/// 各複製オブジェクトの生成
	/// </summary>
	/// <param name="scoutType">スカウトの種類</param>
	private void instantiateGameObjects(ScoutType scoutType) {

		// Creates one prefab clone per entry of the matching GameData list (ScoutList,
		// CycleCoachList or CycleManagerList) under ParentList[(int)scoutType], replaces the
		// stored object list for that type, and wires each clone's click to the handler for its
		// type. StarMember creates nothing. Clone names and handler arguments are 1-based.
		switch (scoutType) {

			case ScoutType.Member:
			{
				memberGameObjectList = new List<GameObject> ();

				// 設定されているリストの数だけ生成を繰り返す
				for (int i = 0; i < SingletonMonoBehaviour<GameData>.Instance.ScoutList.Count; i++) {

					// リストのそれぞれの選手の複製オブジェクトを生成
					GameObject clone = Instantiate (MemberObjectPrefab) as GameObject;

					// リストで取り出した添え字から、生成したオブジェクトの親を設定
					clone.transform.SetParent (ParentList[(int)scoutType]);

					// スケールの変更
					clone.transform.localScale = new Vector3 (1, 1, 1);

					// 名前の変更
					clone.name = (i + 1).ToString ();

					// Copied into a fresh local on each pass so each lambda captures its own
					// value; a lambda capturing the for-loop variable i would share one variable
					// holding the value left after the loop. Example: the third clone is named "3"
					// and calls OnClick_Member(3).
					int index = i + 1;
					// クリック用イベント追加
					clone.GetComponent<Button>().onClick.AddListener(() => OnClick_Member(index));

					// Order here matches ScoutList, so memberGameObjectList[i] and
					// dataGameObjectList[i] both belong to ScoutList[i].
					memberGameObjectList.Add (clone);//棚用の新規判定のリスト

				}

				break;
			}

			case ScoutType.StarMember:
			{
				break;
			}

			case ScoutType.Coach:
			{
				coachGameObjectList = new List<GameObject>();

				// Coach clones are laid out in CycleCoachList order; setData, checkCanScout and
				// scout later read CycleCoachList, CoachScoutList and DbData.CoachList at the same
				// position, so those lists are treated as parallel.
				for(int i = 0; i < SingletonMonoBehaviour<GameData>.Instance.CycleCoachList.Count; i++) {

					GameObject clone = Instantiate(StaffObjectPrefab) as GameObject;
					clone.transform.SetParent(ParentList[(int)scoutType]);
					clone.transform.localScale = new Vector3(1, 1, 1);
					clone.name = (i + 1).ToString();

					// Same per-iteration copy as for players, so each coach clone reports its own
					// 1-based position.
					int index = i + 1;
					// クリック用イベント追加
					clone.GetComponent<Button>().onClick.AddListener(() => OnClick_Coach(index));

					coachGameObjectList.Add(clone);
				}
				break;
			}

			case ScoutType.Manager:
			{
				managerGameObjectList = new List<GameObject>();

				// Manager clones follow CycleManagerList order, parallel to ManagerScoutList and
				// DbData.ManagerList in the same way as the coach lists.
				for(int i = 0; i < SingletonMonoBehaviour<GameData>.Instance.CycleManagerList.Count; i++) {

					GameObject clone = Instantiate(StaffObjectPrefab) as GameObject;
					clone.transform.SetParent(ParentList[(int)scoutType]);
					clone.transform.localScale = new Vector3(1, 1, 1);
					clone.name = (i + 1).ToString();

					int index = i + 1;
					// クリック用イベント追加
					clone.GetComponent<Button>().onClick.AddListener(() => OnClick_Manager(index));

					managerGameObjectList.Add(clone);
				}
				break;
			}

		}
	}

	/// <summary>
	/// 各複製オブジェクト（データ）の生成
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	private void instantiateDataGameObjects(ScoutType scoutType) {

		// 選手のデータ以外は処理をしない
		if (scoutType != ScoutType.Member) return;

		// Rebuilt from scratch on each call: the outer list has one entry per ScoutList item, and
		// each inner list holds exactly nine text cells, the largest count setStatus fills
		// (pitcher mode).
		dataGameObjectList = new List<List<GameObject>> ();

		// 複製された選手のオブジェクトに対してデータオブジェクトを生成する
		for (int i = 0; i < SingletonMonoBehaviour<GameData>.Instance.ScoutList.Count; i++) {

			List<GameObject> temp = new List<GameObject> ();

			// Nine cells are created per player whatever the current display mode; setStatus
			// blanks the cells beyond the mode's count rather than removing them.
			for (int j = 0; j < 9; j++) {
				
				GameObject clone = Instantiate (DataPrefab) as GameObject;
				// FindChild resolves DataField by name under the member clone, so the member
				// prefab must contain a child with that name.
				clone.transform.SetParent (memberGameObjectList [i].transform.FindChild ("DataField"));
				clone.transform.localScale = new Vector3 (1, 1, 1);
				clone.name = (j + 1).ToString ();

				temp.Add (clone);
			}

			dataGameObjectList.Add (temp);//棚用の新規判定のリスト

		}

	}

	/// <summary>
	/// データの表示
	/// </summary>
	/// <param name="scoutType">スカウトの種類</param>
	private void setData(ScoutType scoutType) {

		// Fills clones that already exist from GameData and the database; it creates no objects,
		// so instantiateGameObjects for the same type must run first.
		switch (scoutType) {

			case ScoutType.Member:
			{

				// 設定されているリストの数だけデータ表示の設定を繰り返す
				for (int i = 0; i < SingletonMonoBehaviour<GameData>.Instance.ScoutList.Count; i++) {

					GameObject memberGameObject = memberGameObjectList [i];
					MemberData item = SingletonMonoBehaviour<GameData>.Instance.ScoutList [i];
					// ScoutList holds per-player game data; picture, rarity, name and price grade
					// come from the database entity looked up by SerialId.
					MemberEntity entity = SingletonMonoBehaviour<DbData>.Instance.getMember (item.SerialId);

					memberGameObject.transform.FindChild ("Images/Member").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/Common/Member/" + entity.PicturePath);

					memberGameObject.transform.FindChild ("Images/Rare").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/Common/Rare/icon_rare_" + entity.GetRareName ());
					memberGameObject.transform.FindChild ("Detail/Name").GetComponent<Text> ().text = entity.Name;
					// entity.Price is a 1-based index into DbData.PriceList, not an amount: a
					// Price of 3 reads PriceList[2].Price. The same lookup is used wherever this
					// controller shows or charges a price.
					memberGameObject.transform.FindChild ("Detail/Price/Text").GetComponent<Text> ().text = SingletonMonoBehaviour<DbData>.Instance.PriceList [entity.Price - 1].Price.ToString () + "ポイント消費";

					// New entries sit at the front of ScoutList: with NewScoutMemberCount 2,
					// clones 0 and 1 keep their NewMember badge and every later clone has it
					// hidden.
					if(SingletonMonoBehaviour<GameData>.Instance.NewScoutMemberCount <= i) {
						memberGameObject.transform.FindChild("NewMember").gameObject.SetActive(false);
					}

				}
			
				// Called once after the loop because displayStatus fills the data cells of every
				// player and switches the header ability images to match.
				displayStatus(scoutType, SingletonMonoBehaviour<GameData>.Instance.ScoutList);

				break;
			}

			case ScoutType.StarMember:
				break;

			case ScoutType.Coach:
			{
				int i = 0;

				// Each coach is in one of three states, tested in order: already scouted this
				// cycle (CycleCoachList true) shows the name with a grey 勧誘済 label; otherwise
				// scoutable (CoachScoutList true) shows the name and the price in red; otherwise
				// the lock icon is shown and the name and price text are left unset.
				foreach(bool counter in SingletonMonoBehaviour<GameData>.Instance.CycleCoachList) {

					GameObject coachObject = coachGameObjectList[i];
					if(coachObject != null) {

						CoachEntity entity = SingletonMonoBehaviour<DbData>.Instance.CoachList[i];

						if(counter) {
							coachObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Coach/" + entity.PictureId);
							coachObject.transform.FindChild("Name").gameObject.GetComponent<Text>().text = entity.Name;
							coachObject.transform.FindChild("Price/Text").gameObject.GetComponent<Text>().text = "勧誘済";
							coachObject.transform.FindChild("Price").GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f);
						} else if(SingletonMonoBehaviour<GameData>.Instance.CoachScoutList[i]) {
							coachObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Coach/" + entity.PictureId);
							coachObject.transform.FindChild("Name").gameObject.GetComponent<Text>().text = entity.Name;
							// Point - price < 0 is the same test as Point < price; with 80 points
							// and a price of 100, the Mask image is tinted half-transparent grey.
							// This branch only darkens; checkCanScout is what clears the mask
							// again when points suffice.
							int price = SingletonMonoBehaviour<DbData>.Instance.PriceList[entity.Price - 1].Price;
							coachObject.transform.FindChild("Price/Text").gameObject.GetComponent<Text>().text = price + "ポイント";
							coachObject.transform.FindChild("Price").GetComponent<Image>().color = new Color(1f, 0, 0);

							if(SingletonMonoBehaviour<GameData>.Instance.Point - price < 0) {
								coachObject.transform.FindChild("Mask").gameObject.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							}

						} else {
							coachObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");
							coachObject.transform.FindChild("Price").GetComponent<Image>().color = new Color(1f, 0, 0);
						}
					}

					// i advances for every entry, including those whose clone is null, so the
					// position stays aligned with CycleCoachList and DbData.CoachList.
					i++;
				}

				break;
			}

			case ScoutType.Manager:
			{
				int i = 0;
				// Same three-state display as the coach branch, over CycleManagerList,
				// ManagerScoutList and DbData.ManagerList at the same index.
				foreach(bool counter in SingletonMonoBehaviour<GameData>.Instance.CycleManagerList) {

					GameObject managerObject = managerGameObjectList[i];
					if(managerObject != null) {

						ManagerEntity entity = SingletonMonoBehaviour<DbData>.Instance.ManagerList[i];

						if(counter) {
							managerObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Manager/" + entity.PictureId);
							managerObject.transform.FindChild("Name").gameObject.GetComponent<Text>().text = entity.Name;
							managerObject.transform.FindChild("Price/Text").gameObject.GetComponent<Text>().text = "勧誘済";
							managerObject.transform.FindChild("Price").GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f);
						} else if(SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList[i]) {
							managerObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Manager/" + entity.PictureId);
							managerObject.transform.FindChild("Name").gameObject.GetComponent<Text>().text = entity.Name;
							int price = SingletonMonoBehaviour<DbData>.Instance.PriceList[entity.Price - 1].Price;
							managerObject.transform.FindChild("Price/Text").gameObject.GetComponent<Text>().text = price + "ポイント";
							managerObject.transform.FindChild("Price").GetComponent<Image>().color = new Color(1f, 0, 0);

							if(SingletonMonoBehaviour<GameData>.Instance.Point - price < 0) {
								managerObject.transform.FindChild("Mask").gameObject.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							}
						} else {
							managerObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");
							managerObject.transform.FindChild("Price").GetComponent<Image>().color = new Color(1f, 0, 0);
						}
					}

					i++;
				}

				break;
			}
		}
	}

	/// <summary>
	/// くじを引けるか確認し、できなければ表示しないようにする
	/// </summary>
	private void checkCanScout() {

		//======================================
		//スカウトできるチェック	選手
		//======================================
		for (int i = 0; i < SingletonMonoBehaviour<GameData>.Instance.ScoutList.Count; i++) {

			// ポイントが足りない場合は押せなくする
			if( SingletonMonoBehaviour<GameData>.Instance.Point - SingletonMonoBehaviour<DbData>.Instance.PriceList[SingletonMonoBehaviour<DbData>.Instance.getMember(SingletonMonoBehaviour<GameData>.Instance.ScoutList[i].SerialId).Price -1].Price < 0) {
				// A player clone is clickable exactly when Point covers PriceList[entity.Price -
				// 1].Price: with 100 points, a 100-point player stays clickable and a 120-point
				// one does not. Both branches assign, so a drop in points after a scout is
				// reflected on the next call.
				memberGameObjectList[i].GetComponent<Button>().interactable = false;
			}
			else {
				memberGameObjectList[i].GetComponent<Button>().interactable = true;// 戻ったら有効にする
			}
		}

		//======================================
		//スカウトできるチェック　監督
		//======================================
		int counter = 0;
		// Coaches already scouted this cycle are never clickable; scoutable ones are clickable
		// with an unmasked image only when affordable, and masked at half alpha otherwise; locked
		// ones get the lock sprite and stay disabled. Setting the mask alpha to 0 is what undoes
		// the darkening setData may have applied.
		foreach(bool flag in SingletonMonoBehaviour<GameData>.Instance.CycleCoachList) {

			GameObject coachObject = coachGameObjectList[counter];
			if(coachObject != null) {

				CoachEntity entity = SingletonMonoBehaviour<DbData>.Instance.CoachList[counter];

				if(flag) {
					coachObject.GetComponent<Button>().interactable = false;
				} else if(SingletonMonoBehaviour<GameData>.Instance.CoachScoutList[counter]) {
					if(SingletonMonoBehaviour<GameData>.Instance.Point - SingletonMonoBehaviour<DbData>.Instance.PriceList[entity.Price -1].Price < 0) {
						coachObject.transform.FindChild("Mask").gameObject.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
						coachObject.GetComponent<Button>().interactable = false;
					}
					else {
						coachObject.transform.FindChild("Mask").gameObject.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0f);
						coachObject.GetComponent<Button>().interactable = true;
					}
				} else {
					coachObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");
					coachObject.GetComponent<Button>().interactable = false;
				}
			}

			counter++;
		}

		//======================================
		//スカウトできるチェック　マネージャー
		//======================================
		int counter2 = 0;
		// Same rules for managers, over the manager lists at the same index.
		foreach(bool flag in SingletonMonoBehaviour<GameData>.Instance.CycleManagerList) {

			GameObject managerObject = managerGameObjectList[counter2];
			if(managerObject != null) {

				ManagerEntity entity = SingletonMonoBehaviour<DbData>.Instance.ManagerList[counter2];

				if(flag) {
					managerObject.GetComponent<Button>().interactable = false;
				} else if(SingletonMonoBehaviour<GameData>.Instance.ManagerScoutList[counter2]) {
					if(SingletonMonoBehaviour<GameData>.Instance.Point - SingletonMonoBehaviour<DbData>.Instance.PriceList[entity.Price -1].Price < 0) {
						managerObject.transform.FindChild("Mask").gameObject.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
						managerObject.GetComponent<Button>().interactable = false;
					}
					else {
						managerObject.transform.FindChild("Mask").gameObject.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 0f);
						managerObject.GetComponent<Button>().interactable = true;
					}
				} else {
					managerObject.transform.FindChild("Image").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Common/Icon/icon_lock");
					managerObject.GetComponent<Button>().interactable = false;
				}
			}

			counter2++;
		}
	}

	/// <summary>
	/// データの再表示
	/// </summary>
	/// <param name="scoutType">スカウトの種類</param>
	private void reDisplayData(ScoutType scoutType) {

		// Only the member tab is rebuilt, because scouting a player removes it from ScoutList and
		// the number of clones has to shrink; coach and manager clones keep their count and only
		// have their state rewritten by setData below.
		switch (scoutType) {

		case ScoutType.Member:
		{

			if (ParentList[(int)scoutType] != null)
				foreach (RectTransform child in ParentList[(int)scoutType])
				{
					// Object.Destroy takes effect at the end of the frame, so the old clones still
					// exist while the new ones are added; the object lists are replaced, so later
					// code reaches only the new clones.
					Destroy(child.gameObject);
				}

			instantiateGameObjects(ScoutType.Member);
			instantiateDataGameObjects(ScoutType.Member);

			break;
		}

		case ScoutType.StarMember:
		{
			break;
		}

		default:
			// 監督とマネージャーは再表示不要
			break;

		}

		// Runs for every type, including Coach and Manager, so a staff member scouted just before
		// shows 勧誘済 after returning to the list.
		setData(scoutType);
	}
		
	/// <summary>
	/// 選手の能力画像切り替え
	/// </summary>
	/// <param name="displayType">Display type.</param>
	private void changeAbilityImage(MemberFieldController.DisplayType displayType) {


		// Sets the nine header images to match the display type: Fielder shows 6, Pitcher 9,
		// Defense 7 and BattingOrder 3, the same counts setStatus fills, and hides the rest.
		// Sprites load as prefix_n with n from 1, so pitcher image index 3 loads
		// pitcher_ability_4.
		switch (displayType) {

		case MemberFieldController.DisplayType.Fielder:
		{

			for (int i = 0; i < 9; i++) {

				if (i < 6) {
					AbilityImageList [i].enabled = true;

					// Only the second image (index 1) gets a width override; in value mode it
					// matches the width setStatus gives the second data cell, 40 here.
					if (i == 1 && SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern == MemberFieldController.DisplayPattern.Value) {
						AbilityImageList [i].GetComponent<LayoutElement> ().preferredWidth = 40;
					}

					AbilityImageList [i].sprite = Resources.Load<Sprite> ("Sprites/Common/Ability/fielder_ability_" + (i + 1));

				} else {
					AbilityImageList [i].enabled = false;
				}
			}

			break;
		}

		case MemberFieldController.DisplayType.Pitcher:
		{

			for (int i = 0; i < 9; i++) {
				AbilityImageList [i].enabled = true;

				// Pitcher sets the width of the second image in both patterns: 50 in value mode,
				// 40 in Sg mode.
				if (i == 1 && SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern == MemberFieldController.DisplayPattern.Value) {
					AbilityImageList [i].GetComponent<LayoutElement> ().preferredWidth = 50;
				} else if (i == 1 && SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern == MemberFieldController.DisplayPattern.Sg) {
					AbilityImageList [i].GetComponent<LayoutElement> ().preferredWidth = 40;
				}

				AbilityImageList [i].sprite = Resources.Load<Sprite> ("Sprites/Common/Ability/pitcher_ability_" + (i + 1));
			}

			break;
		}

		case MemberFieldController.DisplayType.BattingOrder:
		{

			for (int i = 0; i < 9; i++) {

				if (i < 3) {
					AbilityImageList [i].enabled = true;

					if (i == 1 && SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern == MemberFieldController.DisplayPattern.Value) {
						AbilityImageList [i].GetComponent<LayoutElement> ().preferredWidth = 40;
					}

					AbilityImageList [i].sprite = Resources.Load<Sprite> ("Sprites/Common/Ability/batting_order_ability_" + (i + 1));

				} else {
					AbilityImageList [i].enabled = false;
				}
			}

			break;
		}

		case MemberFieldController.DisplayType.Defense:
		{

			for (int i = 0; i < 9; i++) {

				if (i < 7) {
					AbilityImageList [i].enabled = true;

					if (i == 1 && SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern == MemberFieldController.DisplayPattern.Value) {
						AbilityImageList [i].GetComponent<LayoutElement> ().preferredWidth = 40;
					}

					AbilityImageList [i].sprite = Resources.Load<Sprite> ("Sprites/Common/Ability/defense_ability_" + (i + 1));

				} else {
					AbilityImageList [i].enabled = false;
				}
			}

			break;
		}
		}
	}

	/// <summary>
	/// データの表示
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	/// <param name="memberList">Member list.</param>
	private void displayStatus (ScoutType scoutType, List<MemberData> memberList)
	{

		// Works only for the player list. index counts positions in memberList, so the list passed
		// must be the ScoutList the data cells were built from; otherwise
		// dataGameObjectList[index] would hold another player's cells.
		if (scoutType != ScoutType.Member)
			return;
	
		int index = 0;
		foreach (MemberData member in memberList) {
			setStatus (SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType, SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern, member, index);
			index++;
		}

		changeAbilityImage (SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType);//選手データの表示でも使うので能力画像切り替えはここで行う
	}

	/// <summary>
	/// 各複製オブジェクト別の能力の表示
	/// </summary>
	/// <param name="displayType">Display type.</param>
	/// <param name="displayPattern">Display pattern.</param>
	/// <param name="member">Member.</param>
	/// <param name="index">Index.</param>
	private void setStatus(MemberFieldController.DisplayType displayType, MemberFieldController.DisplayPattern displayPattern, MemberData member, int index) {

		// limit is the number of cells the mode uses and must match the cases of getStatusValue
		// and getStatusString, whose default branch covers the last index: Fielder 6 (0–5),
		// Pitcher 9 (0–8), Defense 7 (0–6), BattingOrder 3 (0–2). It cannot exceed nine, the
		// number of cells per player.
		int limit;

		switch (displayType) {

		case MemberFieldController.DisplayType.Fielder:
			limit = 6;
			break;
		case MemberFieldController.DisplayType.Pitcher:
			limit = 9;
			break;
		case MemberFieldController.DisplayType.Defense:
			limit = 7;
			break;
		default:
			limit = 3; //打順
			break;
		}

		// データの上限分の為だけに繰り返す
		for (int i = 0; i < limit; i++) {

			// Value pattern writes numbers from getStatusValue and widens the second cell to 50
			// for pitchers or 40 otherwise; any other pattern writes grade strings from
			// getStatusString, with that cell at 40.
			if (displayPattern == MemberFieldController.DisplayPattern.Value) {

				if (i == 1) {
					switch (displayType) {

					case MemberFieldController.DisplayType.Pitcher:

						dataGameObjectList [index] [i].GetComponent<LayoutElement> ().preferredWidth = 50;
						break;

					default:
						dataGameObjectList [index] [i].GetComponent<LayoutElement> ().preferredWidth = 40;
						break;
					}
				}

				dataGameObjectList [index] [i].GetComponent<Text> ().text = getStatusValue (displayType, i, member).ToString ();

			} else {

				if (i == 1) {
					dataGameObjectList [index] [i].GetComponent<LayoutElement> ().preferredWidth = 40;
				}

				dataGameObjectList [index] [i].GetComponent<Text> ().text = getStatusString (displayType, i, member).ToString ();

			}
		}

		// 上限以外には「""」で埋める
		for (int i = limit; i < 9; i++) {
			dataGameObjectList [index] [i].GetComponent<Text> ().text = string.Empty;
		}
	}

	/// <summary>
	/// 数値の取得
	/// </summary>
	/// <returns>The status value.</returns>
	/// <param name="displayType">Display type.</param>
	/// <param name="index">Index.</param>
	/// <param name="member">Member.</param>
	private string getStatusValue(MemberFieldController.DisplayType displayType, int index, MemberData member) {

		// Maps a display mode and cell index to one stat, floors it with Math.Floor and formats it
		// through GameDataDisplay.ValueToColorValue; cell 0 of Fielder and Pitcher is a total
		// computed by GameDataCalculate rather than a stored stat.
		switch (displayType) {

		// 野手モードの場合
		case MemberFieldController.DisplayType.Fielder:
		{

			// Fielder cells 1–5 read StatusList[index - 1], so cell 3 reads StatusList[2].
			switch (index) {

			// 攻撃力
			case 0: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.TotalPower, Math.Floor (GameDataCalculate.getFielderTotalPower (member)));
				// 走力
			case 1: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [0]));
				// ミート力
			case 2: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [1]));
				// パワー
			case 3: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [2]));
				// 肩力
			case 4: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [3]));
				// 守備力
			default: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [4]));
			}
		}

		// 投手モードの場合
		case MemberFieldController.DisplayType.Pitcher:
		{

			// Pitcher cells 1–8 read StatusList[index + 4], so cell 3 reads StatusList[7]. Cell 1
			// is formatted as DisplayValueType.Speed instead of Usually.
			switch (index) {

			// 攻撃力
			case 0: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.TotalPower, Math.Floor (GameDataCalculate.getPitcherTotalPower (member)));
				// 球速
			case 1: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Speed, Math.Floor (member.StatusList [5]));
				// スライダー
			case 2: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [6]));
				// カーブ
			case 3: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [7]));
				// フォーク
			case 4: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [8]));
				// シンカー
			case 5: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [9]));
				// シュート
			case 6: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [10]));
				// コントロール
			case 7: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [11]));
				// スタミナ
			default: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [12]));

			}
		}

		// 守備モードの場合
		case MemberFieldController.DisplayType.Defense:
		{
			
			// Defense cells read StatusList[index + 13]: cell 0 reads StatusList[13] and cell 6
			// reads StatusList[19], so StatusList needs at least 20 entries.
			switch (index) {

			// 投
			case 0: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [13]));
				// 捕
			case 1: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [14]));
				// 一
			case 2: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [15]));
				// 二
			case 3: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [16]));
				// 三
			case 4: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [17]));
				// 遊
			case 5: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [18]));
				// 外
			default: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (member.StatusList [19]));


			}
		}

		// 打順モードの場合
		default:
		{

			// Batting-order values come from the database entity, looked up again by SerialId for
			// each cell, not from the player's StatusList.
			switch (index) {

			// 正確
			case 0: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId).TopGroup));
				// パワー
			case 1: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId).MiddleGroup));
				// 巧打
			default: return GameDataDisplay.ValueToColorValue (GameDataDisplay.DisplayValueType.Usually, Math.Floor (SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId).LastGroup));

			}
		}
		}

	}

	/// <summary>
	/// 文字の取得
	/// </summary>
	/// <returns>The status string.</returns>
	/// <param name="statusType">Status type.</param>
	/// <param name="index">Index.</param>
	/// <param name="member">Member.</param>
	private string getStatusString(MemberFieldController.DisplayType statusType, int index, MemberData member) {


		// Uses the same mapping of modes and cells to stats as getStatusValue but returns grade
		// strings: totals go through TotalValueToSg and other stats through ValueToSg, without
		// flooring.
		switch (statusType) {

		// 野手モードの場合
		case MemberFieldController.DisplayType.Fielder:
		{

			switch (index) {

			// 攻撃力
			case 0: return GameDataDisplay.TotalValueToSg (GameDataCalculate.getFielderTotalPower (member));
				// 走力
			case 1: return GameDataDisplay.ValueToSg (member.StatusList [0]);
				// ミート力
			case 2: return GameDataDisplay.ValueToSg (member.StatusList [1]);
				// パワー
			case 3: return GameDataDisplay.ValueToSg (member.StatusList [2]);
				// 肩力
			case 4: return GameDataDisplay.ValueToSg (member.StatusList [3]);
				// 守備力
			default: return GameDataDisplay.ValueToSg (member.StatusList [4]);

			}
		}

		// 投手モードの場合
		case MemberFieldController.DisplayType.Pitcher:
		{

			// Pitch speed is first converted by SpeedToSgValue before ValueToSg; every other
			// pitcher stat is passed as stored.
			switch (index) {

			// 攻撃力
			case 0: return GameDataDisplay.TotalValueToSg (GameDataCalculate.getPitcherTotalPower (member));
				// 球速
			case 1: return GameDataDisplay.ValueToSg (GameDataDisplay.SpeedToSgValue (member.StatusList [5]));
				// スライダー
			case 2: return GameDataDisplay.ValueToSg (member.StatusList [6]);
				// カーブ
			case 3: return GameDataDisplay.ValueToSg (member.StatusList [7]);
				// フォーク
			case 4: return GameDataDisplay.ValueToSg (member.StatusList [8]);
				// シンカー
			case 5: return GameDataDisplay.ValueToSg (member.StatusList [9]);
				// シュート
			case 6: return GameDataDisplay.ValueToSg (member.StatusList [10]);
				// コントロール
			case 7: return GameDataDisplay.ValueToSg (member.StatusList [11]);
				// スタミナ
			default: return GameDataDisplay.ValueToSg (member.StatusList [12]);

			}
		}

		// 守備モードの場合
		case MemberFieldController.DisplayType.Defense:
		{

			switch (index) {

			// 投
			case 0: return GameDataDisplay.ValueToSg (member.StatusList [13]);
				// 捕
			case 1: return GameDataDisplay.ValueToSg (member.StatusList [14]);
				// 一
			case 2: return GameDataDisplay.ValueToSg (member.StatusList [15]);
				// 二
			case 3: return GameDataDisplay.ValueToSg (member.StatusList [16]);
				// 三
			case 4: return GameDataDisplay.ValueToSg (member.StatusList [17]);
				// 遊
			case 5: return GameDataDisplay.ValueToSg (member.StatusList [18]);
				// 外
			default: return GameDataDisplay.ValueToSg (member.StatusList [19]);


			}
		}

		// 打順モードの場合
		default:
		{

			switch (index) {

			// 正確
			case 0: return GameDataDisplay.ValueToSg (SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId).TopGroup);
				// パワー
			case 1: return GameDataDisplay.ValueToSg (SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId).MiddleGroup);
				// 巧打
			default: return GameDataDisplay.ValueToSg (SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId).LastGroup);

			}
		}
		}

	}

	/// <summary>
	/// タブパネルの表示切替
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	private void displayChange(ScoutType scoutType) {

		// 親リストが初期化されていない場合、＝表示情報が未初期化だった場合は即return
		if (ParentList.Count < 4) return;

		// The guard above expects at least four parents, one per ScoutType. The field at position
		// (int)scoutType is activated and all others deactivated, so FieldList must follow the
		// enum order.
		int i = 0;
		foreach (GameObject field in FieldList) {
			if (i == (int)scoutType)
				field.SetActive (true);
			else
				field.SetActive (false);
			i++;
		}

		switch (scoutType) {

		case ScoutType.Member:
			{

				// The second set of switch buttons, which change the player stat display, is shown
				// only on the player tab.
				foreach(GameObject button in DisplayChangeButtonList2) {
					button.SetActive(true);
				}
				break;
			}

		default:
			{
				foreach(GameObject button in DisplayChangeButtonList2) {
					button.SetActive(false);

				}
				break;
			}
		}

	}

	/// <summary>
	/// スカウト確認パネルに表示する文章を設定し、パネルを表示
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	/// <param name="scoutIndex">Scout index.</param>
	private void setAndDisplayScoutConfirmPanel(ScoutType scoutType, int scoutIndex) {
		// scoutIndex is the 1-based position of the clicked clone, so each lookup below subtracts
		// 1. The text is found under the panel by the path Confirm/Text.
		ConfirmPanel.SetActive (true);
		Text confirmPanelText = ConfirmPanel.transform.FindChild ("Confirm/Text").GetComponent<Text> ();

		switch (scoutType) {

		case ScoutType.Member:
			{
				// 選手データのシリアルIDを取得し、取得した添え字と組み合わせる
				MemberData member = SingletonMonoBehaviour<GameData>.Instance.ScoutList [scoutIndex - 1];
				MemberEntity entity = SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId);

				// The text combines price, name, second rarity name, grade and dominant arm;
				// DominantArm is a 1-based index into DbData.DominantArmList, just as Price is
				// into PriceList.
				confirmPanelText.text = SingletonMonoBehaviour<DbData>.Instance.PriceList [entity.Price - 1].Price.ToString () 
																						+ "ポイントを消費して\n" + entity.Name + "(" + entity.GetRareName2() + "/" + (int)member.Grade + "年生/"
																						+ SingletonMonoBehaviour<DbData>.Instance.DominantArmList[entity.DominantArm -1].DominantArm + "/" + "を獲得しますか？";


				break;
			}

		case ScoutType.StarMember:

			// 別の処理に飛ばすのでここでは不要

			break;

		case ScoutType.Coach:

			// Coach and manager prices are charged later in scout; here the same PriceList entry
			// is only shown.
			CoachEntity coach = SingletonMonoBehaviour<DbData>.Instance.CoachList[scoutIndex -1];
			confirmPanelText.text = SingletonMonoBehaviour<DbData>.Instance.PriceList[coach.Price -1].Price + "ポイントを消費して" + coach.Name + "を獲得しますか？";
			break;

		default:

			ManagerEntity manager = SingletonMonoBehaviour<DbData>.Instance.ManagerList[scoutIndex -1];
			confirmPanelText.text = SingletonMonoBehaviour<DbData>.Instance.PriceList[manager.Price -1].Price + "ポイントを消費して" + manager.Name + "を獲得しますか？";
			break;
		}
	}

	/// <summary>
	/// スカウトの実行
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	private void scout(ScoutType scoutType) {

		// 非表示対象のオブジェクトのリスト
		foreach(GameObject element in DeactiveObject1) {
			// The Member, Coach and Manager branches rely on currentScoutIndex having been set by
			// the last clicked clone. Hiding DeactiveObject1 is shared by all branches before each
			// shows its own result objects.
			element.SetActive (false);
		}

		switch (scoutType) {

		case ScoutType.Member:
			{
				SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_delight.ToString(), 0);

				// 表示対象のオブジェクトのリスト
				foreach(GameObject element in ActiveObject2) {
					// Player scouting goes straight to the result view (ActiveObject2), while the
					// star branch shows ActiveObject1 and waits for the lottery confirm button.
					element.SetActive (true);
				}

				MainButton.SetActive (true);
				// From here the back button returns to the lists instead of leaving the scene.
				backScene = BackScene.Scout;

				// 選手データのスカウト、消費ポイントの減算など
				MemberData member = memberScout();

				// memberScout must run before the removal further down, because it reads
				// ScoutList[currentScoutIndex - 1]; after removal that position holds the next
				// player.
				MemberEntity entity = SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId);

				// Players have no frame background, so the background image is cleared and made
				// fully transparent; staff results instead show the MainThinFrameBlack frame and
				// hide the rarity image.
				ResultCharaBackImage.sprite = null;
				ResultCharaBackImage.color = new Color (1, 1, 1, 0);

				ResultCharaImage.sprite = Resources.Load<Sprite> ("Sprites/Common/Member/" + entity.PicturePath);
				ResultCharaRareImage.sprite = Resources.Load<Sprite> (entity.GetRareImagePath());
				ResultCharaRareImage.color = new Color (1, 1, 1, 1);

				ResulText.text = entity.Name + " ( " + entity.GetRareName2() + " ) の勧誘に成功しました。";

				// The result view is shared by every scout type, so each result path sets the star
				// counter and both staff navigation buttons to its own visibility.
				if (ResultStarMemberCountField.activeInHierarchy == false) {
					ResultStarMemberCountField.SetActive (true);
				}

				// 監督、マネージャ選択移動ボタンは非表示にする
				if (ResultCoachSelectButton.activeInHierarchy == true) {
					ResultCoachSelectButton.SetActive (false);
				}

				if (ResultManagerSelectButton.activeInHierarchy == true) {
					ResultManagerSelectButton.SetActive (false);
				}

				ResultStarMemberCountText.text = "集めたスター選手　" + SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount.ToString () +  "  /  " + ConstValue.StarMemberCount;

				// 図鑑情報の更新
				if (SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList [entity.MemberId - 1] == false) {
					// MemberCollectionList is indexed by MemberId - 1, so MemberId is treated as
					// 1-based.
					SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[entity.MemberId -1] = true;
				}

				// スカウト対象のリストから今回使用したものを除外
				SingletonMonoBehaviour<GameData>.Instance.ScoutList.Remove(SingletonMonoBehaviour<GameData>.Instance.ScoutList[currentScoutIndex -1]);

				// ScoutList and ScoutMemberElapsedTurnList lose the same position so they stay
				// parallel: with currentScoutIndex 2, element 1 is dropped from both and later
				// entries shift down by one.
				SingletonMonoBehaviour<GameData>.Instance.ScoutMemberElapsedTurnList.RemoveAt(currentScoutIndex -1);

				break;
			}

		case ScoutType.StarMember:
			{
				SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_lottery.ToString(), 0);

				foreach(GameObject element in ActiveObject1) {
					element.SetActive (true);
				}

				// The counter is raised right after the draw, so the texts below already show the
				// new total; canScoutStarMember checks the same counter before a draw.
				MemberData member = starMemberScout();

				// スター選手の獲得数を加算
				SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount ++;

				MemberEntity entity = SingletonMonoBehaviour<DbData>.Instance.getMember (member.SerialId);

				// Starts the lottery animation and its coroutines; the result fields set below are
				// filled now, but the button that leads to them appears about three seconds later.
				animationLotteryImage(entity.TypeId);
				ResultCharaBackImage.sprite = null;
				ResultCharaBackImage.color = new Color (1, 1, 1, 0);

				ResultCharaImage.sprite = Resources.Load<Sprite> ("Sprites/Common/Member/" + entity.PicturePath);
				ResultCharaRareImage.sprite = Resources.Load<Sprite> (entity.GetRareImagePath());
				ResultCharaRareImage.color = new Color (1, 1, 1, 1);

				ResulText.text = entity.Name + " ( " + entity.GetRareName2() + " ) の勧誘に成功しました。";

				ResultStarMemberCountText.text = "集めたスター選手　" + SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount.ToString () + "  /  " + ConstValue.StarMemberCount;

				// 図鑑情報の更新
				if (SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList [entity.MemberId - 1] == false) {
					SingletonMonoBehaviour<GameData>.Instance.MemberCollectionList[entity.MemberId -1] = true;
				}

				// The star tab's own counter is refreshed too, so it is current when the player
				// returns to the lists.
				StarMemberCountText.text = "集めたスター選手　" + SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount.ToString () + "  /  " + ConstValue.StarMemberCount;

				// スコアアチーブメント　スター選手を獲得したカウント
				SingletonMonoBehaviour<GameData>.Instance.LastScoreAchievementList[5]++;

				break;
			}

		case ScoutType.Coach:
			{
				SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_delight.ToString(), 0);

				foreach(GameObject element in ActiveObject2) {
					element.SetActive (true);
				}

				MainButton.SetActive (true);
				backScene = BackScene.Scout;

				// currentScoutIndex - 1 indexes DbData.CoachList, CycleCoachList and
				// CoachCollectionList alike, so all three must follow the clone order built from
				// CycleCoachList.
				CoachEntity coach = SingletonMonoBehaviour<DbData>.Instance.CoachList[currentScoutIndex -1];
				ResultCharaBackImage.sprite = MainThinFrameBlack;
				ResultCharaBackImage.color = new Color (1, 1, 1, 1);

				ResultCharaImage.sprite = Resources.Load<Sprite> ("Sprites/Common/Coach/" + coach.PictureId);
				ResultCharaRareImage.sprite = null;
				ResultCharaRareImage.color = new Color (1, 1, 1, 0);

				ResulText.text = SingletonMonoBehaviour<DbData>.Instance.CoachList[currentScoutIndex -1].Name + "の勧誘に成功しました。";

				// スター成績表示非表示
				if (ResultStarMemberCountField.activeInHierarchy == true) {
					ResultStarMemberCountField.SetActive (false);
				}

				// 監督用の選手選択画面への遷移ボタンを表示
				if (ResultCoachSelectButton.activeInHierarchy == false) {
					ResultCoachSelectButton.SetActive (true);
				}

				// マネージャー選択画面への遷移ボタン非表示
				if (ResultManagerSelectButton.activeInHierarchy == true) {
					ResultManagerSelectButton.SetActive (false);
				}

				// Staff are charged here, while players are charged inside memberScout. Setting
				// CycleCoachList makes setData show this coach as 勧誘済 and checkCanScout disable
				// it.
				SingletonMonoBehaviour<GameData>.Instance.Point -= SingletonMonoBehaviour<DbData>.Instance.PriceList[coach.Price -1].Price;
				SingletonMonoBehaviour<GameData>.Instance.CycleCoachList[currentScoutIndex-1] = true; 

				if(SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList[currentScoutIndex-1] == false) {
					SingletonMonoBehaviour<GameData>.Instance.CoachCollectionList[currentScoutIndex-1] = true;
				}

				break;
			}

		case ScoutType.Manager:
			{
				SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_delight.ToString(), 0);

				foreach(GameObject element in ActiveObject2) {
					element.SetActive (true);
				}

				MainButton.SetActive (true);
				backScene = BackScene.Scout;

				ManagerEntity manager = SingletonMonoBehaviour<DbData>.Instance.ManagerList[currentScoutIndex -1];
				ResultCharaBackImage.sprite = MainThinFrameBlack;
				ResultCharaBackImage.color = new Color (1, 1, 1, 1);

				ResultCharaImage.sprite = Resources.Load<Sprite>("Sprites/Common/Manager/" + manager.PictureId);
				ResultCharaRareImage.sprite = null;
				ResultCharaRareImage.color = new Color (1, 1, 1, 0);
				ResulText.text = manager.Name + "の勧誘に成功しました。";

				if (ResultStarMemberCountField.activeInHierarchy == true) {
					ResultStarMemberCountField.SetActive (false);
				}

				if (ResultCoachSelectButton.activeInHierarchy == true) {
					ResultCoachSelectButton.SetActive (false);
				}
				
				if (ResultManagerSelectButton.activeInHierarchy == false) {
					ResultManagerSelectButton.SetActive (true);
				}
				// Same charge and cycle flag as the coach branch, on the manager lists.
				SingletonMonoBehaviour<GameData>.Instance.Point -= SingletonMonoBehaviour<DbData>.Instance.PriceList[manager.Price -1].Price;
				SingletonMonoBehaviour<GameData>.Instance.CycleManagerList[currentScoutIndex-1] = true;

				if(SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList[currentScoutIndex-1] == false) {
					SingletonMonoBehaviour<GameData>.Instance.ManagerCollectionList[currentScoutIndex-1] = true;
				}

				break;
			}

		};

		// Saved once after any branch, so the points, lists and flags changed above are stored
		// together; the header then redraws the point total.
		SingletonMonoBehaviour<GameData>.Instance.Save ();

		headerController.DisplayPoint ();

	}

	/// <summary>
	/// 選手のスカウト
	/// </summary>
	/// <returns>The scout.</returns>
	private MemberData memberScout() {

		// The player object itself is moved into a team list, so the caller still has to remove it
		// from ScoutList afterwards.
		MemberData member = SingletonMonoBehaviour<GameData>.Instance.ScoutList[currentScoutIndex -1]; 

		// 新規に獲得したか
		if (currentScoutIndex <= SingletonMonoBehaviour<GameData>.Instance.NewScoutMemberCount) {
			// Picking one of the first NewScoutMemberCount entries lowers the count: with a count
			// of 3 and index 2 it becomes 2, and once that entry is removed the two remaining new
			// players again occupy the first positions. Index 5 leaves the count at 3.
			SingletonMonoBehaviour<GameData>.Instance.NewScoutMemberCount --;
		}

		// リスト管理
		if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count < 5) {
			// Placement fills SubMember1List up to five entries, then SubMember2List up to nine,
			// and otherwise adds the player to DeleteMemberList; the back and main buttons open
			// S15_DeleteMember while that list is not empty.
			member.Position = 10;
			SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Add(member);
		} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count < 9) {
			member.Position = 11;
			SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Add(member);
		} else {
			member.Position = 11;
			SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Add(member);
		}

		// ポイント消費の処理
		SingletonMonoBehaviour<GameData>.Instance.Point -= SingletonMonoBehaviour<DbData>.Instance.PriceList[SingletonMonoBehaviour<DbData>.Instance.getMember(member.SerialId).Price -1].Price;

		return member;
	}

	/// <summary>
	/// スター選手のスカウト
	/// </summary>
	/// <returns>The scout.</returns>
	private MemberData starMemberScout() {

		// Rarity is drawn first by DecideRare, using the table for the selected lottery type, and
		// a star player is then chosen among the groups still in CycleMemberList.
		DecideRare decideRare = new DecideRare();

		DecideRare.Rare rareVal;
		// Any type other than Ticket uses the Payment table.
		switch (selectStarMeberLotteryType) {

		case StarMemberLotteryType.Ticket:
			rareVal = decideRare.GetRare (DecideRare.ScoutType.Ticket);
			break;

		default:
			rareVal = decideRare.GetRare (DecideRare.ScoutType.Payment);
			break;
		}

		List<int> starIdList = new List<int> ();
		foreach (int memberGroupId in SingletonMonoBehaviour<GameData>.Instance.CycleMemberList) {
			// MemberList is addressed as five consecutive rows per group, one per rarity value:
			// group 3 with rareVal 2 reads row (3 - 1) * 5 + 2 = 12. Only rows whose StarMember
			// field equals 1 become candidates.
			if (SingletonMonoBehaviour<DbData>.Instance.MemberList [(memberGroupId - 1) * 5 + (int)rareVal].StarMember == 1)
				starIdList.Add (SingletonMonoBehaviour<DbData>.Instance.MemberList [(memberGroupId - 1) * 5 + (int)rareVal].SerialId);
		}

		// Random.Range with int arguments excludes the upper bound, so each candidate is equally
		// likely. At least one candidate is required; indexing an empty list throws.
		int rndId = starIdList [UnityEngine.Random.Range (0, starIdList.Count)];

		MemberEntity starMember = SingletonMonoBehaviour<DbData>.Instance.getMember (rndId);

		MyTeamEntity member = SingletonMonoBehaviour<DbData>.Instance.GetMyTeamMember (starMember.SerialId);

		bool isNewMember = false;
		// isNewMember is set when GetMyTeamMember finds a record for this SerialId; that record
		// then builds the MemberData, otherwise the database entity is used with a second argument
		// of 0.
		if (member != null) {
			Debug.Log ("Use Registered Data. SerialId : " + starMember.SerialId + " , Name : " + starMember.Name);
			isNewMember = true;
		}

		MemberData newMember;

		if (isNewMember) {
			// 既に獲得している
			newMember = new MemberData(member);

		} else {

			// まだ未獲得
			newMember = new MemberData (starMember, 0);
		}

		// Grade is set to 1 whichever source built the player.
		newMember.Grade = 1;

		// 自チームに投手が３人未満の場合、投手登録が優先される
		if (SingletonMonoBehaviour<GameData>.Instance.PitcherList.Count < 3) {
			// Pitchers are filled first while there are fewer than three, with Position 0; after
			// that the same five / nine / DeleteMemberList placement as memberScout applies.
			SingletonMonoBehaviour<GameData>.Instance.PitcherList.Add (newMember);
			newMember.Position = 0;

		} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Count < 5) {
			SingletonMonoBehaviour<GameData>.Instance.SubMember1List.Add (newMember);
			newMember.Position = 10;

		} else if (SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Count < 9) {
			SingletonMonoBehaviour<GameData>.Instance.SubMember2List.Add (newMember);
			newMember.Position = 11;

		} else {
			SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Add (newMember);
			newMember.Position = 11;
		}

		// The drawn MemberId is removed from CycleMemberList, the list the candidate loop above
		// walks, and recorded in UsedMemberIdList.
		SingletonMonoBehaviour<GameData>.Instance.UsedMemberIdList.Add(starMember.MemberId);//重複抽選防止
		SingletonMonoBehaviour<GameData>.Instance.CycleMemberList.Remove(starMember.MemberId);//重複抽選防止

		// Only ticket draws lower the ticket count and refresh its text; payment draws change no
		// ticket count here.
		if(selectStarMeberLotteryType == StarMemberLotteryType.Ticket) {
			SingletonMonoBehaviour<GameData>.Instance.Ticket --;
			TicketHavingCountText.text = "ちゅうせん券1枚消費（現在" + SingletonMonoBehaviour<GameData>.Instance.Ticket.ToString() + "枚所持）";
		}
		return newMember;
	}

	/// <summary>
	/// 選手選択
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	/// <param name="index">Index.</param>
	private void setSelectMember(ScoutType scoutType, int index) {

		// selectIndex is stored 0-based from the 1-based clone index, so clicking clone "4"
		// selects list element 3.
		selectScoutType = scoutType;
		selectIndex = index - 1;

		selectMember (scoutType);

	}

	/// <summary>
	/// 選手選択を表示
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	private void selectMember(ScoutType scoutType) {

		// Does nothing until both selection fields are set. scoutType must be Member, Coach or
		// Manager, the types with clones, because the frame is the SelectFrame child of the
		// selected clone in that type's list.
		if (selectScoutType != null && selectIndex != null) {

			Image frame = null;
			switch (scoutType) {

			case ScoutType.Member:
				frame = memberGameObjectList [(int)selectIndex].transform.FindChild ("SelectFrame").GetComponent<Image> ();
				break;

			case ScoutType.Coach:
				frame = coachGameObjectList [(int)selectIndex].transform.FindChild ("SelectFrame").GetComponent<Image> ();
				break;

			case ScoutType.Manager:
				frame = managerGameObjectList [(int)selectIndex].transform.FindChild ("SelectFrame").GetComponent<Image> ();
				break;
		
			}

			// Only the alpha changes, keeping the frame's color: 1 shows it, 0 hides it.
			if (scoutType == selectScoutType) {
				frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 1.0f);

			} else {
				frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 0.0f);

			}

		}

	}

	/// <summary>
	/// 棚起動時にスタッフのデータを表示する
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	/// <param name="index">Index.</param>
	private void displayStaffDetail(ScoutType scoutType, int index) {

		switch (scoutType) {

		// 監督
		case ScoutType.Coach:

			// index is 1-based; SkillId is likewise a 1-based index into the skill list. The first
			// detail text gets the personality and the second the skill comment.
			CoachEntity coach = SingletonMonoBehaviour<DbData>.Instance.CoachList[index -1];
			CoachSkillEntity skill = SingletonMonoBehaviour<DbData>.Instance.CoachSkillList[coach.SkillId -1];
			CoachDetailTextList[0].text = coach.Personality;
			CoachDetailTextList[1].text = skill.Comment;
			break;

		// マネージャー
		case ScoutType.Manager:

			ManagerEntity manager = SingletonMonoBehaviour<DbData>.Instance.ManagerList[index -1];
			ManagerSkillEntity mSkill = SingletonMonoBehaviour<DbData>.Instance.ManagerSkillList[manager.SkillId -1];
			ManagerDetailTextList[0].text = manager.Personality;
			ManagerDetailTextList[1].text = mSkill.Comment;
			break;
		}
	}

	/// <summary>
	/// 棚終了時に詳細を消去する
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	private void eraseStaffDetail(ScoutType scoutType) {
		// Clears the same two texts displayStaffDetail fills; the tab handlers call it with the
		// tab being left, before currentScoutType changes.
		switch (scoutType) {

			// 監督
			case ScoutType.Coach:

				
				CoachDetailTextList[0].text = String.Empty;
				CoachDetailTextList[1].text = String.Empty;
				break;

			// マネージャー
			case ScoutType.Manager:
				
				ManagerDetailTextList[0].text = String.Empty;
				ManagerDetailTextList[1].text = String.Empty;
				break;
		}
	}

	/// <summary>
	/// 監督・マネージャーの勧誘ボタンを押せなくする
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	private void resetStaffScoutButton(ScoutType scoutType) {

		// The staff scout button stays disabled until a coach or manager clone is clicked, which
		// enables it again; Member and StarMember have no such button.
		switch (scoutType) {

			// 監督
			case ScoutType.Coach:
			CoachScoutButton.interactable = false;
			break;

			// マネージャー
			case ScoutType.Manager:
			ManagerScoutButton.interactable = false;
			break;

		}


	}

	/// <summary>
	/// タブ切替ボタンを押せないようにする
	/// </summary>
	/// <param name="scoutType">Scout type.</param>
	private void displayChangeButtonInteractable(ScoutType scoutType) {

		// Disables the button of the tab now shown and enables the rest, so the open tab cannot be
		// selected again; DisplayChangeButtonList follows enum order.
		int index = 0;
		foreach (Button button in DisplayChangeButtonList) {
			if (index == (int)scoutType)
				button.interactable = false;
			else
				button.interactable = true;
			index++;
		}

	}

	/// <summary>
	/// 選手選択を解除
	/// </summary>
	private void deselectMember() {

		// Looks the frame up by currentScoutType, not selectScoutType, so it must run before
		// currentScoutType changes; the tab handlers call it before assigning the new type. Both
		// fields are cleared even when nothing was selected.
		if (selectScoutType != null && selectIndex != null) {
			Image frame = null;

			switch (currentScoutType) {

			case ScoutType.Member:
				frame = memberGameObjectList [(int)selectIndex].transform.FindChild ("SelectFrame").GetComponent<Image> ();
				break;

			case ScoutType.Coach:
				frame = coachGameObjectList [(int)selectIndex].transform.FindChild ("SelectFrame").GetComponent<Image> ();
				break;

			case ScoutType.Manager:
				frame = managerGameObjectList [(int)selectIndex].transform.FindChild ("SelectFrame").GetComponent<Image> ();
				break;

			}

			frame.color = new Color (frame.color.r, frame.color.g, frame.color.b, 0.0f);

		}

		selectScoutType = null;
		selectIndex = null;

	}

	#endregion

	#region onClickイベント

	/// <summary>
	/// 選手スカウトのタブ以降ボタン用メッソド
	/// </summary>
	public void OnClick_MemberDisplayChangeButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		// Most click handlers bracket their work with this flag and clear it before returning.
		// OnClick_BackButton, when it starts a scene change, and the two result selection handlers
		// leave it set, so any later tap that checks it is ignored.
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);

		deselectMember ();
		// Staff button and detail texts are reset for the tab being left, identified by
		// currentScoutType before it is reassigned.
		resetStaffScoutButton (currentScoutType);
		eraseStaffDetail (currentScoutType);

		currentScoutType = ScoutType.Member;
		displayChangeButtonInteractable (currentScoutType);
		displayChange (ScoutType.Member);// ボタンを設定したオブジェクトのリストの添え字が入力される

		isButtonPressed = false;

	}


	/// <summary>
	/// スター選手ウリのタブ移行ボタン用メッソド
	/// </summary>
	public void OnClick_StarMemberDisplayChangeButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);

		deselectMember ();
		resetStaffScoutButton (currentScoutType);
		eraseStaffDetail (currentScoutType);

		currentScoutType = ScoutType.StarMember;
		displayChangeButtonInteractable (currentScoutType);
		displayChange (ScoutType.StarMember);// ボタンを設定したオブジェクトのリストの添え字が入力される

		// The star tab refreshes its counter and ticket texts on every visit, since scout and
		// starMemberScout change both values.
		StarMemberCountText.text = "集めたスター選手　" + SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount.ToString () + "  /  " + ConstValue.StarMemberCount;

		TicketHavingCountText.text = "ちゅうせん券1枚消費（現在" + SingletonMonoBehaviour<GameData>.Instance.Ticket.ToString() + "枚所持）";

		isButtonPressed = false;
	}

	/// <summary>
	/// 監督スカウトのタブ以降ボタン用メッソド
	/// </summary>
	public void OnClick_CoachDisplayChangeButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);

		// The old tab's staff state is reset and its selection cleared while currentScoutType
		// still names the old tab; it is only reassigned below.
		resetStaffScoutButton (currentScoutType);
		eraseStaffDetail (currentScoutType);
		deselectMember();

		currentScoutType = ScoutType.Coach;
		displayChangeButtonInteractable (currentScoutType);
		displayChange(ScoutType.Coach);

		isButtonPressed = false;
	}

	/// <summary>
	/// マネージャースカウトのタブ以降ボタン用メッソド
	/// </summary>
	public void OnClick_ManagerDisplayChangeButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);

		resetStaffScoutButton (currentScoutType);
		eraseStaffDetail (currentScoutType);
		deselectMember();

		currentScoutType = ScoutType.Manager;
		displayChangeButtonInteractable (currentScoutType);
		displayChange(ScoutType.Manager);

		isButtonPressed = false;
	}

	/// <summary>
	/// 数値表示/ランク表示切替ボタンを押した時に呼び出される
	/// </summary>
	public void OnClick_DisplayChangeButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		// Toggles the shared ScoutSceneDisplayPattern: Sg becomes Value and any other value
		// becomes Sg. The setting is kept in GameData, where displayStatus reads it, and the cells
		// are redrawn at once.
		MemberFieldController.DisplayPattern displayPattern = SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern;
		switch (displayPattern) {

		case MemberFieldController.DisplayPattern.Sg:
			SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern = MemberFieldController.DisplayPattern.Value;
			break;

		default:
			SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayPattern = MemberFieldController.DisplayPattern.Sg;
			break;

		}

		displayStatus (ScoutType.Member, SingletonMonoBehaviour<GameData>.Instance.ScoutList);

		isButtonPressed = false;
	}

	/// <summary>
	/// 「走・肩」/「投・捕・一・二・三・遊・外」押した時に呼び出される
	/// </summary>
	public void OnClick_DisplayStatusChangeButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		// Cycles the display type Fielder → Pitcher → Defense → BattingOrder → Fielder; any other
		// value restarts at Fielder. Each step changes how many of the nine cells setStatus fills.
		switch (SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType) {

		case MemberFieldController.DisplayType.Fielder:
			SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType = MemberFieldController.DisplayType.Pitcher;
			break;

		case MemberFieldController.DisplayType.Pitcher:
			SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType = MemberFieldController.DisplayType.Defense;
			break;

		case MemberFieldController.DisplayType.Defense:
			SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType = MemberFieldController.DisplayType.BattingOrder;
			break;

		default:
			SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType = MemberFieldController.DisplayType.Fielder;
			break;

		}
		displayStatus (ScoutType.Member, SingletonMonoBehaviour<GameData>.Instance.ScoutList);

		changeAbilityImage (SingletonMonoBehaviour<GameData>.Instance.ScoutSceneDisplayType);

		isButtonPressed = false;
	}

	/// <summary>
	/// 選手のオブジェクトをクリックした時のメソッド
	/// </summary>
	/// <param name="index">Index.</param>
	public void OnClick_Member(int index) {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		// Records the clone's 1-based index, which scout and memberScout later use. For players
		// the confirm panel opens directly, while coaches and managers wait for
		// OnClick_ScoutStaffButton.
		currentScoutIndex = index;
		setSelectMember (currentScoutType, index);
		setAndDisplayScoutConfirmPanel (currentScoutType, index);

		isButtonPressed = false;
	}

	/// <summary>
	/// 監督のオブジェクトがクリックされた時のメソッド
	/// </summary>
	/// <param name="index">Index.</param>
	public void OnClick_Coach(int index) {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		currentScoutIndex = index;

		// Clearing the previous selection first hides its frame before the new one is marked.
		deselectMember();
		setSelectMember (currentScoutType, index);
		displayStaffDetail(currentScoutType, index);
		// The scout button is enabled only after a coach is picked; OnClick_ScoutStaffButton then
		// opens the confirm panel for currentScoutIndex.
		CoachScoutButton.interactable = true;

		isButtonPressed = false;
	}

	/// <summary>
	/// マネージャーのオブジェクトがクリック時のメソッド
	/// </summary>
	/// <param name="index">Index.</param>
	public void OnClick_Manager(int index) {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		currentScoutIndex = index;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		deselectMember();
		setSelectMember (currentScoutType, index);
		displayStaffDetail(currentScoutType, index);
		ManagerScoutButton.interactable = true;

		isButtonPressed = false;
	}

	/// <summary>
	/// 選手用スカウト確認パネル→はい
	/// ボタン用メッソド
	/// </summary>
	public void OnClick_ScoutConfirmPanelYes() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		// Selection is cleared before scout, so no frame is left highlighted on the list the
		// player returns to.
		deselectMember ();
		scout (currentScoutType);

		isButtonPressed = false;

	}

	/// <summary>
	/// 選手用スカウト確認パネル→いいえ
	/// ボタン用メソッド
	/// </summary>
	public void OnClick_ScoutConfirmPanelNo() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		// Cancelling also disables the staff scout button, so a coach or manager must be clicked
		// again before another attempt.
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_cancel.ToString(), 0.0f);
		ConfirmPanel.SetActive (false);

		deselectMember ();
		switch (currentScoutType) {

		case ScoutType.Coach:
			CoachScoutButton.interactable = false;
			break;

		case ScoutType.Manager:
			ManagerScoutButton.interactable = false;
			break;

		}
		isButtonPressed = false;
	}

	/// <summary>
	/// ちゅうせん券を使って抽選ボタン用メッソド
	/// </summary>
	public void OnClick_LotteryTicketButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;
		// The cap check comes before the ticket check, so a player at the star limit sees the
		// limit panel even with tickets left; with zero or fewer tickets the no-ticket panel opens
		// and nothing is drawn.
		if (canScoutStarMember ()) {
			// 枚数不足時
			if (SingletonMonoBehaviour<GameData>.Instance.Ticket <= 0) {
				SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
				NoTicketPanel.SetActive (true);

			} else {
				selectStarMeberLotteryType = StarMemberLotteryType.Ticket;
				scout (currentScoutType);
			}

		} else {
			//上限表示
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
			StarMemberFullInfomationPanel.SetActive (true);
		}
		isButtonPressed = false;
	}

	/// <summary>
	/// 課金で抽選ボタン用メッソド
	/// </summary>
	public void OnClick_LotteryPaymentButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		if (canScoutStarMember ()) {
			// With payments enabled the draw is deferred: PauseController.SetInvalid(true) is
			// called and item 2 is bought, and OnMarketPurchase later runs the draw;
			// SetInvalid(false) follows there or in OnMarketPurchaseCancelled. With payments
			// disabled the draw runs at once as a payment draw.
			if (ConstValue.isEnablePayment) {
				SingletonMonoBehaviour<PauseController>.Instance.SetInvalid (true);
				storeController.GetComponent<StoreController> ().BuyItem (2);

			} else {
				selectStarMeberLotteryType = StarMemberLotteryType.Payment;
				scout (currentScoutType);
			}
		} else {
			//上限表示
			StarMemberFullInfomationPanel.SetActive (true);
		}
		isButtonPressed = false;
	}

	/// <summary>
	/// スター選手勧誘上限時のパネルの確認
	/// </summary>
	public void OnClick_StarMemberFullInfomationOk() {
		StarMemberFullInfomationPanel.SetActive (false);
	}

	/// <summary>
	/// くじ結果表示パネルの「OK」ボタン用メソッド
	/// </summary>
	public void OnClick_LotteryPanelConfirmButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_delight.ToString(), 0.0f);
		// Resets the lottery image to its default sprite and hides this button, so the next draw
		// starts from the same state.
		LotteryImageObject.GetComponent<Image> ().sprite = DefaultLotteryImage;
		LotteryConfirmButton.SetActive (false);

		// 非表示対象のオブジェクトのリスト
		foreach(GameObject element in DeactiveObject2) {
			element.SetActive (false);
		}

		// 表示対象のオブジェクトのリスト
		foreach(GameObject element in ActiveObject2) {
			element.SetActive (true);
		}

		// Shows the star counter and hides both staff buttons, the same result layout the player
		// branch of scout sets.
		if (ResultStarMemberCountField.activeInHierarchy == false) {
			ResultStarMemberCountField.SetActive (true);
		}

		if (ResultCoachSelectButton.activeInHierarchy == true) {
			ResultCoachSelectButton.SetActive (false);
		}

		if (ResultManagerSelectButton.activeInHierarchy == true) {
			ResultManagerSelectButton.SetActive (false);
		}
		MainButton.SetActive (true);
		// From here the back button returns to the lists.
		backScene = BackScene.Scout;

		isButtonPressed = false;
	}

	/// <summary>
	/// 戻るボタンを押したときのメッソッド
	/// </summary>
	public void OnClick_BackButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_cancel.ToString(), 0.0f);

		// In Main state the scene is left, going to S15_DeleteMember when any player waits for
		// deletion; in Scout state the lists come back unless DeleteMemberList has reached nine
		// entries.
		if (backScene == BackScene.Main) {

			if (0 < SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Count) {
				SceneUtil.SceneChange ("S15_DeleteMember", 0.2f, Color.black);

			} else {
				SceneUtil.SceneChange ("S4_Main", 0.2f, Color.black);
			}

		} else {
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);

			// スカウトシーンに複数回戻ると削除対象となった選手の数が多くなる為情報を更新
			if(9 <= SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Count) {
				// With nine or more entries in DeleteMemberList the deletion scene opens instead
				// of the lists; below that, further scouts can keep adding to it.
				SceneUtil.SceneChange("S15_DeleteMember", 0.2f, Color.black);

			} else {

				// Restores the list view: state back to Main, the main button hidden,
				// DeactiveObject3 and ActiveObject3 swapped, then the current tab's data rebuilt
				// and affordability rechecked with the reduced points.
				backScene = BackScene.Main;

				MainButton.SetActive (false);

				// 非表示対象のオブジェクトのリスト
				foreach(GameObject element in DeactiveObject3) {
					element.SetActive (false);
				}

				// 表示対象のオブジェクトのリスト
				foreach(GameObject element in ActiveObject3) {
					element.SetActive (true);
				}

				// Only the current tab is rebuilt; checkCanScout below still refreshes the
				// interactable state of all three tabs.
				reDisplayData(currentScoutType);

				resetStaffScoutButton(currentScoutType);

				checkCanScout();

				isButtonPressed = false;
			}
		}
	}

	/// <summary>
	/// 右下のメインに戻るボタンがクリックされた時に実行される
	/// </summary>
	public void OnClick_MainButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_cancel.ToString(), 0.0f);

		// Same destination rule as the back button in Main state.
		if (0 < SingletonMonoBehaviour<GameData>.Instance.DeleteMemberList.Count) {
			SceneUtil.SceneChange ("S15_DeleteMember", 0.2f, Color.black);

		} else {
			SceneUtil.SceneChange ("S4_Main", 0.2f, Color.black);
		}
		isButtonPressed = false;
	}

	/// <summary>
	/// ちゅうせん券がありません用のパネルのOKボタンが押されたらメソッド
	/// </summary>
	public void OnClick_NoTicketPanelConfirmButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_cancel.ToString(), 0.0f);
		NoTicketPanel.SetActive (false);

		isButtonPressed = false;
	}

	/// <summary>
	/// 監督・マネージャースカウトボタン用メッソド
	/// </summary>
	public void OnClick_ScoutStaffButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		ConfirmPanel.SetActive (true);

		// Uses currentScoutIndex from the last OnClick_Coach or OnClick_Manager call, the only
		// handlers shown that enable the staff scout buttons.
		setAndDisplayScoutConfirmPanel (currentScoutType, currentScoutIndex);

		isButtonPressed = false;
	}

	/// <summary>
	/// 結果画面→監督選択画面へボタン用メソッド
	/// </summary>
	public void OnClick_ResultCoachSelectButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		// The guard is left set, so taps during the scene change are ignored.
		SceneUtil.SceneChange ("S8_CoachSelect", 0.2f, Color.black);
	}

	/// <summary>
	/// 結果画面→マネージャ選択画面へボタン用メソッド
	/// </summary>
	public void OnClick_ResultManagerSelectButton() {
		// 複数回ボタンを押すことを防ぐ
		if (isButtonPressed) return;
		isButtonPressed = true;

		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(SoundManager.SESoundData.SEType.se_click.ToString(), 0.0f);
		SceneUtil.SceneChange ("S9_ManagerSelect", 0.2f, Color.black);
	}

	#endregion

	#region StoreController処理関係
	/// <summary>
	/// アプリ内アイテム:スペシャルパックを買った時のメソッド
	/// </summary>
	/// <param name="pvi">Pvi.</param>
	/// <param name="payload">Payload.</param>
	/// <param name="extra">Extra.</param>
	void OnMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {

		// The purchased item is identified by its position in the store's CurrencyPackIdList; only
		// position 2, the item OnClick_LotteryPaymentButton buys, runs a payment draw. Any other
		// item, or an ID missing from the list (IndexOf gives -1), skips the draw, but the pause
		// block is lifted and the data saved either way.
		int idIndex =  storeController.CurrencyPackIdList.IndexOf(pvi.ID);
		switch (idIndex) {

		case 2:
			selectStarMeberLotteryType = StarMemberLotteryType.Payment;
			// scout runs for whatever tab is current when the store reports back.
			scout(currentScoutType);
			break;

		}

		SingletonMonoBehaviour<PauseController>.Instance.SetInvalid (false);
		SingletonMonoBehaviour<GameData>.Instance.Save ();
	}

	/// <summary>
	/// キャンセル時
	/// </summary>
	/// <param name="pvi">Pvi.</param>
	public void OnMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
		// Cancelling only lifts the pause block; no draw happens and nothing is saved.
		SingletonMonoBehaviour<PauseController>.Instance.SetInvalid (false);
	}
	#endregion

	#region 抽選関係

	/// <summary>
	/// 抽選に使う抽選オブジェクトを抽選演出用のモノに変える
	/// </summary>
	/// <param name="typeId">Type id.</param>
	private void animationLotteryImage(int typeId) {

		Image LotteryImage = LotteryImageObject.GetComponent<Image> ();
		Animator animator = LotteryImage.GetComponent<Animator> ();
		// Random.Range(1, 7) on ints returns 1 to 6: values 1 and 2 play state R, 3 plays R2, 4
		// plays R3, 5 plays R4, and 6 disables the Animator and shakes the image with iTween
		// instead. Cases 1–5 re-enable an Animator that an earlier 6 turned off.
		var randomVal = UnityEngine.Random.Range (1, 7);
		switch (randomVal) {

		case 1:
			if (!animator.isActiveAndEnabled)
				animator.enabled = true;
			LotteryImageObject.GetComponent<Animator> ().Play ("R");
			break;

		case 2:
			if (!animator.isActiveAndEnabled)
				animator.enabled = true;
			LotteryImageObject.GetComponent<Animator> ().Play ("R");
			break;

		case 3:
			if (!animator.isActiveAndEnabled)
				animator.enabled = true;
			LotteryImageObject.GetComponent<Animator> ().Play ("R2");
			break;

		case 4:
			if (!animator.isActiveAndEnabled)
				animator.enabled = true;
			LotteryImageObject.GetComponent<Animator> ().Play ("R3");
			break;

		case 5:
			if (!animator.isActiveAndEnabled)
				animator.enabled = true;
			LotteryImageObject.GetComponent<Animator> ().Play ("R4");
			break;

		default:

			if (animator.isActiveAndEnabled)
				animator.enabled = false;

			LotteryImageObject.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			// Shakes by up to 10 units on x and y for 1.5 seconds, after the image is made fully
			// opaque.
			iTween.ShakePosition (LotteryImageObject, iTween.Hash ("amount", new Vector3 (10, 10, 0), "time", 1.5f));
			break;

		};

		// アニメーションした時の画像を取得したレアリティの画像に切り替える
		StartCoroutine (animationImage(typeId));

	}

	/// <summary>
	/// 画像表示の遅延
	/// </summary>
	/// <returns>The image.</returns>
	/// <param name="typeId">Type id.</param>
	private IEnumerator animationImage(int typeId) {
		// After two seconds the image switches to a sprite chosen by the drawn player's TypeId: 1
		// and 2 use LotteryImageSpriteList[0], 3 uses [1], 4 uses [2] and anything else [3], so
		// the list needs four sprites.
		yield return new WaitForSeconds (2.0f);
		Image LotteryImage = LotteryImageObject.GetComponent<Image> ();

		switch (typeId) {
		case 1:
			LotteryImage.sprite = LotteryImageSpriteList [0];
			break;
		case 2:
			LotteryImage.sprite = LotteryImageSpriteList [0];
			break;
		case 3:
			LotteryImage.sprite = LotteryImageSpriteList [1];
			break;
		case 4:
			LotteryImage.sprite = LotteryImageSpriteList [2];
			break;
		default:
			LotteryImage.sprite = LotteryImageSpriteList [3];
			break;
		};

		// Chains a second coroutine, so the confirm button appears about three seconds after the
		// draw started.
		StartCoroutine (animationImageComplete());

	}

	/// <summary>
	/// 抽選結果表示遅延
	/// </summary>
	/// <returns>The image complete.</returns>
	private IEnumerator animationImageComplete() {
		yield return new WaitForSeconds (1.0f);

		// Only now can the player move on to the result view through
		// OnClick_LotteryPanelConfirmButton.
		LotteryConfirmButton.SetActive (true);
	}



	/// <summary>
	/// スター選手取得が可能か
	/// </summary>
	/// <returns><c>true</c>, if star member was scouted, <c>false</c> otherwise.</returns>
	private bool canScoutStarMember() {
		// Returns false once StarMemberScoutCount reaches 17; both lottery buttons check this
		// before drawing, and scout raises the count by one per star draw.
		if (17 <= SingletonMonoBehaviour<GameData>.Instance.StarMemberScoutCount) {
			return false;
		}
		return true;
	}


	#endregion
}
