using UnityEngine;

public class SetFPS : MonoBehaviour {
    public int fpsTarget;
	// Use this for initialization
	void Start () {
        // Applies once at start; changing fpsTarget later has no effect.
        Application.targetFrameRate = fpsTarget;
	}
}
