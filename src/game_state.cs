/// <summary>
/// Eight serializable states with implicit values from zero; tee_put, being first, is the default.
/// </summary>
[System.Serializable]
public enum game_state
{
	tee_put,
	prepare,
	input_state,
	shot_anim,
	ball_going,
	pre_put,
	victory,
	bad_shot,
}
