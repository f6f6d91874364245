/// <summary>
/// The one shared settings object: the player's balances and the game's switches.
/// </summary>
public class Config {
	public static Config SharedConfig = new Config();
	public int MyCoin = 0;
	public int MyHint = 0;
	public int MyBomb = 0;
	public int MyRefresh = 0;
	public int MyAddTime = 0;
	public bool IsChinese = false;
	public bool IsFullScreen = false;
	public bool SupportIAP = false;
}
