using UnityEngine;

public class AstWallPlugin : MonoBehaviour {

	public static void ShowWall (string MEDIA_CODE)
	{
#if UNITY_ANDROID
		AndroidJavaClass astWallClass = new AndroidJavaClass("com.calnenia.astwallplugin.AstWallController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		astWallClass.CallStatic("showWall", jo, MEDIA_CODE);
#endif
	}

}
