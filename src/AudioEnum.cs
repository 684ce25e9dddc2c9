/// <summary>
/// Lists sound cues; AudioNum, last, equals the count before it.
/// </summary>
public enum AudioEnum
{
    Button,
    CountDown,
    LevelUp,
    GameOver,
    Teach,
    Engine,
    Crash,
    TimeUp,
    Score,
    TypeWritter,
    Light,
    Safe,
    Relive,
    AudioNum
}
