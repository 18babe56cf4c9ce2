// Stand-in for the Google Play Games plugin's multiplayer types: only their names are used (by delegates nothing calls).
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
