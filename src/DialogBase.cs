/*
 * Shows a dialog by sliding it from 17 units above down to the spot it held at Awake, and hides it
 * by sliding it back up. Confirm and cancel both go through AnimateHide and then play their own
 * button sound. When the hide completes, the dialog is reset, deactivated and reported to
 * DialogViewController, which may then show the next queued dialog. Every step plays a sound
 * through AudioManager.Instance, so that manager must exist before any dialog is shown.
 */
using UnityEngine;

/// <summary>
/// A dialog that slides in from above when shown and slides back up when closed, then tells the
/// dialog controller it ended.
/// </summary>
public class DialogBase : MonoBehaviour
{
	public const float			kDefaultShowDuration	= 0.5f;
	const float					kHideOffsetY			= 17.0f;

	public	SpriteText			textTitle;
	public	UIButton			buttonConfirm;
	public	UIButton			buttonCancel;

	/// <summary>
	/// Captured in Awake, before any animation moves the object, and both slides are measured from
	/// it.
	/// </summary>
	protected	Vector3			vDefaultPos;

	protected virtual void Awake()
	{
		vDefaultPos = gameObject.transform.localPosition;
	}

	public virtual void Show()
	{
		gameObject.SetActive(true);
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericShow);
		AnimatePosition.Do(gameObject,
						   EZAnimation.ANIM_MODE.FromTo,
						   GetHidePosition(),
						   vDefaultPos,
						   EZAnimation.linear,
						   kDefaultShowDuration,
						   0.0f,
						   null,
						   null);
	}

	public virtual void CancelDialog()
	{
		AnimateHide();
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericCloseButton);
	}

	public virtual void ConfirmDialog()
	{
		AnimateHide();
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericConfirmButton);
	}

	protected virtual void AnimateHide()
	{
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericHide);
		AnimatePosition.Do(gameObject,
						   EZAnimation.ANIM_MODE.FromTo,
						   vDefaultPos,
						   GetHidePosition(),
						   EZAnimation.linear,
						   kDefaultShowDuration,
						   0.0f,
						   null,
						   AnimationDelegateHideAnimationDone);
	}

	protected virtual void AnimationDelegateHideAnimationDone(EZAnimation anim)
	{
		// Puts the dialog back where Awake found it, so its resting place does not depend on where
		// the slide left it.
		gameObject.transform.localPosition = vDefaultPos;
		gameObject.SetActive(false);
		// Called last, so a queued dialog is shown only after this one is inactive.
		DialogViewController.Instance.DialogEnded(this);
	}

	Vector3 GetHidePosition()
	{
		Vector3 posHide = vDefaultPos;
		// With the default at y 0, the hidden spot is at y 17.
		posHide.y += kHideOffsetY;
		return posHide;
	}
}
