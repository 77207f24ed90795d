/// <summary>
/// Two banner placements: Top and Bottom.
/// </summary>
public enum FacebookBannerPosition
{
	Top,
	Bottom
}
