/*
 * When an object tagged "Item" enters this trigger, calls PlayCoin on its itemRotate if set, and
 * UseMovingItem for moving obstacles.
 */
using UnityEngine;

public class CoinRotation : MonoBehaviour
{
	private void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Item") {
			if (col.GetComponent<Item>().itemRotate != null)
			{
				col.GetComponent<Item>().itemRotate.PlayCoin();
			}
			if (col.GetComponent<Item>().typeItem == TypeItem.Moving_Obstacle)
			{
				col.GetComponent<Item>().UseMovingItem();
			}
		}
	}
}
