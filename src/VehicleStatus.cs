/// <summary>
/// Whose vehicle it is, the AI's or the player's; AI, the first value, is the default.
/// </summary>
public enum VehicleStatus {
	AI,
	Player
}
