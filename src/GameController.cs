/// <summary>
/// The race's state, read by the rival cars every frame; both flags stay false until the scene sets them.
/// </summary>
public class GameController {

	private static GameController instance = new GameController();
	public bool isplayingScene;
	public bool ismenuScene;

	public static GameController GetInstance () {
		return instance;
	}
}
