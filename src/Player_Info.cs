/// <summary>
/// Handler of GameController.Player_Updated_Info: "fps" or "chrt" names the player now in control.
/// </summary>
public delegate void Player_Info(string name);
