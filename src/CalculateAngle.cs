using UnityEngine;

public class CalculateAngle : MonoBehaviour {

	/// <summary>
	/// Angle of the line between the two points against the horizontal, in degrees between -90 and
	/// 90. Left and right give the same result.
	/// </summary>
	public static float GetAngle(Vector3 from,Vector3 to)
	{
		float opposite = to.y - from.y;
		
		float near = Mathf.Abs(to.x - from.x);
		
		float tangent = opposite / near;
		return RadToDegree(Mathf.Atan(tangent));
	}
	public static float RadToDegree(float radian)
	{
		return (radian * 180 / Mathf.PI);
	}
}
