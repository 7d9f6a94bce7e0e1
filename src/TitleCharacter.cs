/*
 * Shows only the character whose index is stored under SelectPlayer, which defaults to the first.
 */
using UnityEngine;

public class TitleCharacter : MonoBehaviour {
	public GameObject[] players;
	// Use this for initialization
	private void Start () {
		for(int i = 0 ; i < players.Length ; i++)
		{
			players[i].SetActive(false);
		}
		players[PlayerPrefs.GetInt("SelectPlayer")].SetActive(true);
	}
}
