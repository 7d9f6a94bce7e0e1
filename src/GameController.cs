using UnityEngine;

public class GameController : MonoBehaviour {
	/// <summary>
	/// The character that offer 13 sells; GamePay.Pay sends the same id with it.
	/// </summary>
	public static int SHOW_PLAYER_ID = 2;
}
