using UnityEngine;

[System.Serializable]
public class AdfurikunBannerAd
{
    public enum Position
    {
        TOP,		    //表示位置上部
        BOTTOM,		    //表示位置下部
    }

    public enum AndroidTransition
    {
        NOTHING,		//表示アニメーションなし
        RANDOM,		    //表示アニメーションランダム
        SLIDE_FROM_RIGHT,		    //表示アニメーション右から表示
        SLIDE_FROM_LEFT,		    //表示アニメーション左から表示
        SLIDE_FROM_TOP,		    //表示アニメーション上から表示
        SLIDE_FROM_BOTTOM,		    //表示アニメーション下から表示
        FADEIN_FADEOUT,		    //表示アニメーションフェードイン
    }

    public Position    position;
    public AndroidTransition    transition;
    public bool                 visible;
    public string               iPhoneAppID;
    public string               androidAppID;
}

[System.Serializable]
public class AdfurikunIntersAd
{
    public int  frequency;
    public int  max;

    public string   iPhoneAppID;
    public string   androidAppID;

    public string   intersadButtonName;
    public string   cancelButtonName;
    public string   customButtonName;
}

[System.Serializable]
public class AdfurikunWallAd
{
    public enum WallAdTheme
    {
        RANDOM,		    //テーマランダム
        DARK,		    //テーマ黒
        LIGHT,		    //テーマ白
    }

    public WallAdTheme theme;
    public string      iPhoneAppID;
    public string      androidAppID;
}


public class AdfurikunUtility : MonoBehaviour {

    private static AdfurikunUtility mInstance = null;
    public static AdfurikunUtility instance{
        get{
            return mInstance;
        }
    }

    public AdfurikunBannerAd[]  bannerAd;
    public AdfurikunIntersAd[]  intersAd;
    public AdfurikunWallAd      wallAd;
    
    public enum AdSize
    {
        BANNER,         // 320 x 50
        ICON,           // 73 x 75
    }

    public enum TestMode
    {
        TEST,           //test
        PRODUCT,        //product
    }
    public TestMode testMode;
    
	public void Awake ()
    {
		if( mInstance == null){
			mInstance = this;
			DontDestroyOnLoad(this.gameObject);
		}else{
			Destroy(this.gameObject);
        }
    }
    
    public void OnDestroy()
    {
        if( Application.isEditor ){
            return;
        }
    }
    
    public void OnApplicationPause( bool pause )
    {
        if( Application.isEditor ){
            return;
        }
#if UNITY_ANDROID
		if(Application.platform == RuntimePlatform.Android){
            AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if(null != adfClass){
                adfClass.CallStatic("onPause", jo, pause);
            }
		}
#endif
    }

    private float   androidDensity = 1.0f;

	public void Start ()
    {
        if( Application.isEditor ){
            return;
        }
#if UNITY_ANDROID
		if(Application.platform == RuntimePlatform.Android){
            AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if(null != adfClass){
                adfClass.CallStatic("adfurikunInitialize", jo, ((int)testMode));
                for( int i = 0; i < bannerAd.Length; ++i ) {
                    adfClass.CallStatic("addBannerAd", jo, bannerAd[i].androidAppID, ((int)bannerAd[i].position), ((int)bannerAd[i].transition), bannerAd[i].visible );
                }
                for( int i = 0; i < intersAd.Length; ++i ) {
                    adfClass.CallStatic("addIntersAdSetting", jo, intersAd[i].androidAppID, intersAd[i].frequency, intersAd[i].max, intersAd[i].intersadButtonName, intersAd[i].cancelButtonName, intersAd[i].customButtonName);
                }
                if( wallAd.androidAppID.Length > 0 ) {
                    adfClass.CallStatic("initializeWallAdSetting", jo, wallAd.androidAppID, ((int)wallAd.theme));
                }

                AndroidJavaObject windowManager = jo.Call<AndroidJavaObject> ("getWindowManager");
                if (null != windowManager) {
                    AndroidJavaObject display = windowManager.Call<AndroidJavaObject>("getDefaultDisplay");
                    if (null != display) {
                        AndroidJavaObject metrics = new AndroidJavaObject("android.util.DisplayMetrics");
                        display.Call("getMetrics", metrics);
                        androidDensity = metrics.Get<float>("density");
                    }
                }
            }
		}
#endif
    }
    
    
    
    
    
    public void hideBannerAd( int index )
    {
        if( index < bannerAd.Length ) {
#if UNITY_ANDROID
		    if(Application.platform == RuntimePlatform.Android){
                AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if(null != adfClass){
                    adfClass.CallStatic("hideBannerAd", jo, index );
                }
		    }
#endif
        }
    }
    
    public void showBannerAd( int index )
    {
        if( index < bannerAd.Length ) {
#if UNITY_ANDROID
		    if(Application.platform == RuntimePlatform.Android){
                AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if(null != adfClass){
                    adfClass.CallStatic("showBannerAd", jo, index );
                }
		    }
#endif
        }
    }
    
    
    
    public void addCustomSizeAd( string appid, float x, float y, AdSize adsize, AdfurikunBannerAd.AndroidTransition transition, bool visible ) 
    {
#if UNITY_ANDROID
		if(Application.platform == RuntimePlatform.Android){
            switch( adsize )
            {
            case AdSize.BANNER:
                addCustomSizeAd( appid, x, y, 320.0f * androidDensity + 0.5f, 50.0f * androidDensity + 0.5f, transition, visible );
                break;
                
            case AdSize.ICON:
                addCustomSizeAd( appid, x, y, 73.0f * androidDensity + 0.5f, 75.0f * androidDensity + 0.5f, transition, visible );
                break;
            }
        }
#endif
    }

    public void addCustomSizeAd( string appid, float x, float y, float width, float height, AdfurikunBannerAd.AndroidTransition transition, bool visible )
    {
#if UNITY_ANDROID
        if (Application.platform == RuntimePlatform.Android) {
            AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != adfClass) {
                adfClass.CallStatic("addCustomSizeAd", jo, appid, x, y, width, height, (int)transition, visible);
            }
        }
#endif
    }
    
    public void hideCustomSizeAd( int index )
    {
#if UNITY_ANDROID
		if(Application.platform == RuntimePlatform.Android){
            AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if(null != adfClass){
                adfClass.CallStatic("hideCustomSizeAd", jo, index );
            }
		}
#endif
    }
    
    public void showCustomSizeAd( int index )
    {
#if UNITY_ANDROID
		if(Application.platform == RuntimePlatform.Android){
            AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if(null != adfClass){
                adfClass.CallStatic("showCustomSizeAd", jo, index );
            }
		}
#endif
    }
    
    
    
    public void cancelIntersAd()
    {
#if UNITY_ANDROID
		if(Application.platform == RuntimePlatform.Android){
            AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if(null != adfClass){
                adfClass.CallStatic("cancelIntersAd", jo );
            }
            
		}
#endif
    }

    private GameObject intersSrcObject = null;

    public void showIntersAd( GameObject intersSrcObject, int index )
    {
        if( index < intersAd.Length ) {
            if( null == this.intersSrcObject ) {
                this.intersSrcObject = intersSrcObject;
#if UNITY_ANDROID
		        if(Application.platform == RuntimePlatform.Android){
                    AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    if(null != adfClass){
                        adfClass.CallStatic("showIntersAd", jo, index );
                    }
		        }
#endif
            }
        }
    }
    
    public void IntersAdClose( string str_index )
    {
        if( null != intersSrcObject ){
            int index = -1;
            try {
                index = int.Parse( str_index );
            } catch (System.Exception e) {
            }
            if( -1 != index ) {
                intersSrcObject.SendMessage("AdfurikunIntersAdClose", index );
            }
            intersSrcObject = null;
        }
    }

    public void IntersAdCustomClose( string str_index )
    {
        if( null != intersSrcObject ){
            int index = -1;
            try {
                index = int.Parse( str_index );
            } catch (System.Exception e) {
            }
            if( -1 != index ) {
                intersSrcObject.SendMessage("AdfurikunIntersAdCustomClose", index );
            }
            intersSrcObject = null;
        }
    }

    public void IntersAdError( string str_index )
    {
        if( null != intersSrcObject ){
            int index = -1;
            try {
                index = int.Parse( str_index );
            } catch (System.Exception e) {
            }
            if( -1 != index ) {
                intersSrcObject.SendMessage("AdfurikunIntersAdNotDisplayed", index );
            }
            intersSrcObject = null;
        }
    }
    
    public void IntersAdMaxEnd( string str_index )
    {
        if( null != intersSrcObject ){
            int index = -1;
            try {
                index = int.Parse( str_index );
            } catch (System.Exception e) {
            }
            if( -1 != index ) {
                intersSrcObject.SendMessage("AdfurikunIntersAdNotDisplayed", index );
            }
            intersSrcObject = null;
        }
    }

    public void IntersAdSkip( string str_index )
    {
        if( null != intersSrcObject ){
            int index = -1;
            try {
                index = int.Parse( str_index );
            } catch (System.Exception e) {
            }
            if( -1 != index ) {
                intersSrcObject.SendMessage("AdfurikunIntersAdNotDisplayed", index );
            }
            intersSrcObject = null;
        }
    }
    
    
    
    
    private GameObject wallSrcObject = null;
    
    public void showWallAd( GameObject wallSrcObject )
    {
        if( null == this.wallSrcObject ) {
            this.wallSrcObject = wallSrcObject;
#if UNITY_ANDROID
		    if(Application.platform == RuntimePlatform.Android){
                AndroidJavaClass adfClass = new AndroidJavaClass("jp.tjkapp.adfurikunsdk.unity.AdfurikunController");
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if(null != adfClass){
                    adfClass.CallStatic("showWallAd", jo );
                }
		    }
#endif
        }
    }
    
    public void WallAdClose()
    {
        if( null != wallSrcObject ){
            wallSrcObject.SendMessage("AdfurikunWallAdClose" );
            wallSrcObject = null;
        }
    }
    
    public void WallAdError()
    {
        if( null != wallSrcObject ){
            wallSrcObject.SendMessage("AdfurikunWallAdNotDisplayed" );
            wallSrcObject = null;
        }
    }
}
