/*
 * Keeps one persistent GamePay and forwards payment requests by id to the current Android
 * activity's payRequest method. Awake destroys any later duplicate and keeps the first across
 * scene loads, so getInstance returns null until that first Awake runs. On other platforms both
 * Pay overloads do nothing.
 */
using UnityEngine;
public class GamePay : MonoBehaviour
{
	static private GamePay instance;
	public static int NEED_SHOW_PAY_GAMETIMES = 3;
	public static int PAYID_1 = 1;
	public static int PAYID_2 = 2;
	public static int PAYID_3 = 3;
	public static int PAYID_4 = 4;
	public static int PAYID_5 = 5;
	public static int PAYID_6 = 6;
	public static int PAYID_7 = 7;
	public static int PAYID_8 = 8;
	public static int PAYID_9 = 9;
	public static int PAYID_10 = 10;
	public static int PAYID_11 = 11;
	public static int PAYID_12 = 12;
	public static int PAYID_13 = 13;
	public static int PAYID_14 = 14;
	public static int PAYID_15 = 15;
	public static int PAYID_16 = 16;
	public static int PAYID_17 = 17;
	public static int PAYID_18 = 18;
	public static GamePay getInstance(){
		return instance;
	}
	void Awake () {
		if (instance != null && instance != this) {
			Destroy(gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad(gameObject);
		} 
	}
    
	public void Pay (string id) {
		if (Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
			string value = "0";
			// Every id sends "0" as the second argument except "13", which sends "2"; the test
			// compares strings, so "013" still sends "0".
			if(id=="13"){
				value = "2";
			}
			jo.Call("payRequest",id,value);
		}
	}
	/// <summary>
	/// Passes the caller's second string unchanged instead of the derived value.
	/// </summary>
	public void Pay (string id , string characterId) {
		if (Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
			jo.Call("payRequest",id,characterId);
		}
	}
}
