/*
 * Maps positions and sizes laid out for a 2048x1536 reference screen onto the current screen as
 * GUI rectangles. Each SetGUI variant multiplies by the factor pair from CalculateFactor, which is
 * the real size divided by 2048 and 1536. Each overload picks whether offsets and sizes use the
 * horizontal or vertical factor, and whether (x, y) is the centre or the left edge. The bool
 * parameters only select an overload; their values are never read.
 */
using UnityEngine;
/// <summary>
/// Serializable so a rectangle and its two textures can be set in the Inspector.
/// </summary>
[System.Serializable]
public class Button{

	public Rect		rect;	
	public Texture2D normal;	
	public Texture2D active;	
	
}
public class CalOnGUI : MonoBehaviour {
	[HideInInspector]
	public Vector2 GlobalFactor;
	/// <summary>
	/// Square centred on (x, y), with everything scaled by the horizontal factor so it keeps its
	/// shape; at 1024x768 the factor is 0.5, and SetGUI(1024, 768, 200) gives (462, 334, 100, 100).
	/// </summary>
	public Rect SetGUI(float _x,float _y,float _size)
	{
		Vector2 factor = CalculateFactor();
		return new Rect(_x	* factor.x	- _size * factor.x / 2,
						_y	* factor.x	- _size * factor.x / 2,
						_size * factor.x,
						_size * factor.x);
	}
	/// <summary>
	/// Same centred square, but scaled by the vertical factor throughout.
	/// </summary>
	public Rect SetGUI(float _x,float _y,float _size,bool useY)
	{
			Vector2 factor = CalculateFactor();
		return new Rect(_x * factor.y	- _size * factor.y / 2,
						_y * factor.y	- _size * factor.y / 2,
						_size * factor.y,
						_size * factor.y);
	}
	/// <summary>
	/// Left edge at x and vertically centred on y; y uses the vertical factor, while the sizes and
	/// the half-height offset use the horizontal one.
	/// </summary>
	public Rect SetGUI(float _x,float _y,float _sizeX,float _sizeY , bool nonCenter)
	{
			Vector2 factor = CalculateFactor();
		return new Rect(_x * factor.x ,
						_y * factor.y	- _sizeY * factor.x / 2,
						_sizeX * factor.x,
						_sizeY * factor.x);
	}
	public Rect SetGUI(float _x,float _y,float _sizeX,float _sizeY)
	{
			Vector2 factor = CalculateFactor();
		return new Rect(_x * factor.x - _sizeX * factor.x / 2,
						_y * factor.y	- _sizeY * factor.x / 2,
						_sizeX * factor.x,
						_sizeY * factor.x);
	}
	public Rect SetGUI_Left(float _x,float _y,float _sizeX,float _sizeY)
	{
			Vector2 factor = CalculateFactor();
		return new Rect(_x * factor.x,
						_y * factor.y	- _sizeY * factor.x / 2,
						_sizeX * factor.x,
						_sizeY * factor.x);
	}
	
	public Rect SetGUI(float _x,float _y,float _sizeX,float _sizeY, bool nonCenter,bool extra)
	{
			Vector2 factor = CalculateFactor();
			return new Rect(_x * factor.x - _sizeX * factor.x / 2,
						_y * factor.y	- _sizeY * factor.y / 2,
						_sizeX * factor.y,
						_sizeY * factor.y);
	}
	public Rect SetGUI(float _x,float _y,float _sizeX,float _sizeY, bool nonCenter,bool extra,bool Center)
	{
			Vector2 factor = CalculateFactor();
			return new Rect(_x * factor.x - _sizeX * factor.x / 2,
						_y * factor.x	- _sizeY * factor.x / 2,
						_sizeX * factor.x,
						_sizeY * factor.x);
	}
	/// <summary>
	/// Takes the screen size as arguments instead of reading Screen, so a layout can be computed
	/// for any resolution.
	/// </summary>
	public Rect SetGUI(float _x,float _y,float _sizeX,float _sizeY,float _screenX,float _screenY)
	{
		Vector2 factor = CalculateFactor(_screenX,_screenY);
		return new Rect(_x * factor.x - _sizeX * factor.x / 2,
						_y * factor.y	- _sizeY * factor.y / 2,
						_sizeX * factor.x,
						_sizeY * factor.x);
	}
	/// <summary>
	/// Uses only the vertical factor and puts the top-left corner at (x, y).
	/// </summary>
	public Rect SetGUI(float _x,float _y,float _sizeX,float _sizeY,float _screenX,float _screenY, bool nonCenter)
	{
		Vector2 factor = CalculateFactor(_screenX,_screenY);
		return new Rect(_x * factor.y,
						_y * factor.y,
						_sizeX * factor.y,
						_sizeY * factor.y);
	}
	public Rect SetGUI(float _x,float _y,float _sizeX,float _sizeY,float _screenX,float _screenY, bool nonCenter ,bool center)
	{
		Vector2 factor = CalculateFactor(_screenX,_screenY);
		return new Rect(_x * factor.x,
						_y * factor.x - _sizeY * factor.x / 2,
						_sizeX * factor.x,
						_sizeY * factor.x);
	}
	
	/// <summary>
	/// For 1920x1080 this returns (0.9375, 0.703125).
	/// </summary>
	Vector2 CalculateFactor(float _screenX,float _screenY)
    {
		return new Vector2(_screenX / 2048f, _screenY / 1536f);
    }
	Vector2 CalculateFactor()
    {
		return CalculateFactor(Screen.width, Screen.height);
    }
	/// <summary>
	/// Also stores the factor in GlobalFactor, which no other method here writes.
	/// </summary>
	public Vector2 GetFactor()
	{
		GlobalFactor.x = Screen.width / 2048f;
		GlobalFactor.y = Screen.height / 1536f;
		return GlobalFactor;
	}
}
