/*
 * Handles shop payment outcomes: successes store rewards, and some also load a scene or update the
 * shop character. Failures of ids 1 and 6 still move on exactly as their successes do.
 */
using UnityEngine;

public class ShopReciveMessage : ReciveAndroidMessage {
	/// <summary>
	/// Must be set before id 6 or 11 arrives, or the call on it throws NullReferenceException.
	/// </summary>
	public ShopCharacter shopCharacter;
	public override void failPay(string payId){
		SoundPlayManager.getInstance().Play("button");
		if (int.Parse(payId) == GamePay.PAYID_1){
			Application.LoadLevel("GuideScene");
		}else if(int.Parse(payId) == GamePay.PAYID_6){
			shopCharacter.showQuitConfimUi();
		}else if(int.Parse(payId) == GamePay.PAYID_11){
		}
	}
	public override void successPay(string payId){
		SoundPlayManager.getInstance().Play("button");
		if (int.Parse(payId) == GamePay.PAYID_1){
			GameData.SavePaymoney (1000);
			GameData.SaveCoin (GameData.LoadCoin() + 5000);
			Application.LoadLevel("GuideScene");
		}else if(int.Parse(payId) == GamePay.PAYID_6){
			GameData.SavePaymoney (1000);
			shopCharacter.showQuitConfimUi();
			GameData.SaveCoin (GameData.LoadCoin() + 5000);
		}else if(int.Parse(payId) == GamePay.PAYID_5){
			GameData.SavePaymoney (1000);
			GameData.SaveCoin (GameData.LoadCoin() + 4000);
		}else if(int.Parse(payId) == GamePay.PAYID_11){
			GameData.SavePaymoney (1000);
			shopCharacter.getNewPlayer();
			Application.LoadLevel("GamePlay");
		}else if(int.Parse(payId) == GamePay.PAYID_7){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemJump).setLevel (Prop.MAX_LEVEL);
		}else if(int.Parse(payId) == GamePay.PAYID_8){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemSprint).setLevel (Prop.MAX_LEVEL);
		}else if(int.Parse(payId) == GamePay.PAYID_9){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemMagnet).setLevel (Prop.MAX_LEVEL);
		}else if(int.Parse(payId) == GamePay.PAYID_10){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemMultiply).setLevel (Prop.MAX_LEVEL);
		}
	}
}
