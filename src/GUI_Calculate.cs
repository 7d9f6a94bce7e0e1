using UnityEngine;

/// <summary>
/// Maps the title-screen dialogs' 480x800 layout to the screen. Positions are centres.
/// </summary>
public class GUI_Calculate {

	static Vector2 getFactor(){
		return new Vector2(Screen.width/480f,Screen.height/800f);
	}

	/// <summary>
	/// The smaller of the width and height factors.
	/// </summary>
	public static float getFactorValue(){
		Vector2 factor=getFactor();
		return Mathf.Min(factor.x,factor.y);
	}

	public static int FontSize(int size){
		return (int)(size*getFactorValue());
	}

	/// <summary>
	/// The size is scaled by the height factor.
	/// </summary>
	public static Rect RectWithScrren_WidthAndHeight_Sizeheight(Vector2 position,Vector2 size){
		return centred(position,size*getFactor().y);
	}

	/// <summary>
	/// The size is scaled by the smaller factor.
	/// </summary>
	public static Rect RectWithScrren_WidthAndHeight_SizeMin(Vector2 position,Vector2 size){
		return centred(position,size*getFactorValue());
	}

	static Rect centred(Vector2 position,Vector2 size){
		Vector2 factor=getFactor();
		return new Rect(position.x*factor.x-size.x/2,position.y*factor.y-size.y/2,size.x,size.y);
	}
}
