/*
 * Keeps one shared list of props, filled by the first init call with Jump, Magnet, Multiply and
 * Sprint in that order, so position 0 is Jump; later init calls change nothing. instance stays
 * null until init runs, so callers must call it first.
 */
using UnityEngine;

[System.Serializable]
public class PropManager
{
	public static PropManager instance;
	System.Collections.Generic.List<Prop> props;
	
	public PropManager ()
	{
		props = new System.Collections.Generic.List<Prop> ();
	}

	public static void init ()
	{
		if (instance == null) {
			instance = new PropManager ();
			instance.addProp (new PropJump ());
			instance.addProp (new PropMagnet ());
			instance.addProp (new PropMultiply ());
			instance.addProp (new PropSprint ());
		}
	}

	/// <summary>
	/// Only the PlayerPrefs copies are reset to 0; each prop's level field in memory keeps its
	/// value.
	/// </summary>
	public void clean ()
	{
		if (props != null) {
			Debug.Log ("Prop clean");
			for (int i = 0; i < props.Count; i++) {
				props [i].cleanData ();
			}
		}
	}

	public int getPropAmount ()
	{
		if (props != null) {
			return props.Count;
		}
		return 0;
	}

	void addProp (Prop prop)
	{
		props.Add (prop);
	}

	public Prop getPropByPosition (int i)
	{
		// Negative or too-large positions give null.
		if (props != null && i >= 0 && props.Count > i) {
			return props [i];
		}
		return null;
	}

	public Prop getProp (TypeItem typeItem)
	{
		// Returns the first prop of that type, or null when none matches.
		for (int i = 0; i < props.Count; i++) {
			if (props [i].getTypeItem () == typeItem) {
				return props [i];
			}
		}
		return null;
	}
}
