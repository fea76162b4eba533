/*
 * xUnit tests that build the scene's managers with Scene.Make and check the views' fields and the
 * text printed to the console. The constructor redirects Console.Out into a buffer and Dispose
 * restores it, so the assertions can compare exact printed lines. The static Instance fields and
 * the GameModel and GameOptions singletons are shared between tests, so parallel runs are turned
 * off and the watched flags are reset for each test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test makes the managers a scene holds and reads what the host would show: the objects'
/// state and what the devices printed.
/// </summary>
public class JobTests : IDisposable
{
	/// <summary>
	/// Collects everything printed during one test, with one line per sound, video, URL or level
	/// load.
	/// </summary>
	readonly StringWriter shown = new StringWriter();
	readonly TextWriter console = Console.Out;
	/// <summary>
	/// Made for each test, and its Awake replaces the static Instance, so a dialog left open by an
	/// earlier test cannot hold up the queue.
	/// </summary>
	readonly DialogViewController dialogs = Scene.Make<DialogViewController>("DialogViewController");
	readonly ResourceWrapper resources = Scene.Make<ResourceWrapper>("ResourceWrapper");
	/// <summary>
	/// One item of each InventoryType, new for each test. The lists compare by reference, so the
	/// assertions need these same objects.
	/// </summary>
	readonly InventoryItem whisky = new InventoryItem("Whisky", "Heal 2 sanity.", InventoryItem.InventoryType.Item);
	readonly InventoryItem ally = new InventoryItem("Ally", "Heal 1 stamina.", InventoryItem.InventoryType.Ally);
	readonly InventoryItem luck = new InventoryItem("Lucky", "Reroll a die.", InventoryItem.InventoryType.Ability);
	readonly InventoryItem ward = new InventoryItem("Ward", "Cancel an attack.", InventoryItem.InventoryType.Spell);
	readonly InventoryItem clue = new InventoryItem("Clue", "Reroll any dice.", InventoryItem.InventoryType.Clue);

	public JobTests()
	{
		// Made before any dialog or intro runs, because those reach AudioManager.Instance and
		// VideoCanvasView.Instance.
		Scene.Make<AudioManager>("AudioManager");
		Scene.Make<VideoCanvasView>("VideoCanvasView");
		// GameOptions lives for the whole run, so flags set by an earlier test would leak in
		// without this reset.
		GameOptions.Instance.HelpVideo1Watched = GameOptions.Instance.HelpVideo2Watched = GameOptions.Instance.HelpVideo3Watched = GameOptions.Instance.HelpVideo4Watched = false;
		// Redirected after setup, so only what the test itself triggers is captured.
		Console.SetOut(shown);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	string[] Watched()
	{
		GameOptions o = GameOptions.Instance;
		// Appending an empty string turns each flag into "True" or "False", so the result compares
		// with string arrays.
		return new[] { o.HelpVideo1Watched + "", o.HelpVideo2Watched + "", o.HelpVideo3Watched + "", o.HelpVideo4Watched + "" };
	}

	/// <summary>
	/// Eleven frames give indices 0 to 10. The cases check that 0.47 stays at 4 while 0.49 reaches
	/// 5, and that values outside 0 to 1 clamp to the ends.
	/// </summary>
	[Theory]
	[InlineData(0.47f, 4)]
	[InlineData(0.49f, 5)]
	[InlineData(1.5f, 10)]
	[InlineData(-0.2f, 0)]
	public void CircularProgressShowsFrameRoundedUpFromEightTenthsAndClamped(float percent, int frame)
	{
		CircularProgressView progress = Scene.Make<CircularProgressView>("CircularProgressView");
		// The frames must be set before Start is sent, as step 1 of the example also does.
		progress.imageCircleIcon.animations = new UVAnimation[11];
		progress.gameObject.SendMessage("Start");
		progress.SetPercent(percent);
		Assert.Equal(frame, progress.imageCircleIcon.CurAnimIndex);
	}

	[Fact]
	public void DiscardDialogListsAbilitiesSpellsAndCluesDiscardsTheTappedOneAndSpendsThePendingItem()
	{
		// Set anew because the GameModel singleton is shared between tests.
		GameModel.Instance.ActiveInvestigator = new Investigator("The Professor", whisky, ally, luck, ward, clue);
		DialogDilletanteController dialog = Scene.Make<DialogDilletanteController>("DialogDilletante");
		dialog.gameObject.SendMessage("Start");
		dialog.LoadInventory(whisky);
		dialogs.ShowDialog(dialog);
		Assert.Equal("The Professor", dialog.textTitle.Text);
		Assert.Equal("Discard an ability, spell or clue to use this item.", dialog.textDescription.Text);
		// Only the Ability, Spell and Clue kinds are listed, in inventory order, so Whisky and
		// Ally are left out.
		Assert.Equal(new[] { luck, ward, clue }, dialog.inventoryList.Entries);
		// The first entry is outlined as soon as the dialog is shown.
		Assert.Same(luck, dialog.inventoryList.OutlinedItem);
		dialog.inventoryList.EntryTapped(1);
		Assert.Same(ward, dialog.inventoryList.OutlinedItem);
		dialog.ConfirmDialog();
		Assert.False(dialog.gameObject.activeSelf);
		// From Whisky, Ally, Lucky, Ward and Clue, the confirm removes both the tapped Ward and
		// the Whisky the dialog was loaded with.
		Assert.Equal(new[] { ally, luck, clue }, GameModel.Instance.ActiveInvestigator.GetAllInventoryItems());
		// Each sound prints its clip's name, which Scene.Make took from the field name. The hide
		// sound comes before the confirm sound because ConfirmDialog calls AnimateHide first.
		Assert.Equal("Sound: dialogGenericShow\nSound: headerInventoryItemSelected\nSound: dialogGenericHide\nSound: dialogGenericConfirmButton\n", shown.ToString());
	}

	[Fact]
	public void DiscardDialogWithNothingToDiscardKeepsConfirmHidden()
	{
		// Neither item is an ability, spell or clue, so the list is empty.
		GameModel.Instance.ActiveInvestigator = new Investigator("The Professor", whisky, ally);
		DialogDilletanteController dialog = Scene.Make<DialogDilletanteController>("DialogDilletante");
		dialog.gameObject.SendMessage("Start");
		dialog.LoadInventory(whisky);
		dialogs.ShowDialog(dialog);
		Assert.Empty(dialog.inventoryList.Entries);
		Assert.False(dialog.buttonConfirm.gameObject.activeSelf);
	}

	[Fact]
	public void HelpDialogSlidesOffFreesThePagesAndReopensAtThePageLastViewed()
	{
		DialogHelpDialog help = Scene.Make<DialogHelpDialog>("DialogHelpDialog");
		dialogs.ShowDialog(help);
		// The page names come from the files found under Resources/Help beside the test assembly.
		Assert.Equal("Help/HelpPage1", help.helpController.matPage.mainTexture.name);
		help.helpController.ButtonNextSelected();
		help.helpController.ButtonCloseSelected();
		Assert.False(help.gameObject.activeSelf);
		// Closing releases the page texture, not just the dialog.
		Assert.Null(help.helpController.matPage.mainTexture);
		dialogs.ShowDialog(help);
		// Reopens at index 1, the page viewed before closing.
		Assert.Equal("Help/HelpPage2", help.helpController.matPage.mainTexture.name);
		// Cancelling ends the dialog through the same hide delegate that closing uses.
		help.CancelDialog();
		Assert.False(help.gameObject.activeSelf);
	}

	[Fact]
	public void InstantUseDialogShowsTheItemAndConfirmSpendsItForTheInvestigatorGiven()
	{
		// Both investigators hold Ward, so the assertions show which one the confirm spent from.
		Investigator other = new Investigator("The Nun", ward, clue);
		GameModel.Instance.ActiveInvestigator = new Investigator("The Professor", ward);
		DialogInstantUseInventoryController dialog = Scene.Make<DialogInstantUseInventoryController>("DialogInstantUse");
		dialog.LoadModel(ward, other);
		dialogs.ShowDialog(dialog);
		Assert.Equal("Ward", dialog.textTitle.Text);
		Assert.Equal("Cancel an attack.", dialog.textDescription.Text);
		// Spell is the fourth InventoryType, which is frame 3.
		Assert.Equal((int)InventoryItem.InventoryType.Spell, dialog.imageEffect.CurAnimIndex);
		Assert.Equal((int)InventoryItem.InventoryType.Spell, dialog.dialogIconView.imageIcon.CurAnimIndex);
		dialog.ConfirmDialog();
		Assert.Equal(new[] { clue }, other.GetAllInventoryItems());
		Assert.Equal(new[] { ward }, GameModel.Instance.ActiveInvestigator.GetAllInventoryItems());
	}

	[Fact]
	public void VideoPromptTitlesTheVideoMarksOnlyItWatchedAndConfirmPlaysIt()
	{
		DialogVideoTutorial dialog = Scene.Make<DialogVideoTutorial>("DialogVideoTutorial");
		dialog.LoadModel(VideoCanvasView.VideoType.HowToPlay2);
		dialogs.ShowDialog(dialog);
		Assert.Equal("The Map", dialog.textTitle.Text);
		Assert.Equal("Watch", dialog.buttonConfirm.Text);
		Assert.Equal("Not Now", dialog.buttonCancel.Text);
		// Only video 2 is marked, and the mark is already set once the prompt is shown.
		Assert.Equal(new[] { "False", "True", "False", "False" }, Watched());
		dialog.ConfirmDialog();
		// Contains is used because the sounds are printed too.
		Assert.Contains("Video: HowToPlay2.mp4", shown.ToString());
	}

	/// <summary>
	/// Each case pairs a campaign with its intro file, named after VideoType plus ".mp4", so
	/// Nyarlathotep maps to DPIntro.
	/// </summary>
	[Theory]
	[InlineData(CampaignBase.CampaignType.Base, "Intro.mp4")]
	[InlineData(CampaignBase.CampaignType.Cthulhu, "CthulhuIntro.mp4")]
	[InlineData(CampaignBase.CampaignType.Ithaqua, "IthaquaIntro.mp4")]
	[InlineData(CampaignBase.CampaignType.Nyarlathotep, "DPIntro.mp4")]
	public void IntroPlaysTheCampaignsVideoThenLoadsTheLoadingLevel(CampaignBase.CampaignType campaign, string video)
	{
		GameModel.Instance.Campaign = new CampaignBase(campaign);
		Scene.Make<IntroController>("IntroController").gameObject.SendMessage("Start");
		// The whole output is compared, so the intro plays no sound, and the video must come
		// before the level load.
		Assert.Equal("Video: " + video + " (CancelOnInput)\nLoad level: Loading\n", shown.ToString());
	}

	[Fact]
	public void HowToPlayMenuDescribesTheChosenVideoMovesPlayToItsRowAndMarksOnlyItWatched()
	{
		MenuHowToPlayView menu = Scene.Make<MenuHowToPlayView>("MenuHowToPlayView");
		// Only the third row and the play button are placed, because only those positions are
		// checked.
		menu.buttonVid3.transform.position = new Vector3(-4.0f, -1.0f, 0.0f);
		menu.buttonPlay.transform.position = new Vector3(5.0f, 3.0f, -1.0f);
		menu.Show();
		Assert.Equal("How to Play", menu.textTitle.Text);
		Assert.Equal("Learn the turn, the dice and the cards.", menu.textSelectedDescription.Text);
		menu.Button3Selected();
		Assert.Equal("Read the heads-up display and your inventory.", menu.textSelectedDescription.Text);
		// The play button takes button 3's y and keeps its own x and z.
		Assert.Equal("(5.0, -1.0, -1.0)", menu.buttonPlay.transform.position.ToString());
		menu.PlaySelectedVideo();
		Assert.Equal(new[] { "False", "False", "True", "False" }, Watched());
		// EndsWith is used because sounds may be printed before the video line.
		Assert.EndsWith("Video: HowToPlay3.mp4 (CancelOnInput)\n", shown.ToString());
	}

	[Fact]
	public void MoreGamesShowsTheAdOnUpdateAndATapOpensItsPage()
	{
		MenuMoreGamesView menu = Scene.Make<MenuMoreGamesView>("MenuMoreGamesView");
		menu.Show(MenuMoreGamesView.MoreGamesType.ESBoardGame);
		resources.gameObject.SendMessage("Update");
		// The texture appears only after Update runs, and its name is the resource path.
		Assert.Equal("Ads/AdES", menu.matAdImage.mainTexture.name);
		menu.AdTapped();
		// The output is exactly one line, so neither Show nor the tap plays a sound.
		Assert.Equal("Open URL: http://www.boardgames.example/edge_minisite.asp?eidm=168\n", shown.ToString());
	}

	[Fact]
	public void HiddenAdDropsItsWaitingTextureRequest()
	{
		MenuMoreGamesView menu = Scene.Make<MenuMoreGamesView>("MenuMoreGamesView");
		menu.Show(MenuMoreGamesView.MoreGamesType.HTMF);
		// Hide comes before the Update that would have set the texture, so the request must
		// already be gone.
		menu.Hide();
		resources.gameObject.SendMessage("Update");
		Assert.Null(menu.matAdImage.mainTexture);
	}

	[Fact]
	public void DialogQueuedBehindAnotherIsShownWhenTheFirstEnds()
	{
		DialogVideoTutorial first = Scene.Make<DialogVideoTutorial>("First");
		DialogVideoTutorial second = Scene.Make<DialogVideoTutorial>("Second");
		// Made objects start active, so the queued dialog must be turned off to show that it is
		// still waiting.
		second.gameObject.SetActive(false);
		dialogs.ShowDialog(first);
		dialogs.ShowDialog(second);
		// Still inactive because the first dialog holds the controller, so this one was only
		// queued.
		Assert.False(second.gameObject.activeSelf);
		// The hide completes at once, so DialogEnded shows the second dialog before the next line.
		first.CancelDialog();
		Assert.False(first.gameObject.activeSelf);
		Assert.True(second.gameObject.activeSelf);
	}
}
