// Stand-in for NGUI, the UI plug-in that the game's scripts draw with: a texture widget and two tweens,
// with only the members the scripts call. Nothing is drawn or animated: a widget keeps its texture and
// alpha, and a tween keeps whether it runs and its direction.
using UnityEngine;

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;

	/// <summary>
	/// Not clamped, so it can pass below 0 or above 1.
	/// </summary>
	public float alpha = 1f;

	/// <summary>
	/// Sizes the widget to its texture; a blank placeholder has no size to take.
	/// </summary>
	public void MakePixelPerfect()
	{
	}
}

public class UITweener : MonoBehaviour
{
	public bool forward = true;

	public void Play()
	{
		this.PlayForward();
	}

	public void PlayForward()
	{
		this.forward = true;
		this.enabled = true;
	}

	public void PlayReverse()
	{
		this.forward = false;
		this.enabled = true;
	}
}

public class TweenScale : UITweener
{
}

public class TweenAlpha : UITweener
{
}
