/// <summary>
/// Holds what outlives a scene: the album picture's name, the album choice, the ad counter and
/// whether the exit dialog is up.
/// </summary>
public class GameManager
{
	static GameManager instance;
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
				instance = new GameManager ();
			return instance;
		}
	}

	public string PicName = string.Empty;
	public int Pic_Val;
	public int Addnmbr;
	public bool b_ExitDialogEnable;
}
