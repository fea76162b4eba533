using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pages through the help images, numbered from 1 under Help/ in Resources.
/// </summary>
public class HelpViewController : MonoBehaviour
{
	const string	kHelpPageResource	= "Help/HelpPage";

	public delegate void DelegateClose();
	public event DelegateClose Close;

	public	Material			matPage;

	private	List<Texture>		pages			= new List<Texture>();
	private	int					currentIndex;

	/// <summary>
	/// Setting it shows that page, kept within the pages loaded.
	/// </summary>
	public int CurrentHelpIndex
	{
		get { return currentIndex; }
		set
		{
			currentIndex = Mathf.Clamp(value, 0, pages.Count - 1);
			matPage.mainTexture = pages[currentIndex];
		}
	}

	public void PopulateList()
	{
		pages.Clear();
		Texture page;
		while ((page = Resources.Load(kHelpPageResource + (pages.Count + 1)) as Texture) != null)
			pages.Add(page);
	}

	public void CleanupMemory()
	{
		pages.Clear();
		matPage.mainTexture = null;
	}

	public void ButtonPreviousSelected()
	{
		CurrentHelpIndex = currentIndex - 1;
	}

	public void ButtonNextSelected()
	{
		CurrentHelpIndex = currentIndex + 1;
	}

	public void ButtonCloseSelected()
	{
		if (Close != null)
			Close();
	}
}
