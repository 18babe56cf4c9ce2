/// <summary>
/// シーン番号 (Constants.Scene と同じ番号)
/// </summary>
public enum SceneName
{
	Title = (int)Constants.Scene.S1_Title,
	Scout = (int)Constants.Scene.S10_Scout,
	MyTeam = (int)Constants.Scene.S20_MyTeam
}
