using UnityEngine;

public class CircularProgressView : MonoBehaviour {

	public	PackedSprite		imageCircleIcon;
	private	int					numFrames;
	
	private void Start ()
	{
		numFrames = imageCircleIcon.animations.Length;	
	}
	public void SetPercent (float percent)
	{
		imageCircleIcon.StopAnim();
		numFrames = imageCircleIcon.animations.Length;
		int framesToUse = 0;
		// Maps 0..1 onto frames 0..numFrames-1; with 11 frames, 0.47 gives 4.7, which stays at
		// frame 4 because the fraction 0.7 is below 0.8.
		float exactFrame = percent * (numFrames - 1);
		framesToUse = (int)exactFrame;
		float fractional = exactFrame - framesToUse;
		if (fractional >= 0.8f)
			++framesToUse;
		// Clamps out-of-range percents, such as above 1 or negative, to the first or last frame.
		if (framesToUse >= numFrames)
		{
			framesToUse = numFrames - 1;
		}
		else if (framesToUse <= 0)
		{
			framesToUse = 0;
		}
		imageCircleIcon.PlayAnim(framesToUse);
	}
	
}
