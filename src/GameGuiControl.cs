/*
 * Keeps the game screen's GUI layer, with the latest instance made static by Awake for other
 * scripts to change.
 */
using UnityEngine;

public class GameGuiControl : MonoBehaviour {
	public static GameGuiControl instance;
	[HideInInspector]
	public LayerState layerState = LayerState.Base;

	void Awake () {
		instance = this;
	}

	public void changeLayerState(LayerState layerState){
		this.layerState = layerState;
	}
}
