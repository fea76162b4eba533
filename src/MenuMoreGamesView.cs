/*
 * Shows one of two ad panels. Show activates the view, remembers the chosen type and asks
 * ResourceWrapper to put that type's texture on matAdImage; Hide deactivates the view and
 * withdraws the material's pending texture request. AdTapped opens the link for whichever type
 * Show last received.
 */
using UnityEngine;

public class MenuMoreGamesView : MonoBehaviour
{
	public enum MoreGamesType
	{
		HTMF,
		ESBoardGame
	}

	const string		kHTMFResource			= "Ads/AdHTMF";
	const string		kElderSignResource		= "Ads/AdES";
	
		  MoreGamesType	curLoadedType;
	
	public GameObject		adImageGraphic;
	public UIButton		buttonTapArea;
	public Material		matAdImage;
	public GameObject		fenvibexLogo;
	
	public void Show(MoreGamesType toShow)
	{
		gameObject.SetActive(true);
		
		curLoadedType = toShow;
		ResourceWrapper.Instance.SetMaterialTexture(GetResourcePathForAdType(toShow), matAdImage);
	}
	
	public void Hide()
	{
		gameObject.SetActive(false);
		ResourceWrapper.Instance.RemoveMaterialFromTextureRequests(matAdImage);
	}
	
	public void AdTapped()
	{
		switch(curLoadedType)
		{
			case MoreGamesType.HTMF:
				Application.OpenURL("market://details?id=com.example.htmf");
				break;
			
			case MoreGamesType.ESBoardGame:
				Application.OpenURL("http://www.boardgames.example/edge_minisite.asp?eidm=168");
				break;
		}
	}
	
	/// <summary>
	/// Maps each ad type to its resource path under Ads, which ResourceWrapper loads as a texture.
	/// </summary>
	protected string GetResourcePathForAdType(MoreGamesType idToLoad)
	{
		switch(idToLoad)
		{
			case MoreGamesType.HTMF:
				return kHTMFResource;
			
			case MoreGamesType.ESBoardGame:
				return kElderSignResource;
			
			default:
				break;
		}
		
		// A type with no case here yields an empty path.
		return string.Empty;
	}
}
