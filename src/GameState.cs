/// <summary>
/// States stored by GameR.SetGameState and printed by Host's show action.
/// </summary>
public enum GameState {
	MENU,
	PAUSE,
	PROGRESS,
	QGAMEOVER
}
