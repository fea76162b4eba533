/// <summary>
/// Records which of the four campaigns is being played, fixed when it is made.
/// </summary>
public class CampaignBase
{
	public enum CampaignType
	{
		Base,
		Cthulhu,
		Ithaqua,
		Nyarlathotep
	}

	public	CampaignType	ID;

	public CampaignBase(CampaignType id)
	{
		ID = id;
	}
}
