/*
 * Drives a how-to-play panel that lists four help videos as radio buttons, shows the chosen
 * video's localized description and plays it on request. Show activates the panel, fills in the
 * localized labels, then selects the first video. Each selection callback plays a sound, moves the
 * play button level with the chosen button and stores which video is queued. PlaySelectedVideo
 * reads that stored value, marks the matching video as watched in the game options, then hands it
 * to the video canvas.
 */
using UnityEngine;

public class MenuHowToPlayView : MonoBehaviour {
    public GameObject canvas;

    public SpriteText textTitle;
    public UIRadioBtn buttonVid1;
    public UIRadioBtn buttonVid2;
    public UIRadioBtn buttonVid3;
    public UIRadioBtn buttonVid4;
    public SpriteText textSelectedDescription;
    public UIButton buttonPlay;

    /// <summary>
    /// Only the ButtonNSelected callbacks set this, and PlaySelectedVideo reads it, so it holds
    /// whichever video was selected last.
    /// </summary>
    private VideoCanvasView.VideoType vidQueued;

    public void Show() {
        gameObject.SetActive(true);

        Localize();

        // Button1Selected is called explicitly afterwards so the description, play button position
        // and queued video match the checked button.
        buttonVid1.Value = true;

        Button1Selected();
    }

    public void Hide() {
        gameObject.SetActive(false);
    }

    #region Button Callbacks
    public void Button1Selected()
    {
        AudioManager.Instance.PlaySFx(AudioManager.Instance.optionsMenuOptionViewSelected);
        // The play button follows the selected row by taking that radio button's world y.
        SetPlayButtonPosition(buttonVid1.transform.position.y);
        textSelectedDescription.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video1_Description);
        vidQueued = VideoCanvasView.VideoType.HowToPlay1;
    }

    public void Button2Selected()
    {
        AudioManager.Instance.PlaySFx(AudioManager.Instance.optionsMenuOptionViewSelected);
        SetPlayButtonPosition(buttonVid2.transform.position.y);
        textSelectedDescription.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video2_Description);
        vidQueued = VideoCanvasView.VideoType.HowToPlay2;
    }

    public void Button3Selected()
    {
        AudioManager.Instance.PlaySFx(AudioManager.Instance.optionsMenuOptionViewSelected);
        SetPlayButtonPosition(buttonVid3.transform.position.y);
        textSelectedDescription.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video3_Description);
        vidQueued = VideoCanvasView.VideoType.HowToPlay3;
    }

    public void Button4Selected()
    {
        AudioManager.Instance.PlaySFx(AudioManager.Instance.optionsMenuOptionViewSelected);
        SetPlayButtonPosition(buttonVid4.transform.position.y);
        textSelectedDescription.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video4_Description);
        vidQueued = VideoCanvasView.VideoType.HowToPlay4;
    }

    public void PlaySelectedVideo()
    {
        // Only the four how-to-play types set a watched flag; any other queued value skips the
        // switch but is still played.
        switch (vidQueued)
        {
            case VideoCanvasView.VideoType.HowToPlay1:
                GameOptions.Instance.HelpVideo1Watched = true;
                break;
            case VideoCanvasView.VideoType.HowToPlay2:
                GameOptions.Instance.HelpVideo2Watched = true;
                break;
            case VideoCanvasView.VideoType.HowToPlay3:
                GameOptions.Instance.HelpVideo3Watched = true;
                break;
            case VideoCanvasView.VideoType.HowToPlay4:
                GameOptions.Instance.HelpVideo4Watched = true;
                break;
        }

        VideoCanvasView.Instance.PlayVideo(vidQueued, true);
    }

    #endregion Button Callbacks

    protected void Localize()
    {
        textTitle.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Title);
        buttonPlay.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Play);
        buttonVid1.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video1_Title);
        buttonVid2.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video2_Title);
        buttonVid3.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video3_Title);
        buttonVid4.Text = Localization.GetString(Localization.StringKey.UI_MenuHowToPlayPanelView_Video4_Title);
    }

    protected void SetPlayButtonPosition(float yPos)
    {
        // transform.position returns a Vector3 struct, so y is changed on a local copy and
        // assigned back; x and z stay the same. For example, a button at (3, -1, 0) with yPos 2
        // moves to (3, 2, 0).
        Vector3 pPos = buttonPlay.transform.position;
        pPos.y = yPos;
        buttonPlay.transform.position = pPos;
    }
}
