using UnityEngine;

/**
 * GameFeatを使用し、一定確率でポップアップ広告を表示させます。
 */
public class AppC : MonoBehaviour
{
    private static AppC sInstance;

    /**
     * GameFeatの広告を表示します。
     */
    public static void Initialize()
    {
#if UNITY_ANDROID
		AndroidJavaClass gameFeatClass = new AndroidJavaClass ("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		if (null != gameFeatClass) {
			gameFeatClass.CallStatic ("show", jo);
		}
#endif
    }

    /**
     * GameFeatのサーバーからポップアップ広告を受け取ります。
     */
    public static void PopupAd()
    {
#if UNITY_ANDROID
		AndroidJavaClass gameFeatClass = new AndroidJavaClass ("jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin");
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		if (null != gameFeatClass) {
			gameFeatClass.CallStatic ("setPopupProbability", 1);
			gameFeatClass.CallStatic ("loadPopupAd", jo);
		}
#endif
    }
}
