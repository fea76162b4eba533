using UnityEngine;

/// <summary>
/// Shows, at the top of a dialog, the icon of the item the dialog is about.
/// </summary>
public class OriginDialogIconView : MonoBehaviour
{
	public	PackedSprite	imageIcon;

	public void LoadInventoryItem(InventoryItem item)
	{
		ImageDatabase.LoadEffectIconForInventory(item, imageIcon);
	}
}
