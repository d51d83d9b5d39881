/// <summary>
/// The figures of the round being played, and the level chosen on the level screen.
/// </summary>
public class ZombieQModeManager {
	public static int killedCount;

	public static int headshots;

	public static float playTime;

	public static int curSelectLevel = 1;
}
