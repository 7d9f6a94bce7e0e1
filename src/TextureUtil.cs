using UnityEngine;

public class TextureUtil {

	/// <summary>
	/// Digits of num, most significant first, so 507 gives {5, 0, 7}. Zero or negative input gives
	/// {0}.
	/// </summary>
	public static int[] getNumbers(int num)
	{
		if(num <= 0)
		{
			return new int[] { 0 };
		}
		string text = "" + num;
		int[] numbers = new int[text.Length];
		for(int i=0;i<numbers.Length;++i){
			numbers[i] = int.Parse(text.Substring(i,1));
		}
		return numbers;
	}
}
