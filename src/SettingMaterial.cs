/*
 * Every frame, including in edit mode, pushes brightness, distance and offset into the
 * _Brightness, _Distance and _Offset properties of each listed material.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SettingMaterial : MonoBehaviour {
    public float brightness = 2.78f;
    public float distance = 100;
    public Vector4 offset = new Vector4(0,0,0,0);
    public Material[] materials;

    void Update() {
        foreach (Material material in materials) {
            material.SetFloat("_Brightness", brightness);
            material.SetFloat("_Distance", distance);
            material.SetVector("_Offset", offset);
        }
    }
}
