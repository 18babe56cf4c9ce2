/*
 * Animates a UI RectTransform in and out with iTween, using a pop (scale), a slide, or a flip
 * about the X axis. Start records the rest scale, position and rotation, then moves the object to
 * its entry pose. Update starts the entry tweens once per activation, guarded by isFinish.
 * Deactivate plays the exit tweens and then, after FadeOutDelay, either hides the object and fires
 * OnCompleteDeactivate or destroys it. OnEnable puts a reused panel back at rest and reapplies the
 * entry pose, and OnDisable clears isFinish, so the entry animation replays on every activation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelController : MonoBehaviour {
	#region フィールド・プロパティ

	//生成時アニメーション
	public bool PopUp = true;
	public bool SlideIn = false;
	public bool RotationInTop = false;
	public bool RotationInBottom = false;

	//削除時アニメーション
	public bool PopOut = false;
	public bool SlideOut = false;
	public bool RotationOutTop = false;
	public bool RotationOutBottom = false;

	//スライド数
	public float SlideInX = 4.5f;
	public float SlideInY = 8.0f;
	public float SlideOutX = 4.5f;
	public float SlideOutY = 8.0f;

	//アニメーションディレイ
	public float FadeInDelay = 0.3f;
	public float FadeOutDelay = 0.3f;
	public bool IsDeactivate = true;

	public GameObject AnimationObject;
	public System.Action OnCompleteDeactivate = () => {};
	public System.Action OnUpdatePopUp = () => {};

	/// <summary>
	/// Becomes true once the entry tweens for the current activation have been started.
	/// </summary>
	private bool isFinish = false;
	private RectTransform rect;
	private Vector3 scale;
	private Vector3 positon;
	private Quaternion rotation;
	#endregion

	void OnDisable() {
		isFinish = false;
		iTween.Stop (AnimationObject);
	}

	void OnEnable() {
		// rect is null until Start has run, so these restores only take effect when the object is
		// enabled again after its first start.
		if (this.PopOut == true && this.rect != null) {
			rect.localScale = this.scale;
		}
		if (this.SlideOut == true && this.rect != null) {
			this.rect.position = this.positon;
		}
		if ((this.RotationOutTop == true && this.rect != null) || (this.RotationOutBottom == true && this.rect != null)) {
			this.rect.rotation = this.rotation;
		}
		if (this.PopUp == true && this.rect != null) {
			this.rect.localScale = new Vector3 (0.0f, 0.0f, this.scale.z);
		}
		if (this.SlideIn == true && this.rect != null) {
			this.rect.position = new Vector3 (this.positon.x + this.SlideInX, this.positon.y + this.SlideInY, this.positon.z);
		}
		if (this.RotationInTop == true && this.rect != null) {
			rect.rotation = Quaternion.Euler(90.0f, this.rotation.y, this.rotation.z);
		}
		if (this.RotationInBottom == true && this.rect != null) {
			rect.rotation = Quaternion.Euler(270.0f, this.rotation.y, this.rotation.z);
		}
	}

	void Start() {
		if (this.AnimationObject == null) {
			this.AnimationObject = this.gameObject;
		}
		// A value of zero is left at zero instead of being used as a divisor.
		if (this.SlideInX.Equals (0.0f) == false) {
			this.SlideInX = Screen.width / this.SlideInX;
		}
		if (this.SlideInY.Equals (0.0f) == false) {
			this.SlideInY = Screen.height / this.SlideInY;
		}
		if (this.SlideOutX.Equals (0.0f) == false) {
			this.SlideOutX =  Screen.width / this.SlideOutX;
		}
		if (this.SlideOutY.Equals (0.0f) == false) {
			this.SlideOutY = Screen.height / this.SlideOutY;
		}
		// AnimationObject must carry a RectTransform; the rest pose captured here is what both the
		// entry and exit tweens aim for.
		this.rect = this.AnimationObject.GetComponent<RectTransform>();
		this.scale = this.rect.localScale;
		this.positon = this.rect.position;
		this.rotation = this.rect.rotation;
		if (this.PopUp == true) {
			this.rect.localScale = new Vector3 (0.0f, 0.0f, this.scale.z);
		}
		if (this.SlideIn == true) {
			this.rect.position = new Vector3 (this.positon.x + this.SlideInX, this.positon.y + this.SlideInY, this.positon.z);
		}
		if (this.RotationInTop == true) {
			this.rect.rotation = Quaternion.Euler (90.0f, this.rotation.y, this.rotation.z);
		}
		if (this.RotationInBottom == true) {
			this.rect.rotation = Quaternion.Euler (270.0f, this.rotation.y, this.rotation.z);
		}
	}

	////////////////////////////////////////////////////////////////////
	//更新
	////////////////////////////////////////////////////////////////////
	void Update() {
		if (this.isFinish == false) {
			this.isFinish = true;
			if (this.PopUp == true) {
				// iTween calls OnUpdate on this object every frame of the scale tween, and
				// OnUpdate forwards to OnUpdatePopUp.
				iTween.ScaleTo (this.AnimationObject, 
					iTween.Hash ("x", this.scale.x, 
						"y", this.scale.y, 
						"time", this.FadeInDelay,
						"onupdate", "OnUpdate",
						"onupdatetarget", this.gameObject
					)
				);	
			}
			if (this.SlideIn == true) {
				// Moving by the negated offsets carries the object from its shifted entry position
				// back to the captured rest position.
				iTween.MoveBy (this.AnimationObject, 
					iTween.Hash ("x", -this.SlideInX, 
						"y", -this.SlideInY, 
						"time", this.FadeInDelay
					)
				);	
			}
			if (this.RotationInTop == true || RotationInBottom == true) {
				// Both flip variants start at 90 or 270 degrees, and both finish at an X angle of
				// 0.
				iTween.RotateTo (this.AnimationObject, 
					iTween.Hash ("x", 0, 
						"time", this.FadeInDelay
					)
				);	
			}
		}
	}

	//////////////////////////////////////////////////////////
	//削除
	//////////////////////////////////////////////////////////
	public void Deactivate() {
		if (this.PopOut == true || this.SlideOut == true 
			|| this.RotationOutTop == true || this.RotationOutBottom == true) {
			if (this.PopOut == true) {
				iTween.ScaleTo (this.AnimationObject, 
					iTween.Hash ("x", 0, 
						"y", 0, 
						"time", this.FadeOutDelay
					)
				);	
			}
			if (this.SlideOut == true) {
				iTween.MoveBy (this.AnimationObject, 
					iTween.Hash ("x", this.SlideOutX, 
						"y", this.SlideOutY, 
						"time", this.FadeOutDelay
					)
				);	
			}
			if (this.RotationOutTop == true) {
				iTween.RotateTo (this.AnimationObject, 
					iTween.Hash ("x", 90.0f, 
						"time", this.FadeOutDelay
					)
				);	
			}
			if (this.RotationOutBottom == true) {
				iTween.RotateTo (this.AnimationObject, 
					iTween.Hash ("x", 270.0f, 
						"time", this.FadeOutDelay
					)
				);	
			}
			// The wait matches the tween time, so the object is hidden or destroyed only after the
			// exit animation has played.
			StartCoroutine (DeactivateDelay ());
		} else {
			// With no exit animation configured, the object is hidden or destroyed at once.
			if (this.IsDeactivate == true) {
				this.gameObject.SetActive (false);
				this.OnCompleteDeactivate ();
			} else {
				Destroy (this.gameObject);
			}
		}
	}

	//Deactivate遅延
	IEnumerator DeactivateDelay() {
		// WaitForSeconds counts scaled time, so it does not elapse while Time.timeScale is 0.
		yield return new WaitForSeconds(this.FadeOutDelay);
		if (this.IsDeactivate == true) {
			this.gameObject.SetActive (false);
			this.OnCompleteDeactivate ();
		} else {
			Destroy (this.gameObject);
		}
	}

	//アップデート
	void OnUpdate() {
		this.OnUpdatePopUp ();
	}

}
