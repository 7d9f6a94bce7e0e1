using UnityEngine;

public class Item : MonoBehaviour {
	public TypeItem typeItem;
	/// <summary>
	/// Null on items that do not spin.
	/// </summary>
	public ItemRotate itemRotate;
	public float speed;
	bool moving = false;

	/// <summary>
	/// A moving obstacle starts moving toward the player, down the z axis.
	/// </summary>
	public void UseMovingItem(){
		moving = true;
	}

	void Update () {
		if(moving){
			transform.Translate(0,0,-speed*Time.deltaTime);
		}
	}
}
