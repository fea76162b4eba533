/// <summary>
/// A card's name, rule text and kind, where the kind's enum position is also its icon frame.
/// </summary>
public class InventoryItem
{
	public enum InventoryType
	{
		Item,
		Ally,
		Ability,
		Spell,
		Clue
	}

	public	string			Name;
	public	string			GameText;
	public	InventoryType	Type;

	public InventoryItem(string name, string gameText, InventoryType type)
	{
		Name		= name;
		GameText	= gameText;
		Type		= type;
	}
}
