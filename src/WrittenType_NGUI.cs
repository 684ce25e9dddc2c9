/// <summary>
/// Declares no members, so any value of it is an unnamed number.
/// </summary>
public enum WrittenType_NGUI
{
}
