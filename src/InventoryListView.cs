using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A list of inventory items; tapping an entry raises ItemSelected with its item.
/// </summary>
public class InventoryListView : MonoBehaviour
{
	public delegate void DelegateSelected(InventoryItem selected);
	public event DelegateSelected ItemSelected;

	public	List<InventoryItem>		Entries			= new List<InventoryItem>();
	/// <summary>
	/// The outlined entry, or null when none is.
	/// </summary>
	public	InventoryItem			OutlinedItem;

	public void PopulateList(List<InventoryItem> items)
	{
		Entries = new List<InventoryItem>(items);
	}

	public void DisableAllOutlines()
	{
		OutlinedItem = null;
	}

	public void ShowInventoryItemSelected(InventoryItem item)
	{
		OutlinedItem = item;
	}

	public void EntryTapped(int index)
	{
		if (ItemSelected != null)
			ItemSelected(Entries[index]);
	}
}
