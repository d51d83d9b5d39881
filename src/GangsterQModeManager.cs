/// <summary>
/// The figures of the round being played.
/// </summary>
public class GangsterQModeManager {
	public static int killedCount;

	public static int headshots;

	public static float playTime;
}
