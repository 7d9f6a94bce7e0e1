using UnityEngine;

public class GameAttribute : MonoBehaviour {
	public static GameAttribute gameAttribute;
	/// <summary>
	/// The distance the run has reached.
	/// </summary>
	[HideInInspector]
	public int updateDistance;

	void Awake () {
		gameAttribute = this;
	}

	/// <summary>
	/// A paid revive: the run goes on, with the game GUI back on its base layer.
	/// </summary>
	public void Revive(){
		GameGuiControl.instance.changeLayerState(LayerState.Base);
	}
}
