/*
 * Confirmation dialog offering one of the how-to-play videos. LoadModel picks the video type, and
 * Show marks that video as watched in the game options and sets the localized title and button
 * texts. Confirming starts the chosen video before the base confirm handling, and cancel only
 * defers to the base.
 */
using UnityEngine;

public class DialogVideoTutorial : DialogBase
{

    #region Variables

    /// <summary>
    /// Defaults to the first video if LoadModel is not called before Show.
    /// </summary>
    protected VideoCanvasView.VideoType dialogType = VideoCanvasView.VideoType.HowToPlay1;

    #endregion

    #region Local Utility

    public void LoadModel(VideoCanvasView.VideoType toLoad)
    {
        dialogType = toLoad;
    }

    public override void Show()
    {
        base.Show();


        // Video types outside these four cases leave the title unchanged and mark nothing as
        // watched.
        switch(dialogType)
        {
            case VideoCanvasView.VideoType.HowToPlay1: GameOptions.Instance.HelpVideo1Watched = true; textTitle.Text = Localization.GetString(Localization.StringKey.UI_DialogVideo_Basics); break;
            case VideoCanvasView.VideoType.HowToPlay2: GameOptions.Instance.HelpVideo2Watched = true; textTitle.Text = Localization.GetString(Localization.StringKey.UI_DialogVideo_Map); break;
            case VideoCanvasView.VideoType.HowToPlay3: GameOptions.Instance.HelpVideo3Watched = true; textTitle.Text = Localization.GetString(Localization.StringKey.UI_DialogVideo_HUD); break;
            case VideoCanvasView.VideoType.HowToPlay4: GameOptions.Instance.HelpVideo4Watched = true; textTitle.Text = Localization.GetString(Localization.StringKey.UI_DialogVideo_Advanced); break;
        }

        buttonCancel.Text = Localization.GetString(Localization.StringKey.UI_DialogVideo_Cancel);
        buttonConfirm.Text = Localization.GetString(Localization.StringKey.UI_DialogVideo_Confirm);
    }

    public override void ConfirmDialog()
    {
        VideoCanvasView.Instance.PlayVideo(dialogType, true);
        base.ConfirmDialog();
    }

    public override void CancelDialog()
    {
        base.CancelDialog();
    }
    
    #endregion

}
