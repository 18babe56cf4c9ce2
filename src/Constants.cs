/// <summary>
/// 定数 (シーン番号と Tapjoy の表示種別)
/// </summary>
public static class Constants
{
	/// <summary>
	/// シーン (名前はシーン名、値は Sn_ の番号。S4_OwnTeam_Management は S4_Main の番号)
	/// </summary>
	public enum Scene
	{
		S1_Title = 1,
		S4_OwnTeam_Management = 4,
		S5_Training = 5,
		S9_ManagerSelect = 9,
		S10_Scout = 10,
		S11_Contribute = 11,
		S12_Match = 12,
		S16_Others = 16,
		S18_Clubroom = 18,
		S19_TutorialList = 19,
		S20_MyTeam = 20,
		S21_Ending = 21
	}

	/// <summary>
	/// Tapjoy で表示するコンテンツ (その他画面のアプリ紹介は 2)
	/// </summary>
	public enum TapjoyType
	{
		RECON = 0,
		STAMINA = 1
	}
}
