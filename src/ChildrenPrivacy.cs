/// <summary>
/// Three values: child-directed, not child-directed, and NONE.
/// </summary>
public enum ChildrenPrivacy
{
	ChildDirected,
	NotChildDirected,
	NONE
}
