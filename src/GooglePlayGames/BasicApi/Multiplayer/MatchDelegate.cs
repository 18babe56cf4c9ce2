using System;

namespace GooglePlayGames.BasicApi.Multiplayer {
    /// <summary>
    /// Delegate for notification of a match.  This can include
    /// the beginning of a multiplayer game or an update to
    /// a multiplayer game.
    /// </summary>
    ///<param name="match">The match received</param>
    /// <param name="shouldAutoLaunch">When true, game may have been started
    /// from the notifications UI.  In that case, the game should
    /// skip any setup UIs and go straight to starting the game.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
