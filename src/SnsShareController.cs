/*
 * Shows a reward panel with point and ticket texts, and on confirm hides it either directly or
 * through the assigned PanelController.
 */
using UnityEngine;
using UnityEngine.UI;

public class SnsShareController : MonoBehaviour {
	public PanelController panelControler;
	public Text PointText;
	public Text TicketText;

	public void SetSnsShareData( int point , int ticket ){
		gameObject.SetActive ( true );

		PointText.text = point.ToString() + "ポイントを獲得！";
		// Zero tickets leaves the ticket line empty.
		if( ticket.Equals(0) ){
			TicketText.text = string.Empty;
		} else {
			TicketText.text = ticket.ToString() + "枚のチケットを獲得！";
		}
	}

	public void OnClick_ConfirmButton(){
		if (panelControler == null) {
				gameObject.SetActive ( false );
		} else {
				panelControler.Deactivate ();
		}
	}
}
