/*
 * Reacts to a payment outcome by pay id during play: success stores rewards and then shows the
 * result layer or revives, while failure either offers a follow-up purchase or shows the result
 * layer. Each handler plays the button sound first and parses the id with int.Parse, so a
 * non-numeric id throws before any branch runs. Ids matched by no branch change nothing beyond the
 * sound.
 */
using UnityEngine;
public class GameReciveMessage : ReciveAndroidMessage {
	
	public override void failPay(string payId){
		SoundPlayManager.getInstance().Play("button");
		int newPayId = int.Parse(payId);
		if (newPayId == GamePay.PAYID_2 || newPayId == GamePay.PAYID_3){
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_4 || newPayId >= GamePay.PAYID_14){
			if(GameData.LoadRound()==0){
				GamePay.getInstance().Pay(""+GamePay.PAYID_2);
			}else if(GameData.LoadRound()==1){
				GamePay.getInstance().Pay(""+GamePay.PAYID_3);
			}else if(GameData.LoadRound()==2){
				// PlayerPrefs.GetString returns an empty string for a missing key, so id 13 is
				// offered until successPay for id 13 writes "True" to this same key; after that
				// purchase, round 2 goes straight to the result layer.
				if(PlayerPrefs.GetString("Player_"+GameController.SHOW_PLAYER_ID)==string.Empty){
					GamePay.getInstance().Pay(""+GamePay.PAYID_13);
				}else{
					GameGuiControl.instance.changeLayerState(LayerState.GameResult);
				}
			}
			else if(GameData.LoadRound()==5){
				// Rounds 5, 8, 11 and 14 check the props at positions 0, 3, 1 and 2 and offer ids
				// 7, 8, 9 and 10; a prop already at Prop.MAX_LEVEL skips the offer.
				if(PropManager.instance.getPropByPosition(0).getLevel()<Prop.MAX_LEVEL){
					GamePay.getInstance().Pay(""+GamePay.PAYID_7);
				}else{
					GameGuiControl.instance.changeLayerState(LayerState.GameResult);
				}
			}else if(GameData.LoadRound()==8){
				if(PropManager.instance.getPropByPosition(3).getLevel()<Prop.MAX_LEVEL){
					GamePay.getInstance().Pay(""+GamePay.PAYID_8);
				}else{
					GameGuiControl.instance.changeLayerState(LayerState.GameResult);
				}
			}else if(GameData.LoadRound()==11){
				if(PropManager.instance.getPropByPosition(1).getLevel()<Prop.MAX_LEVEL){
					GamePay.getInstance().Pay(""+GamePay.PAYID_9);
				}else{
					GameGuiControl.instance.changeLayerState(LayerState.GameResult);
				}
			}else if(GameData.LoadRound()==14){
				if(PropManager.instance.getPropByPosition(2).getLevel()<Prop.MAX_LEVEL){
					GamePay.getInstance().Pay(""+GamePay.PAYID_10);
				}else{
					GameGuiControl.instance.changeLayerState(LayerState.GameResult);
				}
			}else{
				GameGuiControl.instance.changeLayerState(LayerState.GameResult);
			}
		}else if(newPayId == GamePay.PAYID_7){
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_8){
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_9){
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_10){
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_12){
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_13){
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}
	}
	public override void successPay(string payId){
		SoundPlayManager.getInstance().Play("button");
		int newPayId = int.Parse(payId);
		if (newPayId == GamePay.PAYID_2 || newPayId == GamePay.PAYID_3){
			GameData.SavePaymoney (1000);
			GameData.SaveCoin (GameData.LoadCoin() + 5000);
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_4 || newPayId >= GamePay.PAYID_14){
			// Id 14 sets the stored revive value to 4, each id above 14 lowers it by one, and id 4
			// leaves it unchanged; all three then call Revive.
			if(newPayId == GamePay.PAYID_14){
				GameData.SavePaymoney (1000);
				GameData.SaveRevive(4);
			}else if (newPayId > GamePay.PAYID_14){
				GameData.SaveRevive(GameData.LoadRevive()-1);
			}
			GameAttribute.gameAttribute.Revive();
		}else if(newPayId == GamePay.PAYID_7){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemJump).setLevel (Prop.MAX_LEVEL);
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_8){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemSprint).setLevel (Prop.MAX_LEVEL);
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_9){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemMagnet).setLevel (Prop.MAX_LEVEL);
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_10){
			GameData.SavePaymoney (1000);
			PropManager.instance.getProp (TypeItem.ItemMultiply).setLevel (Prop.MAX_LEVEL);
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_12){
			GameData.SavePaymoney (1000);
			GameData.SaveCoin (GameData.LoadCoin() + 5000);
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}else if(newPayId == GamePay.PAYID_13){
			GameData.SavePaymoney (1000);
			// Marks the shown player under the key that failPay checks for round 2, then selects
			// it.
			PlayerPrefs.SetString("Player_"+GameController.SHOW_PLAYER_ID,"True");
			PlayerPrefs.SetInt ("SelectPlayer", GameController.SHOW_PLAYER_ID);
			GameGuiControl.instance.changeLayerState(LayerState.GameResult);
		}
	}
}
