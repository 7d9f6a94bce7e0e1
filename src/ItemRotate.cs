using UnityEngine;

public class ItemRotate : MonoBehaviour {
	public float speed;
	bool rotating = false;

	/// <summary>
	/// The coin starts spinning about its up axis.
	/// </summary>
	public void PlayCoin(){
		rotating = true;
	}

	void Update () {
		if(rotating){
			transform.Rotate(0,speed*Time.deltaTime,0);
		}
	}
}
