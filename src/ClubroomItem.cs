/*
 * Drives one spawned pickup: each frame it hit-tests touches on mobile, or a left click on other
 * platforms, against a box centred on the object. On a hit it plays a sound, adds points and
 * stamina, and raises its events. If AliveTime seconds pass first, it fades out in place instead.
 * Either way the tween ends in OnComplete_ItemGet, which raises OnDestroyObject and then destroys
 * the object. The spawner sets the public fields right after instantiating it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

class ClubroomItem : MonoBehaviour
{
	/// <summary>
	/// Scale applied to the half-width and half-height of the hit box; a value of 1 matches the
	/// rect size.
	/// </summary>
	public float HitDetectionX = 1f;
	public float HitDetectionY = 1f;

    public string ItemGetSE;
    public double AliveTime;
    public int Point;
    public int Freshness;
	public int Facility;

    Image itemImage;

    /// <summary>
    /// Set once the item is collected or expires, so Update stops testing input and timing.
    /// </summary>
    bool disabled = false;
    DateTime popupTime;

    /// <summary>
    /// Empty default handlers let the item raise events without checking for null.
    /// </summary>
    public Action<int> OnGetPoint = point => { };
	public Action<int> OnGetFreshness = freshness => { };
	public Action<int> OnGetFacility = facility => { };
	public Action<GameObject> OnDestroyObject = gameObject => { };

    // Use this for initialization
    void Start ()
    {
        itemImage = gameObject.GetComponent<Image>();
        popupTime = DateTime.Now;
    }
	
	// Update is called once per frame
	void Update ()
    {
		if (!disabled)
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
				case RuntimePlatform.IPhonePlayer:
					if (0 < Input.touchCount)
					{
						RectTransform rt = gameObject.GetComponent<RectTransform>();
						for (int i = 0; i < Input.touchCount; i++)
						{
							Touch t = Input.GetTouch(i);
							// The hit box is the position plus or minus half the rect size times
							// the scale; for example, x 100, width 80 and scale 1 accept touches
							// from 60 to 140.
							if (gameObject.transform.position.x - rt.rect.width / 2 * HitDetectionX <= t.position.x)
							{
								if (t.position.x <= gameObject.transform.position.x + rt.rect.width / 2 * HitDetectionX)
								{
									if (gameObject.transform.position.y - rt.rect.height / 2 * HitDetectionY <= t.position.y)
									{
										if (t.position.y <= gameObject.transform.position.y + rt.rect.height / 2 * HitDetectionY)
										{
											GetItem();
										}
									}
								}
							}
						}
					}
					break;
				default:
					if (Input.GetMouseButtonDown(0))
					{
						RectTransform rt = gameObject.GetComponent<RectTransform>();
						if (gameObject.transform.position.x - rt.rect.width / 2 * HitDetectionX <= Input.mousePosition.x)
						{
							if (Input.mousePosition.x <= gameObject.transform.position.x + rt.rect.width / 2 * HitDetectionX)
							{
								if (gameObject.transform.position.y - rt.rect.height / 2 * HitDetectionY <= Input.mousePosition.y)
								{
									if (Input.mousePosition.y <= gameObject.transform.position.y + rt.rect.height / 2 * HitDetectionY)
									{
										GetItem();
									}
								}
							}
						}
					}
					break;
			}

			TimeSpan span = DateTime.Now - popupTime;
			// On expiry, y is tweened to its current value so the item stays in place while its
			// alpha fades over one second.
			if (AliveTime < span.TotalSeconds)
			{
				iTween.MoveTo(gameObject, iTween.Hash("y", gameObject.transform.position.y, "time", 1f, "oncompletetarget", gameObject, "oncomplete", "OnComplete_ItemGet"));
				iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 1f, "onupdate", "SetImageAlpha"));
				disabled = true;
			}
		}
    }

    void GetItem()
    {
        disabled = true;
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(ItemGetSE, 0f);
        // Points are added to GameData even when zero, but the event fires only for non-zero
        // points.
        SingletonMonoBehaviour<GameData>.Instance.Point += Point;

		if (Point != 0)
		{
			OnGetPoint(Point);
		}

		// The freshness event fires only when AddStamina returns true.
		if (SingletonMonoBehaviour<StaminaController>.Instance.AddStamina(Freshness))
		{
			OnGetFreshness(Freshness);
		}

		if (Facility != 0)
		{
			OnGetFacility(Facility);
		}

		// A collected item floats up 60 units while fading out.
		iTween.MoveTo(gameObject, iTween.Hash("y", gameObject.transform.position.y + 60, "time", 1f, "oncompletetarget", gameObject, "oncomplete", "OnComplete_ItemGet"));
		iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 1f, "onupdate", "SetImageAlpha"));
	}

	void SetImageAlpha(float value)
	{
		Color color = itemImage.color;
		color.a = value;
		itemImage.color = color;
	}

	/// <summary>
	/// Called by iTween when the move tween completes.
	/// </summary>
	void OnComplete_ItemGet()
	{
		OnDestroyObject(gameObject);
		Destroy(gameObject);
	}
}
