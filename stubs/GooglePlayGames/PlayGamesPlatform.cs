// Stand-in for the Google Play Games plugin: Activate only records that it was called; sign-in goes through Social (local user).
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		private static PlayGamesPlatform instance;

		public static PlayGamesPlatform Activate()
		{
			if (instance == null)
			{
				instance = new PlayGamesPlatform();
			}
			return instance;
		}
	}
}
