using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// A callback for receiving invitations from other players
    /// </summary>
    /// <param name="shouldAutoAccept">If set to <c>true</c> this invitation
    /// is the result of the player accepting an invitation from
    /// Google's notification UI. It means the game should skip its own
    /// invitation UI and directly launch into the game, as the player
    /// selected it from the notification UI. </param>
    /// <param name="invitation">Invitation.</param>
    public delegate void InvitationReceivedDelegate(
	    GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
	    bool shouldAutoAccept);
}
