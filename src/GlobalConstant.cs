/// <summary>
/// Game state shared between scenes and scripts.
/// </summary>
public static class GlobalConstant {

	/// <summary>
	/// EngineTest resets every field here to its type's default (0, 0f or false) through reflection
	/// before each test.
	/// </summary>
	public static int Mode;
	public static int currentLevel;
	public static int playerRank;
	public static float playerHealth;

	/// <summary>
	/// Guide points are expected to set these; the tests check hasAkey, isguide, passengerInCar,
	/// isTagChanged and isShootControlOn, among others.
	/// </summary>
	public static bool hasAkey;
	public static bool isShootControlOn;
	public static bool isguide;
	public static bool passengerInCar;
	public static bool isTagChanged;
	public static bool isBicepEquipment;
	public static bool isWeightEquipment;
	public static bool isFastRunnig;
	public static bool isGameOver;
	public static bool isEnemyFight;
	public static bool isOnGunShopingPoint;
	public static bool isWorngWay;
	public static bool isGameSuccess;
}
