/*
 * Marks this object's position with a small sphere gizmo in its chosen color.
 */
using UnityEngine;
public class PointSelection : MonoBehaviour {
    public Color color;
    public void OnDrawGizmos() {
        Gizmos.color = color;
        Gizmos.DrawSphere(transform.position,0.1f);
    }
}
