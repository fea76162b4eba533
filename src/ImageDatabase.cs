/// <summary>
/// Picks the icons of the game's cards from their packed sprites.
/// </summary>
public static class ImageDatabase
{
	/// <summary>
	/// The effect icons hold one animation for each kind of item, in the order of InventoryType.
	/// </summary>
	public static void LoadEffectIconForInventory(InventoryItem item, PackedSprite sprite)
	{
		sprite.PlayAnim((int)item.Type);
	}
}
