/*
 * Holds one persistent instance that passes share text and a snapshot of saved stats to the
 * current Android activity; off Android both calls do nothing. As in GamePay, Awake keeps the
 * first instance and destroys later ones.
 */
using UnityEngine;
public class IxtelioCloud : MonoBehaviour
{
	static private IxtelioCloud instance;
	public static IxtelioCloud getInstance(){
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
	public void Share(string shareInfo){
		if (Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
			jo.Call("share",shareInfo);
		}
	}

	public void updatePlayerInfo(){
		if (Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			// Sends the coin, round, paymoney and best-distance values in that order, each turned
			// into a string.
			jo.Call("updatePlayerInfo",""+GameData.LoadCoin(),""+GameData.LoadRound(),""+GameData.LoadPaymoney(),""+GameData.LoadBestDistance());
		}
	}
}
