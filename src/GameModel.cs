/// <summary>
/// The state of the game in play: the campaign and the investigator whose turn it is.
/// </summary>
public class GameModel
{
	static GameModel instance;
	public static GameModel Instance
	{
		get
		{
			if (instance == null)
				instance = new GameModel();
			return instance;
		}
	}

	public	Investigator	ActiveInvestigator;
	public	CampaignBase	Campaign;

	/// <summary>
	/// Spends the item: it leaves the investigator's inventory.
	/// </summary>
	public void InventoryItemUsedByInvestigator(InventoryItem item, Investigator investigator)
	{
		investigator.InventoryDiscarded(item);
	}

	public void InventoryItemUsedByActiveInvestigator(InventoryItem item)
	{
		InventoryItemUsedByInvestigator(item, ActiveInvestigator);
	}
}
