/// <summary>
/// One shared set of flags, created on first access, recording which help videos were watched.
/// </summary>
public class GameOptions
{
	static GameOptions instance;
	public static GameOptions Instance
	{
		get
		{
			if (instance == null)
				instance = new GameOptions();
			return instance;
		}
	}

	public	bool	HelpVideo1Watched;
	public	bool	HelpVideo2Watched;
	public	bool	HelpVideo3Watched;
	public	bool	HelpVideo4Watched;
}
