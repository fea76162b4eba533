// Stand-in for the EZ GUI sprite and UI library, which cannot be had here: only the members the
// scripts call. Animations end at once: the object moves to the end position, then the delegates run.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public string Text;
}

public class UIButton : MonoBehaviour
{
	public string Text;
}

public class UIRadioBtn : MonoBehaviour
{
	public bool Value;
	public string Text;
}

public class UVAnimation { }

public class PackedSprite : MonoBehaviour
{
	public UVAnimation[] animations;
	public int CurAnimIndex { get; private set; }
	public bool IsPlaying { get; private set; }

	public void PlayAnim(int index)
	{
		CurAnimIndex = index;
		IsPlaying = true;
	}

	public void StopAnim()
	{
		IsPlaying = false;
	}
}

public class EZAnimation
{
	public enum ANIM_MODE { FromTo, To }

	public delegate float Interpolator(float time, float start, float delta, float duration);
	public delegate void CompletionDelegate(EZAnimation anim);

	public static float linear(float time, float start, float delta, float duration)
	{
		return delta * time / duration + start;
	}
}

public class AnimatePosition : EZAnimation
{
	public static AnimatePosition Do(GameObject sub, ANIM_MODE mode, Vector3 begin, Vector3 dest, Interpolator interp, float dur, float delay, CompletionDelegate startDel, CompletionDelegate del)
	{
		sub.transform.localPosition = begin;
		return Do(sub, mode, dest, interp, dur, delay, startDel, del);
	}

	public static AnimatePosition Do(GameObject sub, ANIM_MODE mode, Vector3 dest, Interpolator interp, float dur, float delay, CompletionDelegate startDel, CompletionDelegate del)
	{
		AnimatePosition anim = new AnimatePosition();
		if (startDel != null)
			startDel(anim);
		sub.transform.localPosition = dest;
		if (del != null)
			del(anim);
		return anim;
	}
}
