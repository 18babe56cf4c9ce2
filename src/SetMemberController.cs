using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetMemberController : MonoBehaviour {

	//控野手prefab
	public GameObject MemberPrefab;
	//野手部分的parent
	public GameObject FielderParent;
	//投手部分的parent
	public GameObject PitcherParent;
	//先発部分的parent
	public GameObject SubParent;
	//控部分的parent
	public GameObject Sub2Parent;
	/// <summary>
	/// Gets its own EventTrigger with only drag and pointer-up entries in AttachAllEventTriggers,
	/// so it has no tap callback and no row number.
	/// </summary>
	public GameObject Member;

	//控えを作るときに必要
	//0:通常オーダー 1:敵のオーダー 2:マイチームの設定
	public int SetType = 0;
	//trueならRotオブジェクトを非表示
	public bool DeactiveRotObject = false;


	#region action
	/*  Delegate declaration  */
	public enum SetTeamType { Team, EnemyTeam , MyTeam}

	/// <summary>
	/// Each field starts as a no-op lambda, so the forwarding methods can invoke it before any
	/// listener is assigned without a null check. The int argument is the 1-based row number,
	/// matching the row's object name.
	/// </summary>
	public Action<int> OnClickFielderColumn = (int a) => { };
	public Action<int> OnClickPitcherColumn = (int a) => { };
	public Action<int> OnClickSubColumn = (int a) => { };
	public Action<int> OnClickBenchColumn = (int a) => { };

	/// <summary>
	/// Shared by every row in every section. Drag and pointer-up callbacks carry no row number, so
	/// a listener has to track the row some other way.
	/// </summary>
	public Action _OnDrag = () => { };
	public Action _OnPointerUp = () => { };
	#endregion

	/// <summary>
	/// Rows are built here so that they exist before any later call looks up children by their
	/// numeric names.
	/// </summary>
	void Awake () {

		//メンバーのオブジェクトを生成
		CreateMemberObjects ();
	}

	/// <summary>
	/// メンバーのオブジェクトを生成
	/// </summary>
	void CreateMemberObjects(){

		// Each switch branch below overwrites this value, so it never carries over from the
		// previous section.
		var numOfPlayers = 0;
		// type 0 to 3 maps to fielders, pitchers, starters and bench; the default branch handles
		// type 3.
		for (int type = 0; type < 4; type++) {
			Transform ParentTransform;

			//タイプによって人数と謁見data型をかえる
			switch (type) {
			//野手
			case 0:
				{
					numOfPlayers = 9;
					ParentTransform = FielderParent.transform;
				}
				break;
			//投手
			case 1:
				{
					numOfPlayers = 3;
					ParentTransform = PitcherParent.transform;
				}
				break;
			//先発
			case 2:
				{
					numOfPlayers = 5;

					ParentTransform = SubParent.transform;
				}
				break;
			//補欠
			default: {
					// Bench size depends only on SetType. For example, SetType 2 gives 10 bench
					// rows, named "1" to "10".
					switch (SetType) {
					//暫定オーダー
					case 0:
						{
							numOfPlayers = 9;
						}
						break;
					//入力
					default:
						{
							numOfPlayers = 10;
						}
						break;
					}
					ParentTransform = Sub2Parent.transform;
				}
				break;
			}

			//人数をもとにオブジェクトをインスタンス
			for (int i = 0; i < numOfPlayers; i++) {
				//一旦インスタンス
				GameObject temp = (GameObject)Instantiate (MemberPrefab);
				//parentを変更、順番はハイアラキーに依存
				temp.transform.SetParent (ParentTransform);
				//スケールが変わるので再度変更
				temp.transform.localScale = new Vector3 (1, 1, 1);
				//数字を付けておく
				temp.name = (i + 1).ToString ();

				//rotobjectが必要ないときに非表示
				if (DeactiveRotObject) {
					// FindChild searches only direct children. If there is no "Rot" child it
					// returns null, and .gameObject then throws.
					temp.transform.FindChild ("Rot").gameObject.SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// ボタンをアタッチしてイベントを登録
	/// </summary>
	/// <param name="setTeamType">Set team type.</param>
	#region button eventTrigger
	public void AddButtonAndButtonEvents(SetTeamType setTeamType){
		// Works through each section in turn. numOfEvent is that section's row count, and
		// numOfPlayers is the size of the matching GameData list. Only rows 1 to min(numOfEvent,
		// numOfPlayers) get a Button. Each call adds components and listeners again, so calling it
		// twice on the same rows fires each tap's callback twice.
		for (int type = 0; type < 4; type++) {
			Transform parent;
			int numOfEvent;
			int numOfPlayers;

			switch (type) {
			//野手
			case 0:
				{
					parent = FielderParent.transform;
					// Must match the row count that CreateMemberObjects built for this section,
					// because the loop below looks up rows "1" to numOfEvent by name.
					numOfEvent = 9;
					//それぞれのオーダーを持ってくる
					switch (setTeamType) {
					//通常時
					case SetTeamType.Team:
						{
							numOfPlayers = GameData.Instance.FielderList.Count;
						}
						break;
					//敵のオーダー
					case SetTeamType.EnemyTeam:
						{
							numOfPlayers = GameData.Instance.EnemyFielderList.Count;
						}
						break;
					//マイチームの設定
					default:
						{
							numOfPlayers = GameData.Instance.MyTeamFielderList.Count;
						}
						break;
					}
				}
				break;
			//投手
			case 1:
				{
					parent = PitcherParent.transform;
					numOfEvent = 3;
					//それぞれのオーダーを持ってくる
					switch (setTeamType) {
					//通常時
					case SetTeamType.Team:
						{
							numOfPlayers = GameData.Instance.PitcherList.Count;
						}
						break;
					//敵のオーダー
					case SetTeamType.EnemyTeam:
						{
							numOfPlayers = GameData.Instance.EnemyPitcherList.Count;
						}
						break;
					//マイチームの設定
					default:
						{
							numOfPlayers = GameData.Instance.MyTeamPitcherList.Count;
						}
						break;
					}
				}
				break;
			//先発
			case 2:
				{
					parent = SubParent.transform;
					numOfEvent = 5;
					//それぞれのオーダーを持ってくる
					switch (setTeamType) {
					//通常時
					case SetTeamType.Team:
						{
							numOfPlayers = GameData.Instance.SubMember1List.Count;
						}
						break;
					//敵のオーダー
					case SetTeamType.EnemyTeam:
						{
							numOfPlayers = GameData.Instance.EnemySubList.Count;
						}
						break;
					//マイチームの設定
					default:
						{
							numOfPlayers = GameData.Instance.MyTeamSubMember1List.Count;
						}
						break;
					}
				}
				break;
			//補欠
			default: {
					parent = Sub2Parent.transform;
					switch (SetType) {
					//暫定オーダー
					case 0:
						{
							numOfEvent = 9;
							//それぞれのオーダーを持ってくる
							switch (setTeamType) {
							//通常時
							case SetTeamType.Team:
								{
									numOfPlayers = GameData.Instance.SubMember2List.Count;
								}
								break;
							//敵のオーダー
							case SetTeamType.EnemyTeam:
								{
									numOfPlayers = GameData.Instance.EnemySub2List.Count;
								}
								break;
							//マイチームの設定
							default:
								{
									numOfPlayers = GameData.Instance.MyTeamSubMember2List.Count;
								}
								break;
							}
						}
						break;
					//入力
					default:
						{
							numOfEvent = 10;
							//それぞれのオーダーを持ってくる
							switch (setTeamType) {
							//通常時
							case SetTeamType.Team:
								{
									// With a non-zero SetType, one slot past the current list is
									// made tappable. For example, with 4 bench players, rows 1 to
									// 5 get Buttons and row 5 is the empty slot after them.
									numOfPlayers = GameData.Instance.SubMember2List.Count+1;
								}
								break;
							//敵のオーダー
							case SetTeamType.EnemyTeam:
								{
									numOfPlayers = GameData.Instance.EnemySub2List.Count+1;
								}
								break;
							//マイチームの設定
							default:
								{
									numOfPlayers = GameData.Instance.MyTeamSubMember2List.Count + 1;
								}
								break;
							}
						}
						break;
					}
				}
				break;
			}

			// The loop stops at whichever limit is reached first. For example, with
			// FielderList.Count = 7, rows 1 to 7 get Buttons and rows 8 and 9 stay
			// non-interactive. A list longer than 9 is capped at 9.
			for (int i = 0; i < numOfEvent; i++) {
				//playerの数よりも多いと終了
				if(i >= numOfPlayers){
					break;
				}

				// The row is looked up by its name "i+1". If CreateMemberObjects made fewer rows,
				// FindChild returns null and this line throws.
				parent.transform.FindChild ((i+1).ToString()).gameObject.AddComponent<Button> ();
				Button btn = parent.transform.FindChild ((i + 1).ToString ()).gameObject.GetComponent<Button> ();

				//Buttonの色を変える
				ColorBlock colors = btn.colors;
				// Pressed and disabled tints get alpha 0. A ColorBlock tint multiplies the target
				// graphic's color, so the tinted graphic is fully transparent in those states.
				colors.pressedColor = new Color (1.0F, 1.0F, 1.0F, 0.0F); //押した時
				colors.disabledColor = new Color (1.0F, 1.0F, 1.0F, 0.0F); //無効時
				btn.colors = colors;

				// Copying into a fresh local gives each lambda its own row number. With compilers
				// that share one loop variable across iterations, capturing i directly would give
				// every listener the value i has after the loop.
				var index = i + 1;

				// Picks the forwarder for this section. The bench (type 3) uses the default
				// branch.
				switch (type) {
				case 0:
					{
						//ボタンイベントをアタッチ
						parent.transform.FindChild ((i + 1).ToString ()).GetComponent<Button> ().onClick.AddListener (() => OnClick_FielderColumn (index));
					}
					break;
				case 1:
					{
						//ボタンイベントをアタッチ
						parent.transform.FindChild ((i + 1).ToString ()).GetComponent<Button> ().onClick.AddListener (() => OnClick_PitcherColumn (index));
					}
					break;
				case 2:
					{
						//ボタンイベントをアタッチ
						parent.transform.FindChild ((i + 1).ToString ()).GetComponent<Button> ().onClick.AddListener (() => OnClick_SubColumn (index));
					}
					break;
				default:
					{
						//ボタンイベントをアタッチ
						parent.transform.FindChild ((i + 1).ToString ()).GetComponent<Button> ().onClick.AddListener (() => OnClick_BenchColumn (index));
					}
					break;
				}
			}
		}
	}
	#endregion

	#region attachEventTriggers
	/// <summary>
	/// Adds a drag and pointer-up trigger to Member, then adds an EventTrigger with an empty entry
	/// list to each of the 9 fielder, 3 pitcher, 5 starter and 9 bench status rows (26 objects).
	/// AttachEventTriggers fills those lists with GetComponent, so this must run first, and only
	/// once per row. It finds objects by absolute path and not through the parent fields, so the
	/// scene hierarchy must match these path strings.
	/// </summary>
	void AttachAllEventTriggers(){
		//--------------------------------------
		/// イベントトリガーをアタッチ
		//ドラッグ用
		var eventTrigger_Member = Member.AddComponent<EventTrigger> ();
		// Starts from a new, empty entry list, so the two entries added below are the only ones.
		eventTrigger_Member.delegates = new List<EventTrigger.Entry>();
		//1つずつイベントを見る
		for (int index = 0; index < 2; index++) {
			EventTrigger.Entry entry = new EventTrigger.Entry ();

			//2通りしかないエントリー
			switch (index) {
			//oldドラッグ/ホールド
			case 0:
				{
					//drag!
					entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
					entry.callback.AddListener ((BaseEventData eventData) => {
						OnDrag ();
					});//add lisner
				}
				break;
			//ドラッグ終了
			case 1:
				{
					//drop!
					entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
					entry.callback.AddListener ((BaseEventData eventData) => {
						OnPointerUp ();
					});//add lisner
				}
				break;
			}

			//必ずエントリは登録する
			eventTrigger_Member.delegates.Add (entry);
		}

		//--------------------------------------
		//zoom用
		//野手部分
		for (int i = 0; i < 9; i++) {
			// GameObject.Find returns only active objects. If this path is missing or inactive it
			// returns null, and AddComponent throws.
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Fielder/FielderStatus/" + (i  + 1));
			//イベントトリガーをアタッチ
			EventTrigger eventTrigger = eventTriggerTarget.AddComponent<EventTrigger> ();
			eventTrigger.delegates = new List<EventTrigger.Entry>();
		}
		//投手部分
		for (int i = 0; i < 3; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Pitcher/PitcherStatus/" + (i + 1));
			//イベントトリガーをアタッチ
			EventTrigger eventTrigger = eventTriggerTarget.AddComponent<EventTrigger> ();
			eventTrigger.delegates = new List<EventTrigger.Entry>();
		}
		//先発
		for (int i = 0; i < 5; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Sub/SubStatus/" + (i  + 1));
			//イベントトリガーをアタッチ
			EventTrigger eventTrigger = eventTriggerTarget.AddComponent<EventTrigger> ();
			eventTrigger.delegates = new List<EventTrigger.Entry>();
		}
		//控え
		for (int i = 0; i < 9; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Bench/BenchStatus/" + (i + 1));
			//イベントトリガーをアタッチ
			EventTrigger eventTrigger = eventTriggerTarget.AddComponent<EventTrigger> ();
			eventTrigger.delegates = new List<EventTrigger.Entry>();
		}

	}

	//イベントを違う種類にしてから再アタッチをするためにデリートする
	void DeleteAllEventTriggers(){
		//zoom用
		//野手部分
		for (int i = 0; i < 9; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Fielder/FielderStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//空のデリゲートを除技
			int count = eventTrigger.delegates.Count;
			for (int j = 0; j < count; j++) {
				if (eventTrigger.delegates [0] != null) {
					eventTrigger.delegates.Remove (eventTrigger.delegates [0]);
				}
			}
		}
		//投手部分
		for (int i = 0; i < 3; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Pitcher/PitcherStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//空のデリゲートを除技
			int count = eventTrigger.delegates.Count;
			for(int j = 0; j < count; j++){
				if(eventTrigger.delegates[0]!=null){
					eventTrigger.delegates.Remove (eventTrigger.delegates [0]);
				}
			}
		}
		//先発
		for (int i = 0; i < 5; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Sub/SubStatus/" + (i + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//空のデリゲートを除技
			int count = eventTrigger.delegates.Count;
			for (int j = 0; j < count; j++) {
				if (eventTrigger.delegates [0] != null) {
					eventTrigger.delegates.Remove (eventTrigger.delegates [0]);
				}
			}
		}
		//控え
		for (int i = 0; i < 9; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Bench/BenchStatus/" + (i + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//空のデリゲートを除技
			int count = eventTrigger.delegates.Count;
			for (int j = 0; j < count; j++) {
				if (eventTrigger.delegates [0] != null) {
					eventTrigger.delegates.Remove (eventTrigger.delegates [0]);
				}
			}
		}
	}

	//イベントトリガーをアタッチ
	void AttachEventTriggers(){
		//--------------------------------------
		//zoom用
		//野手部分
		for (int i = 0; i < GameData.Instance.FielderList.Count; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Fielder/FielderStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢３こある
			for (int index = 0; index < 3; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				//3通りしかないエントリー
				switch (index) {
				//一回だけタップ
				case 0:
					{
						// PointerDown fires the tap as soon as the finger or button goes down, not
						// on release. A drag that starts on a filled row therefore also fires that
						// row's tap callback.
						entry.eventID = EventTriggerType.PointerDown;//use.EventTriggerType
						// A per-iteration copy, for the same closure reason as in
						// AddButtonAndButtonEvents.
						int buttonIndex = i + 1;
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnClick_FielderColumn(buttonIndex);
						});//add lisner
					}
					break;
				//oldドラッグ/ホールド
				case 1:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 2:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}
		//空の欄
		for(int i = GameData.Instance.FielderList.Count; i < 9; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Fielder/FielderStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢２こある
			for (int index = 0; index < 2; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				switch (index) {
				//ドラッグ/ホールド
				case 0:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 1:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}

		//--------------------------------------
		//投手部分
		for (int i = 0; i < GameData.Instance.PitcherList.Count; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Pitcher/PitcherStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢３こある
			for (int index = 0; index < 3; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				//3通りしかないエントリー
				switch (index) {
				//一回だけタップ
				case 0:
					{
						entry.eventID = EventTriggerType.PointerDown;//use.EventTriggerType
						int buttonIndex = i + 1;
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnClick_PitcherColumn(buttonIndex);
						});//add lisner
					}
					break;
				//oldドラッグ/ホールド
				case 1:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 2:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}
		//空の欄
		for(int i = GameData.Instance.PitcherList.Count; i < 3; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Pitcher/PitcherStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢２こある
			for (int index = 0; index < 2; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				switch (index) {
				//ドラッグ/ホールド
				case 0:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 1:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}

		//--------------------------------------
		//先発部分
		for (int i = 0; i < GameData.Instance.SubMember1List.Count; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Sub/SubStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢３こある
			for (int index = 0; index < 3; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				//3通りしかないエントリー
				switch (index) {
				//一回だけタップ
				case 0:
					{
						entry.eventID = EventTriggerType.PointerDown;//use.EventTriggerType
						int buttonIndex = i + 1;
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnClick_SubColumn(buttonIndex);
						});//add lisner
					}
					break;
				//oldドラッグ/ホールド
				case 1:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 2:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}
		//空の欄
		for(int i = GameData.Instance.SubMember1List.Count; i < 5; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Sub/SubStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢２こある
			for (int index = 0; index < 2; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				switch (index) {
				//ドラッグ/ホールド
				case 0:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 1:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}

		//--------------------------------------
		//控部分
		for (int i = 0; i < GameData.Instance.SubMember2List.Count; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Bench/BenchStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢３こある
			for (int index = 0; index < 3; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				//3通りしかないエントリー
				switch (index) {
				//一回だけタップ
				case 0:
					{
						entry.eventID = EventTriggerType.PointerDown;//use.EventTriggerType
						int buttonIndex = i + 1;
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnClick_BenchColumn(buttonIndex);
						});//add lisner
					}
					break;
				//oldドラッグ/ホールド
				case 1:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 2:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}
		//空の欄
		for(int i = GameData.Instance.SubMember2List.Count; i < 9; i++) {
			GameObject eventTriggerTarget = GameObject.Find ("Canvas/MemberField/Member/Bench/BenchStatus/" + (i  + 1));
			//イベントトリガーを取得
			EventTrigger eventTrigger = eventTriggerTarget.GetComponent<EventTrigger> ();
			//選択肢２こある
			for (int index = 0; index < 2; index++) {
				EventTrigger.Entry entry = new EventTrigger.Entry ();

				switch (index) {
				//ドラッグ/ホールド
				case 0:
					{
						entry.eventID = EventTriggerType.Drag;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnDrag();
						});//add lisner
					}
					break;
				//ドラッグ終了
				case 1:
					{
						entry.eventID = EventTriggerType.PointerUp;//use.EventTriggerType
						entry.callback.AddListener ((BaseEventData eventData) => {
							OnPointerUp();
						});//add lisner
					}
					break;
				}
				//必ずエントリは登録する
				eventTrigger.delegates.Add (entry);
			}
		}
	}
	#endregion

	#region button action
	/// <summary>
	/// Calls whatever the field holds at the time of the event. Reassigning OnClickFielderColumn
	/// after the listeners were attached still takes effect, because the listeners call this method
	/// and do not hold the old delegate.
	/// </summary>
	public void OnClick_FielderColumn(int index){
		OnClickFielderColumn (index);
	}
	public void OnClick_PitcherColumn(int index){
		OnClickPitcherColumn (index);
	}
	public void OnClick_SubColumn(int index){
		OnClickSubColumn (index);
	}
	public void OnClick_BenchColumn(int index){
		OnClickBenchColumn (index);
	}
	#endregion

	#region hold action
	/// <summary>
	/// Drag and pointer-up from Member and from every status row pass through here to the shared
	/// actions.
	/// </summary>
	public void OnDrag(){
		_OnDrag ();
	}
	public void OnPointerUp(){
		_OnPointerUp ();
	}
	#endregion
}
