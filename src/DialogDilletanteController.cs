/*
 * Runs a dialog in which the active investigator picks one Ability, Spell or Clue item to discard
 * as the cost of using another item. LoadInventory stores the item to use, and Show then fills the
 * origin icon and a filtered list, preselects a first entry and slides both panels in. List taps
 * go through InventoryListItemSelected, which tracks the choice and toggles the confirm button.
 * Confirming discards the choice, reports the pending item as used and slides the panels out,
 * after which the hide callback deactivates the dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogDilletanteController : DialogBase
{
	public	SpriteText					textDescription;
	public	InventoryListView			inventoryList;
	public	GameObject					dialogParent;
	public	GameObject					inventoryParent;
	public	OriginDialogIconView			originView;
	
	private	InventoryItem				selectedItem;
	/// <summary>
	/// Must be set by LoadInventory before Show, because Show displays it in the origin icon and
	/// ConfirmDialog reports it as used.
	/// </summary>
	private	InventoryItem				pendingItemToUse;
	/// <summary>
	/// Stays false while Show preselects the first entry, so that automatic selection plays no
	/// selection sound; it becomes true once Show finishes.
	/// </summary>
	private	bool						isInitialized;
	/// <summary>
	/// Slide endpoints in local space: the dialog panel moves between y 17 and 0, and the inventory
	/// panel moves between y -12.5 and -7.9.
	/// </summary>
	private	Vector3						dialogShowPos		= new Vector3(0.0f, 0.0f, 0.0f);
	private	Vector3						dialogHidePos		= new Vector3(0.0f, 17.0f, 0.0f);
	private	Vector3						inventoryShowPos	= new Vector3(0.0f, -7.9f, 0.0f);
	private	Vector3						inventoryHidePos	= new Vector3(0.0f, -12.5f, 0.0f);
	/// <summary>
	/// Cleared and refilled on every Show, so entries from an earlier opening never remain.
	/// </summary>
	private 	List<InventoryItem>		discardableInventory = new List<InventoryItem>();

	void Start()
	{
		// Subscribed once, when Unity first runs Start, so list taps reach
		// InventoryListItemSelected on every later Show.
		inventoryList.ItemSelected += InventoryListItemSelected;
	}
	
	public void LoadInventory(InventoryItem itemToUse)
	{
		pendingItemToUse = itemToUse;
	}
	
	public override void Show ()
	{
		isInitialized = false;
		gameObject.SetActive(true);

		
		textDescription.Text = Localization.GetString(Localization.StringKey.UI_DialogDilletante_Title);
		textDescription.Text = Localization.GetString(Localization.StringKey.UI_DialogDilletante_Description);
		
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericShow);
		
		originView.LoadInventoryItem(pendingItemToUse);
		
		List<InventoryItem>		curInvestigatorItems	= GameModel.Instance.ActiveInvestigator.GetAllInventoryItems();
		
		textTitle.Text	= GameModel.Instance.ActiveInvestigator.GameTextTitle;
		
		discardableInventory.Clear();
		// Only Ability, Spell and Clue items can be picked for discard; items of any other type
		// never appear in the list.
		foreach(InventoryItem curItem in curInvestigatorItems)
		{
			if (curItem.Type == InventoryItem.InventoryType.Ability || curItem.Type == InventoryItem.InventoryType.Spell || curItem.Type == InventoryItem.InventoryType.Clue)
				discardableInventory.Add(curItem);
		}
		
		inventoryList.PopulateList(discardableInventory);
		
		inventoryList.DisableAllOutlines();
		buttonConfirm.gameObject.SetActive(false);
		// With at least one item, the first is preselected so confirm has a target; with none, the
		// selection is cleared to null and confirm stays hidden.
		if (discardableInventory.Count > 0)
		{
			InventoryListItemSelected(discardableInventory[0]);
			buttonConfirm.gameObject.SetActive(true);
		}
		else
		{
			InventoryListItemSelected(null);
		}
		
		AnimatePosition.Do(dialogParent,
						   EZAnimation.ANIM_MODE.FromTo,
						   dialogHidePos,
						   dialogShowPos,
						   EZAnimation.linear,
						   kDefaultShowDuration,
							0.0f,
						   null,
						   null);	
		AnimatePosition.Do(inventoryParent,
						   EZAnimation.ANIM_MODE.FromTo,
						   inventoryHidePos,
						   inventoryShowPos,
						   EZAnimation.linear,
						   kDefaultShowDuration,
							0.0f,
						   null,
						   null);
		isInitialized = true;
	
	}
	
	public override void CancelDialog ()
	{
		AnimateHide();	
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericCloseButton);
	}
	
	public override void ConfirmDialog ()
	{
		GameModel.Instance.ActiveInvestigator.InventoryDiscarded(selectedItem);
		GameModel.Instance.InventoryItemUsedByActiveInvestigator(pendingItemToUse);
		AnimateHide();
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericConfirmButton);
	}
	
	protected void InventoryListItemSelected(InventoryItem selected)
	{
		// A null selection hides confirm and clears selectedItem without touching the list's
		// highlight.
		if (selected == null)
		{
			buttonConfirm.gameObject.SetActive(false);
			selectedItem = selected;
			return;	
		}
		
		buttonConfirm.gameObject.SetActive(true);
		
		inventoryList.ShowInventoryItemSelected(selected);
		selectedItem = selected;
		if (isInitialized)
			AudioManager.Instance.PlaySFx(AudioManager.Instance.headerInventoryItemSelected);
	}
	
	protected override void AnimateHide ()
	{
		AudioManager.Instance.PlaySFx(AudioManager.Instance.dialogGenericHide);
		AnimatePosition.Do(dialogParent,
						   EZAnimation.ANIM_MODE.FromTo,
						   dialogShowPos,
						   dialogHidePos,
						   EZAnimation.linear,
						   kDefaultShowDuration,
							0.0f,
						   null,
						   null);	
		// Only this second animation carries the done callback, so the hide completion runs once;
		// both slides use the same duration and finish together.
		AnimatePosition.Do(inventoryParent,
						   EZAnimation.ANIM_MODE.FromTo,
						   inventoryShowPos,
						   inventoryHidePos,
						   EZAnimation.linear,
						   kDefaultShowDuration,
							0.0f,
						   null,
						   AnimationDelegateHideAnimationDone);
	}
	
	protected override void AnimationDelegateHideAnimationDone(EZAnimation anim)
	{
		// Returns the dialog root to its default position before deactivating it, then hands
		// control back to DialogViewController.
		gameObject.transform.localPosition = vDefaultPos;
		gameObject.SetActive(false);
		DialogViewController.Instance.DialogEnded(this);
	}
}
