/*
 * Plays the campaign's intro video when the scene starts. Once the video reports Done, it clears
 * textures and loads the Loading scene after half a second. The Done subscription is made before
 * playback starts and removed in its handler, so the transition runs once.
 */
using UnityEngine;
using System.Collections;

public class IntroController : MonoBehaviour
{
    #region Object Lifetime

    void Start()
    {
        VideoCanvasView.Instance.Done += IntroVideoDone;
        
        // Cthulhu, Ithaqua and Nyarlathotep campaigns get their own intro, and any other campaign
        // plays the generic one.
        if(GameModel.Instance.Campaign.ID == CampaignBase.CampaignType.Cthulhu)
        {
            VideoCanvasView.Instance.PlayVideo(VideoCanvasView.VideoType.CthulhuIntro, true);
        }
        else if(GameModel.Instance.Campaign.ID == CampaignBase.CampaignType.Ithaqua)
        {
            VideoCanvasView.Instance.PlayVideo(VideoCanvasView.VideoType.IthaquaIntro, true);
        }
        else if(GameModel.Instance.Campaign.ID == CampaignBase.CampaignType.Nyarlathotep)
        {
            VideoCanvasView.Instance.PlayVideo(VideoCanvasView.VideoType.DPIntro, true);
        }
        else
        {
            VideoCanvasView.Instance.PlayVideo(VideoCanvasView.VideoType.Intro, true);
        }
    }

    #endregion

    #region Local Utility

    public IEnumerator CoroutineGoToLoadingScreen()
    {
        // Clear all resources to save room for mission
        ResourceWrapper.Instance.ClearAllTextures();

        // Wait for some time for player to read popup text.
        yield return new WaitForSeconds(0.5f);

        LevelLoader.LoadLevel("Loading");
    }

    #endregion

    #region Events

    protected void IntroVideoDone()
    {
        VideoCanvasView.Instance.Done -= IntroVideoDone;
        StartCoroutine(CoroutineGoToLoadingScreen());
    }

    #endregion
}
