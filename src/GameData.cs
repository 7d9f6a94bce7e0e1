/*
 * Stores player progress as static PlayerPrefs reads and writes: a login flag, coins, best
 * distance and score, highest round with a running distance total, revives and a payment sum. Best
 * distance, best score and round are overwritten only by larger values, and getEarthRound combines
 * the distance total with the best distance.
 */
using UnityEngine;
public class GameData : MonoBehaviour {
	public static int EARTH_LONG = 40030000;

	public static void SaveLogin(){
		PlayerPrefs.SetInt("Login",1);
	}
	
	public static int LoadLogin(){
		return PlayerPrefs.GetInt("Login",0);
	}

	public static void SaveCoin(int coin){
		PlayerPrefs.SetInt("Coin",coin);
	}

	public static int LoadCoin(){
		return PlayerPrefs.GetInt("Coin",0);
	}

	public static int LoadBestDistance(){
		return PlayerPrefs.GetInt("Distance",0);
	}

	public static int getEarthRound(){//绕地球一圈需要多少回
		int best=LoadBestDistance();
		if(best==0){//防止分母为0
			best=1;
		}
		// With 30000 already covered and a best of 1000: (40030000-30000)/1000 = 40000, truncated
		// by integer division.
		return (EARTH_LONG-getAllDistance())/best;
	}

	public static void SaveBestDistance(int distance){
		if(distance>LoadBestDistance()){
			PlayerPrefs.SetInt("Distance",distance);
		}
	}

	public static int LoadBestScore(){
		return PlayerPrefs.GetInt("Score",0);

	}

	public static void SaveBestScore(int score){
		if(score>LoadBestScore()){
			PlayerPrefs.SetInt("Score",score);
		}
	}

	public static int LoadRound(){
		return PlayerPrefs.GetInt("Round",0);
	}

	public static void SaveRound(int round,int distance){
		if(round>LoadRound()){
			PlayerPrefs.SetInt("Round",round);
			// The distance total grows only when this round beats the stored round.
			SaveAllDistance(distance);
		}
	}

	public static void SaveAllDistance(int distance){
		PlayerPrefs.SetInt("AllDistance",distance+getAllDistance());
	}

	public static int getAllDistance(){
		// Defaults to 1, not 0, so the first save adds onto 1.
		return PlayerPrefs.GetInt("AllDistance",1);
	}

	public static int LoadRevive(){
		return PlayerPrefs.GetInt("Revive",0);
	}

	public static void SaveRevive(int times){
		PlayerPrefs.SetInt("Revive",times);
	}

	public static int LoadPaymoney(){
		return PlayerPrefs.GetInt("Paymoney",0);
	}

	public static void SavePaymoney(int addMoney){
		// Accumulates onto the stored sum instead of replacing it.
		PlayerPrefs.SetInt("Paymoney",LoadPaymoney()+addMoney);
	}
}
