/// <summary>
/// Site type values, with RampStart as its single member.
/// </summary>
public enum SiteType
{
    RampStart
}
