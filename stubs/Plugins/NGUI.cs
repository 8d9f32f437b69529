// Stand-in for the NGUI widgets that the project's scripts use: a slider, a label and a sprite,
// written from those callers. No drawing; see README.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	float current;

	/// <summary>
	/// Kept within 0..1.
	/// </summary>
	public float value { get { return current; } set { current = System.Math.Clamp(value, 0, 1); } }
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	float fill = 1;

	/// <summary>
	/// Kept within 0..1.
	/// </summary>
	public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0, 1); } }
	public Color color = Color.white;
}

public static class NGUITools
{
	/// <summary>
	/// Both ends included.
	/// </summary>
	public static int RandomRange(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}
