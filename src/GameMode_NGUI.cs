/// <summary>
/// Game mode values; Exam is its sole member.
/// </summary>
public enum GameMode_NGUI
{
    Exam
}
