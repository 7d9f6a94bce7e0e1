using UnityEngine;

public class TextureUtil {

	/// <summary>
	/// Digits of num, most significant first, so 507 gives {5, 0, 7]. Zero or negative input gives
	/// {0}.
	/// </summary>
	public static int[] getNumbers(int num)
	{
		if(num <= 0)
		{
			int[] nums = new int[1];
			nums[0] = 0;
			return nums;
		}
		string y = "" + num;
		int[] temp = new int[y.Length];
		for(int i=0;i<temp.Length;++i){
			temp[i] = int.Parse(y.Substring(i,1));
		}
		return temp;
	}
}
