using UnityEngine;

/// <summary>
/// Plays the game's videos full screen and tells its listeners when one is done.
/// </summary>
public class VideoCanvasView : MonoBehaviour
{
	public enum VideoType
	{
		Intro,
		CthulhuIntro,
		IthaquaIntro,
		DPIntro,
		HowToPlay1,
		HowToPlay2,
		HowToPlay3,
		HowToPlay4
	}

	public delegate void DelegateDone();
	public event DelegateDone Done;

	public static VideoCanvasView Instance;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// The movie is over when the device's player returns; a skippable one ends on a tap.
	/// </summary>
	public void PlayVideo(VideoType toPlay, bool skippable)
	{
		Handheld.PlayFullScreenMovie(toPlay + ".mp4", skippable ? FullScreenMovieControlMode.CancelOnInput : FullScreenMovieControlMode.Hidden);
		if (Done != null)
			Done();
	}
}
