/// <summary>
/// Five serializable states with values zero to four; Idle, being zero, is the default.
/// </summary>
[System.Serializable]
public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}
