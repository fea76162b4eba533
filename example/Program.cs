// Plays the host's part: makes the objects a scene would hold, sends Awake, Start and Update as the
// engine does, taps the buttons and list entries by their handlers, and prints what each screen shows.
using System;
using UnityEngine;

// Each manager's Awake, run by AddComponent inside Scene.Make, sets its static Instance. Dialogs
// play sounds through AudioManager.Instance and queue through DialogViewController.Instance, so
// these must be made before any dialog.
Scene.Make<AudioManager>("AudioManager");
DialogViewController dialogs = Scene.Make<DialogViewController>("DialogViewController");
Scene.Make<VideoCanvasView>("VideoCanvasView");
// Kept so that its Update can be sent by hand in step 8, since nothing else runs Update here.
ResourceWrapper resources = Scene.Make<ResourceWrapper>("ResourceWrapper");

// One item of each of the five InventoryType kinds, plus a second Item. The order passed to the
// investigator is the order every inventory print follows.
InventoryItem lantern = new InventoryItem("Lantern", "Gain a die on any task.", InventoryItem.InventoryType.Item);
InventoryItem sister = new InventoryItem("Sister of Mercy", "Heal 1 stamina each turn.", InventoryItem.InventoryType.Ally);
InventoryItem luck = new InventoryItem("Lucky", "Reroll one die once a turn.", InventoryItem.InventoryType.Ability);
InventoryItem ward = new InventoryItem("Ward", "Cancel a monster's attack.", InventoryItem.InventoryType.Spell);
InventoryItem clue = new InventoryItem("Clue", "Reroll any dice.", InventoryItem.InventoryType.Clue);
InventoryItem whisky = new InventoryItem("Whisky", "Heal 2 sanity.", InventoryItem.InventoryType.Item);
Investigator professor = new Investigator("The Professor", lantern, sister, luck, ward, clue, whisky);
// The discard dialog spends from this active investigator, and in step 6 the intro picks its video
// from this campaign.
GameModel.Instance.ActiveInvestigator = professor;
GameModel.Instance.Campaign = new CampaignBase(CampaignBase.CampaignType.Cthulhu);

void Print(string what, object shown) => Console.WriteLine("  " + what + ": " + shown);
// Reads a copy of the inventory, so it shows the state left by each confirm.
void PrintInventory() => Print("inventory", string.Join(", ", professor.GetAllInventoryItems().ConvertAll(item => item.Name)));

Console.WriteLine("1. Circular progress");
CircularProgressView progress = Scene.Make<CircularProgressView>("CircularProgressView");
// Eleven frames, indices 0 to 10, are given before Start is sent. The tests expect 0.47 to show
// frame 4 and 0.49 frame 5, while 1.5 clamps to 10 and -0.2 clamps to 0.
progress.imageCircleIcon.animations = new UVAnimation[11];
progress.gameObject.SendMessage("Start");
foreach (float percent in new[] { 0.47f, 0.49f, 1.5f, -0.2f })
{
	progress.SetPercent(percent);
	Print("frame for " + percent, progress.imageCircleIcon.CurAnimIndex);
}

Console.WriteLine("2. Discard-to-use dialog");
DialogDilletanteController dilettante = Scene.Make<DialogDilletanteController>("DialogDilletante");
dilettante.gameObject.SendMessage("Start");
// Whisky is the item waiting to be used. The list offers only abilities, spells and clues, here
// Lucky, Ward and Clue, and the first of them is outlined.
dilettante.LoadInventory(whisky);
dialogs.ShowDialog(dilettante);
Print("title", dilettante.textTitle.Text);
Print("description", dilettante.textDescription.Text);
Print("icon frame", dilettante.originView.imageIcon.CurAnimIndex);
Print("entries", string.Join(", ", dilettante.inventoryList.Entries.ConvertAll(item => item.Name)));
Print("outlined", dilettante.inventoryList.OutlinedItem.Name);
// Index 2 is Clue, which becomes outlined and plays the item-selected sound.
dilettante.inventoryList.EntryTapped(2);
Print("outlined", dilettante.inventoryList.OutlinedItem.Name);
Print("confirm shown", dilettante.buttonConfirm.gameObject.activeSelf);
// AnimatePosition.Do ends the slide at once and runs the hide delegate, so the dialog is already
// inactive on the next line. Clue and Whisky both leave the inventory, which keeps Lantern, Sister
// of Mercy, Lucky and Ward.
dilettante.ConfirmDialog();
Print("dialog shown", dilettante.gameObject.activeSelf);
PrintInventory();

Console.WriteLine("3. Help dialog");
DialogHelpDialog help = Scene.Make<DialogHelpDialog>("DialogHelpDialog");
dialogs.ShowDialog(help);
// Each page is a texture named by its resource path, so the first one reads Help/HelpPage1.
Print("page", help.helpController.matPage.mainTexture.name);
help.helpController.ButtonNextSelected();
Print("page", help.helpController.matPage.mainTexture.name);
// Close hides the dialog and releases the page textures, so the material's texture becomes null.
help.helpController.ButtonCloseSelected();
Print("dialog shown", help.gameObject.activeSelf);
Print("page freed", help.helpController.matPage.mainTexture == null);
// Reopening shows page 2, the page last viewed. Previous then goes back to page 1, and at page 1
// it would stay put because the index is clamped.
dialogs.ShowDialog(help);
Print("page on reopening", help.helpController.matPage.mainTexture.name);
help.helpController.ButtonPreviousSelected();
Print("page", help.helpController.matPage.mainTexture.name);
// Ends the dialog so that no dialog is open when step 4 begins.
help.CancelDialog();

Console.WriteLine("4. Instant-use dialog, with the video prompt of job 5 queued behind it");
DialogInstantUseInventoryController instantUse = Scene.Make<DialogInstantUseInventoryController>("DialogInstantUse");
DialogVideoTutorial videoPrompt = Scene.Make<DialogVideoTutorial>("DialogVideoTutorial");
// A made object starts active, so this one must be turned off to read as hidden while it waits in
// the queue.
videoPrompt.gameObject.SetActive(false);
instantUse.LoadModel(ward, professor);
dialogs.ShowDialog(instantUse);
videoPrompt.LoadModel(VideoCanvasView.VideoType.HowToPlay3);
// The instant-use dialog is still open, so this prompt is queued instead of shown.
dialogs.ShowDialog(videoPrompt);
Print("title", instantUse.textTitle.Text);
Print("text", instantUse.textDescription.Text);
// Ward is a Spell, the fourth InventoryType, so both icons show frame 3.
Print("effect icon frame", instantUse.imageEffect.CurAnimIndex);
Print("origin icon frame", instantUse.dialogIconView.imageIcon.CurAnimIndex);
Print("video prompt shown", videoPrompt.gameObject.activeSelf);
// Spends Ward from the professor, which leaves Lantern, Sister of Mercy and Lucky. The end of this
// dialog then shows the queued video prompt.
instantUse.ConfirmDialog();
PrintInventory();

Console.WriteLine("5. Video tutorial prompt");
Print("video prompt shown", videoPrompt.gameObject.activeSelf);
Print("title", videoPrompt.textTitle.Text);
Print("buttons", videoPrompt.buttonConfirm.Text + " / " + videoPrompt.buttonCancel.Text);
// Showing the prompt has already marked video 3 as watched, before any confirm.
Print("video 3 watched", GameOptions.Instance.HelpVideo3Watched);
// Plays HowToPlay3.mp4 and ends the prompt, so the next ShowDialog is not queued.
videoPrompt.ConfirmDialog();
videoPrompt.LoadModel(VideoCanvasView.VideoType.HowToPlay1);
dialogs.ShowDialog(videoPrompt);
videoPrompt.CancelDialog();
// Video 1 was marked when its prompt was shown. This prints whether the mark is still set after
// the cancel.
Print("video 1 watched after opening and cancelling", GameOptions.Instance.HelpVideo1Watched);

Console.WriteLine("6. Intro");
// With the Cthulhu campaign set above, this plays CthulhuIntro.mp4 and then loads the Loading
// level.
Scene.Make<IntroController>("IntroController").gameObject.SendMessage("Start");

Console.WriteLine("7. How to play menu");
MenuHowToPlayView howToPlay = Scene.Make<MenuHowToPlayView>("MenuHowToPlayView");
// The rows are placed by hand because made objects start at the origin. The play button takes the
// chosen row's y and keeps its own x and z.
howToPlay.buttonVid1.transform.position = new Vector3(-4.0f, 3.0f, 0.0f);
howToPlay.buttonVid2.transform.position = new Vector3(-4.0f, 1.0f, 0.0f);
howToPlay.buttonVid3.transform.position = new Vector3(-4.0f, -1.0f, 0.0f);
howToPlay.buttonVid4.transform.position = new Vector3(-4.0f, -3.0f, 0.0f);
howToPlay.buttonPlay.transform.position = new Vector3(5.0f, 0.0f, -1.0f);
howToPlay.Show();
Print("title", howToPlay.textTitle.Text);
Print("videos", string.Join(", ", howToPlay.buttonVid1.Text, howToPlay.buttonVid2.Text, howToPlay.buttonVid3.Text, howToPlay.buttonVid4.Text));
Print("description", howToPlay.textSelectedDescription.Text);
Print(howToPlay.buttonPlay.Text + " button at", howToPlay.buttonPlay.transform.position);
// Moves the play button to (5.0, -3.0, -1.0), the fourth row's height.
howToPlay.Button4Selected();
Print("description", howToPlay.textSelectedDescription.Text);
Print(howToPlay.buttonPlay.Text + " button at", howToPlay.buttonPlay.transform.position);
// Plays HowToPlay4.mp4 and marks video 4 as watched.
howToPlay.PlaySelectedVideo();
Print("video 4 watched", GameOptions.Instance.HelpVideo4Watched);
howToPlay.Hide();

Console.WriteLine("8. More games");
MenuMoreGamesView moreGames = Scene.Make<MenuMoreGamesView>("MenuMoreGamesView");
// Only queues the ad texture, which appears on the Update sent next.
moreGames.Show(MenuMoreGamesView.MoreGamesType.HTMF);
resources.gameObject.SendMessage("Update");
Print("ad image", moreGames.matAdImage.mainTexture.name);
moreGames.AdTapped();
// Queues the ES ad, but Hide drops that waiting request, so the Update below does not apply it.
moreGames.Show(MenuMoreGamesView.MoreGamesType.ESBoardGame);
moreGames.Hide();
resources.gameObject.SendMessage("Update");
Print("ad image after hiding before it loaded", moreGames.matAdImage.mainTexture.name);
// Shown again, the request survives until the Update, which sets Ads/AdES.
moreGames.Show(MenuMoreGamesView.MoreGamesType.ESBoardGame);
resources.gameObject.SendMessage("Update");
Print("ad image", moreGames.matAdImage.mainTexture.name);
moreGames.AdTapped();
