/*
 * Forwards calls from C# to static methods of a Java bridge class through Unity's
 * AndroidJavaClass. setObject maps to setParam, the send overloads to sendEvent, and a dictionary
 * is sent as JSON through sendEventJson.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdtechStudioPlugin : MonoBehaviour { 
    private static AndroidJavaObject currentActivity;
    public static AndroidJavaClass adtechStudio;

    public static AndroidJavaClass AdtechStudio {
        get {
            // The first access fetches both the bridge class and the current activity. The
            // receiver expression AdtechStudio is evaluated before the arguments, so initialize,
            // start and stop read currentActivity after it is filled.
            if(adtechStudio == null) {
                AndroidJavaClass javaActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                currentActivity = javaActivity.GetStatic<AndroidJavaObject>("currentActivity");
                adtechStudio = new AndroidJavaClass("jp.co.adtechstudio.AdtechStudioSDKUnityBridge");
            }
            return adtechStudio;
        }
    }

    public static void initialize() {
        AdtechStudio.CallStatic("initialize", currentActivity);
    }

    public static void start() {
        AdtechStudio.CallStatic("start", currentActivity);
    }

    public static void stop() {
        AdtechStudio.CallStatic("stop", currentActivity);
    }

    public static void launchIfNeeded() {
        AdtechStudio.CallStatic("launchIfNeeded");
    }

    public static void setObject(string key, string val) {
        AdtechStudio.CallStatic("setParam", key, val);
    }
     
    public static void send(string key) {
        AdtechStudio.CallStatic("sendEvent", key);
    }

    public static void send(string key, string val) {
        AdtechStudio.CallStatic("sendEvent", key, val);
    }

    public static void send(string key, int val) {
        AdtechStudio.CallStatic("sendEvent", key, val);
    }

    // Unity side: bool converted as bool
    // Android side: android.lang.Boolean 
    public static void send(string key, bool val) {
        AdtechStudio.CallStatic("sendEvent", key, val);
    }

    // Unity side: string[] converted as java.lang.String[] 
    // Android side: java.lang.String[] 
    public static void send(string key, string[] val) {
        AdtechStudio.CallStatic("sendEvent", key, val);
    }

    public static void send(string key, Dictionary<string, string> val) {
        // The dictionary becomes a single JSON string with MiniJSON, so the Java side receives a
        // string.
        AdtechStudio.CallStatic("sendEventJson", key, MiniJSON.Json.Serialize(val));
    }
}
