/// <summary>
/// Shared static game state that every script reads and writes: the game phase, the current level
/// index, target and enemy counts, player damage, the failure message and many flags. Being static,
/// it outlives any scene, so each new run must set back the values it relies on, as the tests do
/// for the sound and other flags.
/// </summary>
public static class GlobalScripts
{
	public enum GameState
	{
		GameReady,
		GamePlaying
	}

	public static GameState gameState;

	// 0 while playing, 1 on failure, 2 while paused.
	public static int Mode;

	public static int CurrLevelIndex;

	public static int LevelTargetCount;

	public static int initEnemyCount;

	public static int currEnemyHealth;

	public static float damage_player;

	public static string failedText;

	public static bool soundBool = true;

	public static bool Denstorny_flag = true;

	public static bool island_flag;

	public static bool landingBoxFlag;

	public static bool Levelsuccesflag;

	public static bool LanddingSuccesFlag;

	public static bool landdingfindFlag;

	public static bool changGGFlag;

	public static bool focusShowflag;

	public static bool inShowFlag;

	public static bool timebombflag;

	public static bool weelOpenflag;

	public static bool weapOkLocked;

	public static bool playerOnTriggerGround;

	public static bool playerFind;

	public static bool playerOnLand;

	public static bool useMissile;
}
