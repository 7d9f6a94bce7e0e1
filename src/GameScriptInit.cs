/*
 * At scene start, builds the shared PropManager prop list through init.
 */
using UnityEngine;

public class GameScriptInit : MonoBehaviour
{
	void Start ()
	{
		PropManager.init ();
	}	
}
