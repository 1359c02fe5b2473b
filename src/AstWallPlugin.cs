using UnityEngine;

public class AstWallPlugin : MonoBehaviour {

	public static void ShowWall (string MEDIA_CODE)
	{
#if UNITY_ANDROID
		AndroidJavaClass adfClass = new AndroidJavaClass("com.calnenia.astwallplugin.AstWallController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		adfClass.CallStatic("showWall", jo, MEDIA_CODE);
#endif
	}

}
