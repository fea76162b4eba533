/*
 * Slides a help viewer down from 23 units above its resting position and back up when the viewer
 * or cancel closes it. Show records the resting position and starts a coroutine. The coroutine
 * offsets the object, hooks the controller's Close event, fills the list, restores the last viewed
 * index, and animates down after a 0.75 second delay. HelpClosed unhooks the event, saves the
 * index and animates up. The hide-done callback then frees the controller's memory before the base
 * handling runs.
 */
using UnityEngine;
using System.Collections;

public class DialogHelpDialog : DialogBase
{
    #region Variables

    /// <summary>
    /// Must be assigned before Show, since both the coroutine and HelpClosed dereference it.
    /// </summary>
    public HelpViewController helpController = null;

    /// <summary>
    /// Defaults to 0, so the first opening shows help index 0.
    /// </summary>
    int lastUsedIndex;

    #endregion

    #region Object Lifetime

    public void Start()
    {
    }

    #endregion

    #region Local Utility

    public override void Show()
    {
        gameObject.SetActive(true);
        vDefaultPos = gameObject.transform.localPosition;

        StartCoroutine(ShowHelpDialog());
    }

    public override void CancelDialog()
    {
        HelpClosed();
    }

    #endregion

    #region Events

    protected void HelpClosed()
    {
        // Unhooking here keeps each Show adding exactly one subscription, so this handler runs
        // once per close.
        helpController.Close -= HelpClosed;

        // Remember last viewed help index for when player reopens again.
        lastUsedIndex = helpController.CurrentHelpIndex;

        // Animate off screen
        Vector3 posOff = vDefaultPos;
        posOff.y += 23.0f;

        AnimatePosition.Do(gameObject, 
                           EZAnimation.ANIM_MODE.To, 
                           posOff,
                           EZAnimation.linear,
                           kDefaultShowDuration,
                           0.0f,
                           null,
                           AnimationDelegateHideAnimationDone);
    }

    protected override void AnimationDelegateHideAnimationDone(EZAnimation anim)
    {
        helpController.CleanupMemory();
        base.AnimationDelegateHideAnimationDone(anim);
    }

    #endregion

    #region Coroutines

    protected IEnumerator ShowHelpDialog()
    {
        Vector3 posOff = vDefaultPos;
        posOff.y += 23.0f;

        // Equals vDefaultPos, since Show stored it from this same position just before starting
        // the coroutine.
        Vector3 posOn = gameObject.transform.localPosition;

        gameObject.transform.localPosition = posOff;

        // Setup events
        helpController.Close += HelpClosed;
        helpController.PopulateList();
        helpController.CurrentHelpIndex = lastUsedIndex;

        // Animate on
        AnimatePosition.Do(gameObject,
                           EZAnimation.ANIM_MODE.FromTo,
                           posOff,
                           posOn,
                           EZAnimation.linear,
                           kDefaultShowDuration,
                           0.75f,
                           null,
                           null);

        yield return null;
    }

    #endregion
}
