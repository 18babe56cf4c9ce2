/*
 * Shows a random tip from GameData.UseTipsList and, while the panel is closed, swaps it for
 * another random tip every displaySpan (10) seconds. The tip button toggles the panel through
 * Animator states, using the WithoutAd variants when Sponser is set.
 */
using UnityEngine;

public class TipsController : MonoBehaviour
{
	// Tips
	/* 表示間隔 */
	private const int displaySpan = 10;

	[Tooltip("Tipsタイトル表示用テキスト")]
	public UnityEngine.UI.Text TitleText;

	[Tooltip("Tipsタイトル表示用テキスト2")]
	public UnityEngine.UI.Text TitleText2;

	[Tooltip("Tips詳細表示用テキスト")]
	public UnityEngine.UI.Text DetailText;

	[Tooltip("Tipsの状態表示テキスト")]
	public UnityEngine.UI.Text PanelStatusText;

	public GameObject PanelStatusButton;

	private bool isOpen;

	private System.DateTime preDisplayTime;

	private TipsEntity tips;

	private void Start()
	{
		this.preDisplayTime = System.DateTime.Now;

		if (0 < SingletonMonoBehaviour<GameData>.Instance.UseTipsList.Count)
		{
			// The integer Random.Range excludes its upper bound, so i is a valid index, and the
			// title shows it plus one: i = 0 gives "Tips その1". The same tip can be drawn again.
			int i = UnityEngine.Random.Range(0, SingletonMonoBehaviour<GameData>.Instance.UseTipsList.Count);

			this.tips = SingletonMonoBehaviour<GameData>.Instance.UseTipsList[i];

			this.TitleText.text = "Tips その" + (i + 1);
			this.TitleText2.text = this.tips.Title;
			this.DetailText.text = this.tips.Comment;
		}
		
		if (SingletonMonoBehaviour<GameData>.Instance.Sponser)
		{
			// With Sponser set, the status button is hidden, so the status text is left unset.
			this.PanelStatusButton.SetActive(false);
		}
		else
		{
			this.PanelStatusText.text = "▲開く";
		}
	}

	private void Update()
	{
		if (this.isOpen)
			return;

		if (0 < SingletonMonoBehaviour<GameData>.Instance.UseTipsList.Count)
		{
			// 現在の時刻が、最終表示から残りの間隔を足した時刻を過ぎていたら、Tips入れ替え
			System.TimeSpan remain = (this.preDisplayTime.AddSeconds(TipsController.displaySpan) - System.DateTime.Now);
			if (remain.TotalSeconds <= 0)
			{
				int i = UnityEngine.Random.Range(0, SingletonMonoBehaviour<GameData>.Instance.UseTipsList.Count);

				this.tips = SingletonMonoBehaviour<GameData>.Instance.UseTipsList[i];

				this.TitleText.text = "Tips その" + (i + 1);
				this.TitleText2.text = this.tips.Title;
				this.DetailText.text = this.tips.Comment;

				this.preDisplayTime = System.DateTime.Now;
			}
		}
	}

	public void OnClick_TipsButton()
	{
		if (this.isOpen)
		{
			// SE
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");

			if (SingletonMonoBehaviour<GameData>.Instance.Sponser)
			{
				this.gameObject.GetComponent<Animator>().Play("CloseWithoutAd");
			}
			else
			{
				this.gameObject.GetComponent<Animator>().Play("Close");
			}
			// Restarting the timer on close means the next swap comes a full span after closing,
			// not straight away.
			this.preDisplayTime = System.DateTime.Now;
			this.PanelStatusText.text = "▲開く";
		}
		else
		{
			// SE
			SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");

			if (SingletonMonoBehaviour<GameData>.Instance.Sponser)
			{
				this.gameObject.GetComponent<Animator>().Play("OpenWithoutAd");
			}
			else
			{
				this.gameObject.GetComponent<Animator>().Play("Open");
			}
			this.PanelStatusText.text = "▼閉じる";
		}

		// Toggled last, so the branch above acts on the state before this tap.
		this.isOpen = !this.isOpen;
	}
}
