/// <summary>
/// Game place values, with Written as its single member.
/// </summary>
public enum GamePlace_NGUI
{
    Written
}
