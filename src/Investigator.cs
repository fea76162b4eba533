using System.Collections.Generic;

public class Investigator
{
	public	string					GameTextTitle;
	private	List<InventoryItem>		inventory;

	public Investigator(string gameTextTitle, params InventoryItem[] items)
	{
		GameTextTitle	= gameTextTitle;
		inventory		= new List<InventoryItem>(items);
	}

	/// <summary>
	/// A copy, so callers may change the inventory while they walk the list.
	/// </summary>
	public List<InventoryItem> GetAllInventoryItems()
	{
		return new List<InventoryItem>(inventory);
	}

	public void InventoryDiscarded(InventoryItem item)
	{
		inventory.Remove(item);
	}
}
