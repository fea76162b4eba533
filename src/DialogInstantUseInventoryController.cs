/*
 * Shows a confirmation dialog for using one inventory item on behalf of a given investigator.
 * LoadModel must run before Show, since Show reads the item's name, game text, effect icon and
 * origin icon; confirming reports the item as used by that investigator before the base confirm
 * handling runs.
 */
using UnityEngine;

public class DialogInstantUseInventoryController : DialogBase
{

	public SpriteText		textDescription;
	public OriginDialogIconView	dialogIconView;
	public PackedSprite		imageEffect;
	
	private	InventoryItem	inventoryItemToUse;
	private	Investigator	usingInvestigator;
	
	public void LoadModel(InventoryItem toLoad, Investigator originInvestigator)
	{
		inventoryItemToUse	= toLoad;
		usingInvestigator	= originInvestigator;
	}

	public override void ConfirmDialog ()
	{
		GameModel.Instance.InventoryItemUsedByInvestigator(inventoryItemToUse, usingInvestigator);
		base.ConfirmDialog ();
	}
	
	public override void CancelDialog ()
	{
		base.CancelDialog ();
	}
	
	public override void Show ()
	{
		base.Show ();
		
		//Load icon for card effect
		ImageDatabase.LoadEffectIconForInventory(inventoryItemToUse, imageEffect);

		textTitle.Text	= inventoryItemToUse.Name;
		textDescription.Text = inventoryItemToUse.GameText;

		//Load icon for image context
		dialogIconView.LoadInventoryItem(inventoryItemToUse);
	}
}
