/// <summary>
/// Enums for game states and explicitly numbered sound ids.
/// </summary>
public enum GameState
{
    Home,
    Main,
    Battle,
    Exam,
    Chat,
    Max,
}

public enum SoundId
{
    home_bgm = 1,
    battle_bgm = 2,
    game_uplv_sound = 101,
    chat_zxhb_sound = 102,
}
