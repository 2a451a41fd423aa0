/*
 * Scales positions laid out for an 800 by 480 screen to the real screen size; getX and percX
 * compute the same value, as do getY and percY.
 */
using UnityEngine;

public class Utils
{
	public static float getX(float valX)
	{
		// For example, 400 becomes 50 percent, which is 960 on a screen 1920 pixels wide.
		float percent = valX / 800f * 100f;
		return percent / 100f * Screen.width;
	}

	public static float getY(float valY)
	{
		float percent = valY / 480f * 100f;
		return percent / 100f * Screen.height;
	}

	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}

	public static float percX(float valX)
	{
		float percent = valX / 800f * 100f;
		return percent / 100f * Screen.width;
	}

	public static float percY(float valY)
	{
		float percent = valY / 480f * 100f;
		return percent / 100f * Screen.height;
	}
}
