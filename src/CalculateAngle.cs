using UnityEngine;

public class CalculateAngle : MonoBehaviour {

	/// <summary>
	/// Angle of the line from form to to against the horizontal, in degrees between -90 and 90.
	/// Left and right give the same result.
	/// </summary>
	public static float GetAngle(Vector3 form,Vector3 to)
	{
		Vector3 temp = Vector3.zero;
		
		temp.x = to.x;
		temp.y = form.y;
		
		float opposite = to.y - temp.y;
		
		float near = Mathf.Abs(temp.x - form.x);
		
		float degree = opposite / near;
		return RadToDegree(Mathf.Atan(degree));
	}
	public static float RadToDegree(float radius)
	{
		return (radius * 180 / Mathf.PI);
	}
}
