/*
 * Keeps the one sound source and the clips that dialogs and menus play through it. Awake publishes
 * the instance that callers reach through AudioManager.Instance.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance;

	public	AudioSource		audioSfx;
	public	AudioClip		dialogGenericShow;
	public	AudioClip		dialogGenericHide;
	public	AudioClip		dialogGenericCloseButton;
	public	AudioClip		dialogGenericConfirmButton;
	public	AudioClip		headerInventoryItemSelected;
	public	AudioClip		optionsMenuOptionViewSelected;

	void Awake()
	{
		Instance = this;
	}

	public void PlaySFx(AudioClip clip)
	{
		audioSfx.PlayOneShot(clip);
	}
}
