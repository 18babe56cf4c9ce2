/*
 * Handles the application being suspended. On suspend it sets Time.timeScale to 0, shows a
 * rectangle ad, and builds a pause panel under the object named Canvas, then fires OnPause. When
 * the app resumes with the panel still open, it fires OnResume. The panel's close button restores
 * time, hides the ad, fires OnRestart and destroys the panel. invalidCount lets callers skip a set
 * number of resume events, and isInvalid turns off all handling.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PauseController : SingletonMonoBehaviour<PauseController> {
	
	#region フィールド・プロパティ
	//ポーズプレハブオブジェクト
	public GameObject PrefabObject;

	//インスタンス化したオブジェクト
	private GameObject obj;

	//ポーズコントローラー無効(全画面広告)
	private bool isInvalid = false;

	private int invalidCount = 0;

	//ポーズ開始処理
	public System.Action OnPause = () => {};

	//ポーズ終了処理
	public System.Action OnResume = () => {};

	//終了処理
	public System.Action OnRestart = () => {};
	#endregion


	//中断時処理
	void OnApplicationPause(bool isPause) {
		// While the count is nonzero, suspends are ignored and each resume uses up one unit. A
		// count of 2 skips two resumes.
		if(this.invalidCount != 0 && isPause) {
			return;
		}

		//無効カウント
		if(this.invalidCount != 0 && !isPause) {
			this.invalidCount--;
			return;
		}

		//かんたんスキップ
		if(this.isInvalid) {
			return;
		}


		// The null check stops a second panel from being created on a repeated suspend.
		if (this.obj == null && isPause == true) {
			//一時停止
			Time.timeScale = 0; 

			//バナー広告
			SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowRectangle(0);

			//ポーズ作成
			this.obj = GameObject.Instantiate(this.PrefabObject) as GameObject;
			this.obj.transform.SetParent(GameObject.Find("Canvas").transform);
			this.obj.transform.localScale = new Vector3 (1, 1, 1);
			RectTransform rect = this.obj.GetComponent<RectTransform>();
			// Zero offsets stretch the panel to fill its parent.
			rect.offsetMax = new Vector2 (0.0f, 0.0f);
			rect.offsetMin = new Vector2 (0.0f, 0.0f);
			obj.transform.FindChild ("Frame/CloseButton").GetComponent<Button> ().onClick.AddListener(() => {this.OnClick_CloseButton();});

			//ポーズ開始処理
			this.OnPause();

		} else if(this.obj != null && isPause == false) {
			//ポーズ終了処理
			this.OnResume();
		}
	}


	//中断情報を削除
	public void OnClick_CloseButton() {
		// Time is restored even when no panel exists.
		Time.timeScale = 1; 
		if(this.obj != null) {
			//バナー広告非表示
			SingletonMonoBehaviour<AdGenerationManager>.Instance.HideRectangle(0);
			this.OnRestart();
			GameObject.Destroy(this.obj);
		}
	}


	public void SetInvalid(bool flg) {
		this.isInvalid = flg;
	}

	public void SetInvalidCount(int count) {
		this.invalidCount = count;
	}
}
