/*
 * Fills a dictionary on the first lookup only and answers each StringKey by its enum name. Every
 * later call reads the same cached dictionary, so edits to the file are not seen after that first
 * load.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Reads the game's texts, one Key=Text line each, from the strings file under Resources.
/// </summary>
public static class Localization
{
	public enum StringKey
	{
		UI_DialogDilletante_Title,
		UI_DialogDilletante_Description,
		UI_DialogVideo_Basics,
		UI_DialogVideo_Map,
		UI_DialogVideo_HUD,
		UI_DialogVideo_Advanced,
		UI_DialogVideo_Cancel,
		UI_DialogVideo_Confirm,
		UI_MenuHowToPlayPanelView_Title,
		UI_MenuHowToPlayPanelView_Play,
		UI_MenuHowToPlayPanelView_Video1_Title,
		UI_MenuHowToPlayPanelView_Video2_Title,
		UI_MenuHowToPlayPanelView_Video3_Title,
		UI_MenuHowToPlayPanelView_Video4_Title,
		UI_MenuHowToPlayPanelView_Video1_Description,
		UI_MenuHowToPlayPanelView_Video2_Description,
		UI_MenuHowToPlayPanelView_Video3_Description,
		UI_MenuHowToPlayPanelView_Video4_Description
	}

	const string	kStringsResource	= "Strings";

	static Dictionary<string, string>	strings;

	public static string GetString(StringKey key)
	{
		if (strings == null)
		{
			strings = new Dictionary<string, string>();
			TextAsset file = (TextAsset)Resources.Load(kStringsResource);
			// Splitting on '\n' alone leaves a '\r' at each Windows line end, so that '\r' is
			// trimmed from the text.
			foreach (string line in file.text.Split('\n'))
			{
				int split = line.IndexOf('=');
				// Skips any line with no equals sign or with one at the start. A key that appears
				// twice takes the later line's text.
				if (split > 0)
					strings[line.Substring(0, split)] = line.Substring(split + 1).TrimEnd('\r');
			}
		}
		// A key absent from the file throws KeyNotFoundException instead of returning null.
		return strings[key.ToString()];
	}
}
