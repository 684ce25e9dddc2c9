/// <summary>
/// Language values; Chinese is the only one declared.
/// </summary>
public enum Language_NGUI
{
    Chinese
}
