/// <summary>
/// シーン番号 (Constants.Scene と同じ番号)
/// </summary>
public static class ScenesId
{
	public const int Team = (int)Constants.Scene.S20_MyTeam;
	public const int Ending = (int)Constants.Scene.S21_Ending;
}
