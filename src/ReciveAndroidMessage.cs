/*
 * Base for handlers that receive a pay id on success or failure.
 */
using UnityEngine;

public abstract class ReciveAndroidMessage : MonoBehaviour {
	public abstract void failPay(string payId);
	public abstract void successPay(string payId);
}
