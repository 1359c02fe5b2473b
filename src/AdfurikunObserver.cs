using UnityEngine;

/**
 * Adfurikun wrapper on Android.
 */
public class AdfurikunObserver : MonoBehaviour
{
	private static AdfurikunObserver sInstance;
	
	public static void Initialize()
	{
		if(sInstance == null){
			GameObject gameObject = new GameObject("_AdfurikunObserver");
			gameObject.hideFlags = HideFlags.HideAndDontSave;
			DontDestroyOnLoad(gameObject);
			sInstance = gameObject.AddComponent<AdfurikunObserver>();
		}
	}
	
	void Start()
	{
		if(Application.isEditor){
			return;
		}
#if UNITY_ANDROID
		AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunplugin.AdfurikunController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if(null != adfClass){
			adfClass.CallStatic("startAdfurikun", jo);
		}
#endif
	}
	
#if UNITY_ANDROID
	
	public static void Show()
	{
		AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunplugin.AdfurikunController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if(null != adfClass){
			adfClass.CallStatic("showAdfurikun", jo);
		}
	}

	public static void Hide()
	{
		AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunplugin.AdfurikunController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if(null != adfClass){
			adfClass.CallStatic("hideAdfurikun", jo);
		}
	}
	
	public static void ShowRanking(string id)
	{
		AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunplugin.AdfurikunController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if(null != adfClass){
			adfClass.CallStatic("showRanking", jo, id);
		}
	}
	
	public static void SendRanking(string id, string score)
	{
		AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunplugin.AdfurikunController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if(null != adfClass){
			adfClass.CallStatic("sendRanking", jo, id, score);
		}
	}
	
	public static void StartAid(string id)
	{
		AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunplugin.AdfurikunController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if(null != adfClass){
			adfClass.CallStatic("startAid", jo, id);
		}
	}
	
	public static void ShowAid()
	{
		AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunplugin.AdfurikunController");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		if(null != adfClass){
			adfClass.CallStatic("showAid", jo);
		}
	}
	
#endif
}
