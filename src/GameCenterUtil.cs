/*
 * Wraps Unity's Social API for sign-in, leaderboard display and score reporting. Authentication
 * passes the sign-in result to one of two replaceable static callbacks, which do nothing by
 * default.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public static class GameCenterUtil {

    public static System.Action OnAuthenticationSuccess = () => { };
    public static System.Action OnAuthenticationFailed = () => { };

    public static void Authentication() {

        Social.localUser.Authenticate((bool success) => {
            ProcessAuthentication(success);
        });
    }

    private static void ProcessAuthentication(bool success) {
        if (success) {
            OnAuthenticationSuccess();
        } else {
            OnAuthenticationFailed();
        }
    }

    public static void ShowLeaderboad() {
        Social.ShowLeaderboardUI();
    }

    public static void SendScore(string leaderboardID, long score) {
        // The report result is ignored.
        Social.ReportScore(score, leaderboardID, (bool success) => {
        });
    }
}
